using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Message box of the second design; iDeskSelectProductControlerNew shows its progress box
	/// (a text and a bar, without buttons) while it loads the catalog.
	/// </summary>
	public class iDeskMessageBoxControllerNew
	{
		private int progress;
		private string text;
		private Form box;
		private Label label;
		private ProgressBar bar;

		/// <summary>
		/// Percentage shown by the progress box.
		/// </summary>
		public int Progress
		{
			get { return progress; }
			set
			{
				progress = value;
				if (box != null)
					bar.Value = progress;
			}
		}

		/// <summary>
		/// Text shown by the progress box.
		/// </summary>
		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				if (box != null)
					label.Text = text;
			}
		}

		/// <summary>
		/// Opens the progress box (or updates the open one) with the text, and the bar when showBar.
		/// </summary>
		public void ShowProgress(IWin32Window owner, string text, bool showBar)
		{
			if (box == null)
			{
				box = new Form();
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.ControlBox = false;
				box.ShowInTaskbar = false;
				box.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				box.ClientSize = new Size(360, 90);
				label = new Label();
				label.SetBounds(12, 12, 336, 40);
				bar = new ProgressBar();
				bar.SetBounds(12, 58, 336, 20);
				box.Controls.AddRange(new Control[] { label, bar });
				box.Show(owner);
			}
			bar.Visible = showBar;
			this.Text = text;
			this.Progress = progress;
		}

		/// <summary>
		/// Closes the progress box, if it is open.
		/// </summary>
		public void CloseProgress()
		{
			if (box != null)
			{
				box.Dispose();
				box = null;
			}
		}

		/// <summary>
		/// Closes the progress box, if it is still open.
		/// </summary>
		public void CloseProgress2()
		{
			CloseProgress();
		}
	}
}
