namespace fenvavik.ProductModel
{
	/// <summary>
	/// Kind of a product. The first design's screens name the kinds Album, Composition, Gift and
	/// the second design's ALBUM, COMPOSITION, GIFT: both names stand for the same value.
	/// </summary>
	public enum enumWorkTypes
	{
		Album = 1,
		Composition = 2,
		Gift = 3,
		ALBUM = Album,
		COMPOSITION = Composition,
		GIFT = Gift
	}

	/// <summary>
	/// Ids of the root folders of the catalog: a folder whose parent is one of these hangs from
	/// that root (ALBUM and ALBUMS, GIFT and GIFTS are the same root under two names).
	/// </summary>
	public enum enumFolderStruct
	{
		ALBUM = 1,
		COMPOSITION = 2,
		GIFT = 3,
		CATALOG = 4,
		CD = 5,
		INTERNED = 6,
		PRINT = 7,
		ALBUMS = ALBUM,
		GIFTS = GIFT
	}

	/// <summary>
	/// A folder of the catalog tree.
	/// </summary>
	public class FolderStruct
	{
		public int IdFolder;
		public int IdParentFolder;
		public string FolderName;
		public string FolderIcon;
	}

	/// <summary>
	/// A price of a product.
	/// </summary>
	public class Price
	{
		public double PriceValue;
	}
}
