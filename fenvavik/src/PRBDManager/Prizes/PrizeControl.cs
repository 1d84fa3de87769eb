using System;
using System.Data;
using fenvavik.ProductModel;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Prizes
{
	/// <summary>
	/// Reads the prices of the products from the product database.
	/// </summary>
	public class PrizeControl
	{
		private AccessDatabase bd;

		public PrizeControl(AccessDatabase bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The prices of the product with the given code, lowest first (empty when it has none).
		/// </summary>
		public Price[] findPrizesByProductCode(string productCode)
		{
			DataTable prices = bd.Select("SELECT PriceValue FROM Prices WHERE CodigoProducto = ? ORDER BY PriceValue", productCode);
			Price[] list = new Price[prices.Rows.Count];
			for (int i = 0; i < list.Length; i++)
			{
				list[i] = new Price();
				list[i].PriceValue = Convert.ToDouble(prices.Rows[i]["PriceValue"]);
			}
			return list;
		}
	}
}
