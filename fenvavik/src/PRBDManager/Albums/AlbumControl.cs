/*
 * Looks up a product code in the Albums table through the AccessDatabase given to the constructor
 * and returns an Album that holds only the code, cover size and least resolution. The other
 * Product fields keep their defaults.
 */
using System;
using System.Data;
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
		/// The album of a product code, or null
		/// </summary>
		public Album findAlbumByProductCode(string productCode)
		{
			// The code is passed as a parameter. If several rows match, only the first one is
			// read.
			DataTable albums = bd.Select("SELECT CodigoProducto, TapaWidth, TapaHeight, MinDPI FROM Albums WHERE CodigoProducto = ?", productCode);
			if (albums.Rows.Count == 0)
				return null;
			Album album = new Album();
			album.CodigoProducto = (string)albums.Rows[0]["CodigoProducto"];
			album.TapaWidth = Convert.ToDouble(albums.Rows[0]["TapaWidth"]);
			album.TapaHeight = Convert.ToDouble(albums.Rows[0]["TapaHeight"]);
			album.MinDPI = Convert.ToInt32(albums.Rows[0]["MinDPI"]);
			return album;
		}
	}
}
