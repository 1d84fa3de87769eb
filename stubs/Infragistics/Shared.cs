// Stand-in for Infragistics.Shared (the Infragistics WinForms controls are not served by any
// registry here). The screens name this namespace; it holds the base that lets the stand-in's
// settings objects (appearances, overrides, grid layout) tell the control that owns them to redraw.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// A settings object whose owner wants to know when one of its values changes.
	/// </summary>
	public abstract class NotifyingObject
	{
		internal event EventHandler Changed;

		protected void NotifyChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}
