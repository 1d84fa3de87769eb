namespace fenvavik.OrderModel
{
	/// <summary>
	/// An order as the order server and the order database know it. Public fields, so that
	/// ConfigManager can store and read it as XML (root element Order).
	/// </summary>
	public class Order
	{
		public int OrderID;
		public int StatusID;
		public string DealerOrderNumber;
		public string EnvelopeName;
		public Dealer Dealer = new Dealer();
		public Job[] JobList;
		public Frame[] FrameList;

		public Order()
		{
		}

		/// <summary>
		/// Copy of an order; the copy has its own Dealer, so changing the copy's dealer lists
		/// leaves the original's alone.
		/// </summary>
		public Order(Order order)
		{
			this.OrderID = order.OrderID;
			this.StatusID = order.StatusID;
			this.DealerOrderNumber = order.DealerOrderNumber;
			this.EnvelopeName = order.EnvelopeName;
			this.JobList = order.JobList;
			this.FrameList = order.FrameList;
			if (order.Dealer != null)
			{
				this.Dealer.PickPointList = order.Dealer.PickPointList;
				this.Dealer.DeliveryMethodList = order.Dealer.DeliveryMethodList;
				this.Dealer.DealerTermsOfUse = order.Dealer.DealerTermsOfUse;
				this.Dealer.Laboratory = order.Dealer.Laboratory;
			}
		}
	}

	/// <summary>
	/// The dealer an order belongs to.
	/// </summary>
	public class Dealer
	{
		public PickPoint[] PickPointList;
		public DeliveryMethod[] DeliveryMethodList;
		public string DealerTermsOfUse;
		public Laboratory Laboratory;
	}

	public class PickPoint
	{
	}

	public class DeliveryMethod
	{
	}

	public class Laboratory
	{
	}

	/// <summary>
	/// One image of an order: its name and the file that holds it.
	/// </summary>
	public class Frame
	{
		public string ImageName;
		public string ImageID;
	}
}
