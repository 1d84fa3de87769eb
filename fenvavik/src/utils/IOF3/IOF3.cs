using fenvavik.OrderModel;

namespace fenvavik.utils.IOF3
{
	/// <summary>
	/// The order file (iof.xml) that travels with an order folder: root element IOF3 holding
	/// the order's data. A new IOF3 already has an (empty) OrderData.
	/// </summary>
	public class IOF3
	{
		public OrderData OrderData = new OrderData();
	}

	public class OrderData
	{
		public string DealerOrderNumber;
		public string EnvelopeName;
	}

	public class IOF3Manager
	{
		private IOF3Manager()
		{
		}

		/// <summary>
		/// Reads an order file; throws when it is missing or is no IOF3 document.
		/// </summary>
		public static IOF3 Load(string path)
		{
			return (IOF3)ConfigManager.Load(path, typeof(IOF3));
		}
	}
}
