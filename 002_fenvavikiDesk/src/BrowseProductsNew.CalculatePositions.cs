using System;
using System.Drawing;

namespace fenvavik.iDesk
{
	public partial class BrowseProductsNew
	{
		/// <summary>
		/// Computes rcTab, rcText and rcPanel for the current title, font and size.
		/// </summary>
		private void CalculatePositions(Graphics g)
		{
			throw new NotImplementedException(); // issue 9
		}
	}
}
