using System.Collections;

namespace fenvavik.ProductModel.Products
{
	/// <summary>
	/// A print product: one size (Descripcion) on one paper (IdPapel, an enumPaperSurfaces value)
	/// with a margin Border wide (0: without margin). Ajuste is how the picture fills the print.
	/// </summary>
	public class Print
	{
		public string Descripcion;
		public int IdPapel;
		public int Border;
		public string Ajuste;
	}

	/// <summary>
	/// Orders prints by their size description, numbers by their value ("9x13" before "10x15"),
	/// the rest of the text ignoring case and the blanks around it.
	/// </summary>
	public class PrintSorter : IComparer
	{
		public int Compare(object x, object y)
		{
			string a = ((Print)x).Descripcion.Trim().ToLower();
			string b = ((Print)y).Descripcion.Trim().ToLower();
			int i = 0;
			int j = 0;
			while (i < a.Length && j < b.Length)
			{
				if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
				{
					int startA = i;
					int startB = j;
					while (i < a.Length && char.IsDigit(a[i])) i++;
					while (j < b.Length && char.IsDigit(b[j])) j++;
					int c = decimal.Parse(a.Substring(startA, i - startA)).CompareTo(decimal.Parse(b.Substring(startB, j - startB)));
					if (c != 0) return c;
				}
				else
				{
					if (a[i] != b[j]) return a[i].CompareTo(b[j]);
					i++;
					j++;
				}
			}
			return (a.Length - i).CompareTo(b.Length - j);
		}
	}
}
