using System.Drawing;

namespace fenvavik.iDesk
{
	public partial class BrowseProductsNew
	{
		/// <summary>
		/// Computes rcTab (the tab behind the title), rcText (the title, wrapped at the control's
		/// width) and rcPanel (the area under the title) for the current title, font and size.
		/// </summary>
		private void CalculatePositions(Graphics g)
		{
			SizeF textSize = g.MeasureString(titleString, titleFont, Width);
			float textPaddingTop = 3f;
			float textPaddingBottom = 2f;
			float textPaddingLeft = 18f;
			int panelY = (int)(textPaddingTop + textPaddingBottom + textSize.Height);

			rcTab = new Rectangle((int)textPaddingLeft, (int)(textPaddingTop + textSize.Height / 2 - radius / 2), (int)(textSize.Width + textPaddingLeft), radius);
			rcText = new Rectangle((int)(textPaddingLeft + radius * 3 / 4), (int)textPaddingTop, (int)textSize.Width, (int)textSize.Height);
			rcPanel = new Rectangle(0, panelY, Width, Height - panelY);
		}
	}
}
