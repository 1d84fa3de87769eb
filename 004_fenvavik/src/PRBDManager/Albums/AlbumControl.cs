using System;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Albums
{
	/// <summary>
	/// Albums of the product database
	/// </summary>
	public class AlbumControl
	{
		private AccessDatabase bd;

		public AlbumControl(AccessDatabase bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The album of a product code
		/// </summary>
		public Album findAlbumByProductCode(string productCode)
		{
			throw new NotImplementedException(); // issue 7
		}
	}
}
