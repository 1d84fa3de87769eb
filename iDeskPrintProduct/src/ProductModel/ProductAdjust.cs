namespace fenvavik.ProductModel
{
	/// <summary>
	/// A way of fitting the picture to a print that the host offers; the print screen only keeps
	/// the list it is given.
	/// </summary>
	public class ProductAdjust
	{
	}
}
