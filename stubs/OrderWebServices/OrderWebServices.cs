// Stand-in for the client of the maker's order web service, which can't be had here.
// issue 6: keeps an order register in a local folder given to its constructor.
using System;
using fenvavik.OrderModel;

namespace fenvavik.OrderWebServices
{
	public class OrderWebServices
	{
		public bool updateOrder(Order order)
		{
			throw new NotImplementedException(); // issue 6
		}

		public bool sendMail(string dealerOrderNumber)
		{
			throw new NotImplementedException(); // issue 6
		}

		public bool changeOrderStatus(string dealerOrderNumber, int status)
		{
			throw new NotImplementedException(); // issue 6
		}
	}
}
