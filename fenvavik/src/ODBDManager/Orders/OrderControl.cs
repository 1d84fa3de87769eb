/*
 * Builds one Order from the database by its dealer order number. It reads the order row, then the
 * order's frames in FrameNumber order, then the jobs through a JobControl that uses the same
 * database. Dealer keeps the empty Dealer the Order constructor creates.
 */
using System;
using System.Data;
using fenvavik.ODBDManager.Jobs;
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
		/// The order with that dealer order number, with its frames and jobs, or null
		/// </summary>
		public Order findOrderByDealerOrderNumber(string dealerOrderNumber)
		{
			DataTable orders = bd.Select("SELECT OrderID, StatusID, DealerOrderNumber, EnvelopeName FROM Orders WHERE DealerOrderNumber = ?", dealerOrderNumber);
			if (orders.Rows.Count == 0)
				return null;
			Order order = new Order();
			// If several rows match, only the first one is used.
			order.OrderID = Convert.ToInt32(orders.Rows[0]["OrderID"]);
			order.StatusID = Convert.ToInt32(orders.Rows[0]["StatusID"]);
			order.DealerOrderNumber = (string)orders.Rows[0]["DealerOrderNumber"];
			order.EnvelopeName = orders.Rows[0]["EnvelopeName"] as string;
			DataTable frames = bd.Select("SELECT ImageName, ImageID FROM Frames WHERE OrderID = ? ORDER BY FrameNumber", order.OrderID);
			order.FrameList = new Frame[frames.Rows.Count];
			for (int i = 0; i < frames.Rows.Count; i++)
			{
				order.FrameList[i] = new Frame();
				order.FrameList[i].ImageName = frames.Rows[i]["ImageName"] as string;
				// The direct cast throws when ImageID is DBNull, while ImageName gives null there.
				order.FrameList[i].ImageID = (string)frames.Rows[i]["ImageID"];
			}
			// FrameList is an empty array when the order has no frames, but JobList is null when
			// it has no jobs.
			order.JobList = new JobControl(bd).findJobsByOrderID(order.OrderID);
			return order;
		}
	}
}
