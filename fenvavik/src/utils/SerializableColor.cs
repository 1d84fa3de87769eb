using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik.utils
{
	/// <summary>
	/// A colour that can be written to and read from a settings file: its text is a colour name
	/// ("White") or an HTML value ("#FF8000").
	/// </summary>
	public class SerializableColor
	{
		private string htmlColor = "";

		public SerializableColor()
		{
		}

		public SerializableColor(Color color)
		{
			htmlColor = ColorTranslator.ToHtml(color);
		}

		[XmlText]
		public string HtmlColor
		{
			get { return htmlColor; }
			set { htmlColor = value; }
		}

		public Color getColor()
		{
			return ColorTranslator.FromHtml(htmlColor);
		}
	}
}
