using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Icon tile of the second design's product browser: stands for one tree node (a folder or a
	/// product). Status 0 is a breadcrumb tile, 1 a tile of the current folder's contents.
	/// </summary>
	public class imaxIcoNode : UserControl // issue 9: paint the tile and raise Click when it is clicked
	{
		public delegate void ButtonClickEventHandler(imaxIcoNode sender, EventArgs e);

		public new event ButtonClickEventHandler Click;

		private UltraTreeNode node;
		private int status;
		private string imagePath;
		private bool selected;
		private string childClickedKey;

		public UltraTreeNode Node
		{
			get { return node; }
			set { node = value; }
		}

		public int Status
		{
			get { return status; }
			set { status = value; }
		}

		public string ImagePath
		{
			get { return imagePath; }
			set { imagePath = value; }
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}

		/// <summary>
		/// Key of the node whose tile a plugin clicked.
		/// </summary>
		public string ChildClickedKey
		{
			get { return childClickedKey; }
			set { childClickedKey = value; }
		}
	}
}
