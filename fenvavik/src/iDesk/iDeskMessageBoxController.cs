using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
	public enum MessageType
	{
		Question
	}

	/// <summary>
	/// Shows a message in a small modal dialog with an accept and a cancel button and
	/// answers OK or Cancel.
	/// </summary>
	public class iDeskMessageBoxController
	{
		public virtual DialogResult ShowMessage(IWin32Window owner, string text, MessageType type, string accept, string cancel)
		{
			Form dialog = new Form();
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.ShowInTaskbar = false;
			dialog.ClientSize = new Size(360, 120);
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, 12, 336, 60);
			Button ok = new Button();
			ok.Text = accept;
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(180, 84, 80, 24);
			Button no = new Button();
			no.Text = cancel;
			no.DialogResult = DialogResult.Cancel;
			no.SetBounds(268, 84, 80, 24);
			dialog.Controls.AddRange(new Control[] { label, ok, no });
			dialog.AcceptButton = ok;
			dialog.CancelButton = no;
			DialogResult result = dialog.ShowDialog(owner);
			dialog.Dispose();
			return result;
		}
	}
}
