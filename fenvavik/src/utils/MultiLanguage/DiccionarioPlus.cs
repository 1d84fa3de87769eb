using System.Collections;
using System.Xml;

namespace fenvavik.utils.MultiLanguage
{
	/// <summary>
	/// Texts of one language by key, read from a language file:
	/// &lt;Diccionario&gt;&lt;Literal Key="..."&gt;text&lt;/Literal&gt;...&lt;/Diccionario&gt;.
	/// A key the file lacks gives the key itself.
	/// </summary>
	public class DiccionarioPlus
	{
		private Hashtable literals = new Hashtable();

		public DiccionarioPlus(string languageFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(languageFile);
			foreach (XmlElement literal in doc.DocumentElement.SelectNodes("Literal"))
				literals[literal.GetAttribute("Key")] = literal.InnerText;
		}

		public string Literal(string key)
		{
			string text = (string)literals[key];
			return text != null ? text : key;
		}
	}
}
