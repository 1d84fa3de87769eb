/*
 * Start program: does the host's part for the hosted screens. Each verb builds the real classes
 * with the shipped settings and the data named on the command line, shows the control in a plain
 * form and prints to standard output what the screen hands back. The README gives one command per
 * verb.
 */
using System;
using System.Windows.Forms;

namespace fenvavik.Start
{
	public class Start
	{
		[STAThread]
		static int Main(string[] args)
		{
			string verb = args.Length > 0 ? args[0] : "";
			switch (verb)
			{
				default:
					Console.Error.WriteLine("usage: Start.exe <verb> <arguments>; the README lists the verbs");
					return 1;
			}
		}

		/// <summary>
		/// Shows a control alone in a plain form until the form is closed
		/// </summary>
		static void ShowInForm(Control control, string title)
		{
			Form form = new Form();
			form.Text = title;
			form.ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			Application.Run(form);
		}
	}
}
