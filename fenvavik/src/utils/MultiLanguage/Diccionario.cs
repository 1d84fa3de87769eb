namespace fenvavik.utils.MultiLanguage
{
	/// <summary>
	/// The same dictionary under its first name: callers that take either one get the texts
	/// of the same language file.
	/// </summary>
	public class Diccionario : DiccionarioPlus
	{
		public Diccionario(string languageFile) : base(languageFile)
		{
		}
	}
}
