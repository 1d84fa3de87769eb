using System;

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
		/// The prices of the product with the given code.
		/// </summary>
		public Price[] findPrizesByProductCode(string productCode)
		{
			throw new NotImplementedException(); // issue 9
		}
	}
}
