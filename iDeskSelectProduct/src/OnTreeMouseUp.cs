using System;
using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Delegate for mouse event on node
	/// </summary>
	public delegate void OnTreeMouseUp(UltraTreeNode node, System.Windows.Forms.MouseEventArgs e);
}
