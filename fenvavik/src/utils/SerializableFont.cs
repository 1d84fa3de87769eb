using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik.utils
{
	/// <summary>
	/// A font that can be written to and read from a settings file (family name, size in points
	/// and style).
	/// </summary>
	public class SerializableFont
	{
		private string name = "Arial";
		private float emSize = 9F;
		private FontStyle style = FontStyle.Regular;

		public SerializableFont()
		{
		}

		public SerializableFont(Font font)
		{
			name = font.Name;
			emSize = font.SizeInPoints;
			style = font.Style;
		}

		[XmlAttribute]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[XmlAttribute]
		public float EmSize
		{
			get { return emSize; }
			set { emSize = value; }
		}

		[XmlAttribute]
		public FontStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public Font getFont()
		{
			return new Font(name, emSize, style, GraphicsUnit.Point);
		}
	}
}
