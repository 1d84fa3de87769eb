// Stand-in for the client of the maker's order web service, which can't be had here. It keeps the
// order register in a local folder given to its constructor: <dealer order number>.xml holds each
// order as updateOrder last stored it (with the status changeOrderStatus sets), and outbox.txt
// holds one line per mail sent.
using System;
using System.IO;
using fenvavik.OrderModel;

namespace fenvavik.OrderWebServices
{
	public class OrderWebServices
	{
		private string registerFolder;

		public OrderWebServices(string registerFolder)
		{
			this.registerFolder = registerFolder;
			Directory.CreateDirectory(registerFolder);
		}

		private string OrderFile(string dealerOrderNumber)
		{
			return Path.Combine(registerFolder, dealerOrderNumber + ".xml");
		}

		public bool updateOrder(Order order)
		{
			ConfigManager.Save(OrderFile(order.DealerOrderNumber), order);
			return true;
		}

		public bool sendMail(string dealerOrderNumber)
		{
			if (!File.Exists(OrderFile(dealerOrderNumber)))
				return false;
			Order order = (Order)ConfigManager.Load(OrderFile(dealerOrderNumber), typeof(Order));
			File.AppendAllText(Path.Combine(registerFolder, "outbox.txt"), DateTime.Now.ToString("s") + "\t" + dealerOrderNumber + "\t" + order.EnvelopeName + Environment.NewLine);
			return true;
		}

		public bool changeOrderStatus(string dealerOrderNumber, int status)
		{
			if (!File.Exists(OrderFile(dealerOrderNumber)))
				return false;
			Order order = (Order)ConfigManager.Load(OrderFile(dealerOrderNumber), typeof(Order));
			order.StatusID = status;
			ConfigManager.Save(OrderFile(dealerOrderNumber), order);
			return true;
		}
	}
}
