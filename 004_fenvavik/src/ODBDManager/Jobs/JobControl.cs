using System;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Jobs
{
	/// <summary>
	/// Jobs of the order database
	/// </summary>
	public class JobControl
	{
		private AccessDatabase bd;

		public JobControl(AccessDatabase bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The jobs of an order, or null
		/// </summary>
		public Job[] findJobsByOrderID(int orderID)
		{
			throw new NotImplementedException(); // issue 7
		}
	}
}
