using System;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Orders
{
	/// <summary>
	/// Orders of the order database
	/// </summary>
	public class OrderControl
	{
		private AccessDatabase bd;

		public OrderControl(AccessDatabase bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The order with that dealer order number, or null
		/// </summary>
		public Order findOrderByDealerOrderNumber(string dealerOrderNumber)
		{
			throw new NotImplementedException(); // issue 7
		}
	}
}
