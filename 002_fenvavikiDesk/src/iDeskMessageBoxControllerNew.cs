using System;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Message box of the second design; iDeskSelectProductControlerNew shows its progress box
	/// while it loads the catalog.
	/// </summary>
	public class iDeskMessageBoxControllerNew
	{
		private int progress;
		private string text;

		/// <summary>
		/// Percentage shown by the progress box.
		/// </summary>
		public int Progress
		{
			get { return progress; }
			set { progress = value; } // issue 9: show it in the open progress box
		}

		/// <summary>
		/// Text shown by the progress box.
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; } // issue 9: show it in the open progress box
		}

		public void ShowProgress(IWin32Window owner, string text, bool showBar)
		{
			throw new NotImplementedException(); // issue 9
		}

		public void CloseProgress()
		{
			throw new NotImplementedException(); // issue 9
		}

		public void CloseProgress2()
		{
			throw new NotImplementedException(); // issue 9
		}
	}
}
