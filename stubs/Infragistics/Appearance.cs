// Stand-in for the Infragistics.Win appearance types (the Infragistics WinForms controls are not
// served by any registry here). Written from what the screens set: colours, text alignment, bold
// font, an image given as an Image or as an index into the owner's ImageList, and a background.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum HAlign { Default, Right }

	public enum VAlign { Default, Middle, Bottom }

	public enum GradientStyle { Default, Vertical }

	public enum UIElementBorderStyle { Default, None }

	public enum UIElementButtonStyle { Default, Border3D, Flat, FlatBorderless, Office2003ToolbarButton }

	/// <summary>
	/// How a control or a tree node looks. Unset colours are Color.Empty and leave the control's own.
	/// </summary>
	public abstract class AppearanceBase : NotifyingObject
	{
		private object image;
		private Image imageBackground;
		private Color foreColor = Color.Empty;
		private Color backColor = Color.Empty;
		private Color backColor2 = Color.Empty;
		private Color borderColor = Color.Empty;
		private Color borderColor3DBase = Color.Empty;
		private HAlign textHAlign;
		private VAlign textVAlign;
		private GradientStyle backGradientStyle;
		private FontData fontData;

		protected AppearanceBase()
		{
			fontData = new FontData(this);
		}

		/// <summary>
		/// An Image, or an int index into the ImageList of the control that shows it.
		/// </summary>
		public object Image
		{
			get{return image;}
			set{image = value; NotifyChanged();}
		}

		public Image ImageBackground
		{
			get{return imageBackground;}
			set{imageBackground = value; NotifyChanged();}
		}

		public Color ForeColor
		{
			get{return foreColor;}
			set{foreColor = value; NotifyChanged();}
		}

		public Color BackColor
		{
			get{return backColor;}
			set{backColor = value; NotifyChanged();}
		}

		public Color BackColor2
		{
			get{return backColor2;}
			set{backColor2 = value; NotifyChanged();}
		}

		public Color BorderColor
		{
			get{return borderColor;}
			set{borderColor = value; NotifyChanged();}
		}

		public Color BorderColor3DBase
		{
			get{return borderColor3DBase;}
			set{borderColor3DBase = value; NotifyChanged();}
		}

		public HAlign TextHAlign
		{
			get{return textHAlign;}
			set{textHAlign = value; NotifyChanged();}
		}

		public VAlign TextVAlign
		{
			get{return textVAlign;}
			set{textVAlign = value; NotifyChanged();}
		}

		public GradientStyle BackGradientStyle
		{
			get{return backGradientStyle;}
			set{backGradientStyle = value; NotifyChanged();}
		}

		public FontData FontData
		{
			get{return fontData;}
		}

		internal void FontChanged()
		{
			NotifyChanged();
		}

		/// <summary>
		/// The picture Image stands for: itself, or entry Image of the list; null when there is none.
		/// </summary>
		internal Image GetImage(ImageList list)
		{
			if (image is Image)
				return (Image)image;
			if (image is int && list != null && (int)image >= 0 && (int)image < list.Images.Count)
				return list.Images[(int)image];
			return null;
		}

		internal ContentAlignment GetTextAlign(ContentAlignment current)
		{
			if (textHAlign == HAlign.Default && textVAlign == VAlign.Default)
				return current;
			int column = textHAlign == HAlign.Right ? 2 : 0;
			int row = textVAlign == VAlign.Middle ? 1 : textVAlign == VAlign.Bottom ? 2 : 0;
			// ContentAlignment numbers its nine places 1, 2, 4 ... 1024, row by row, skipping 8, 128
			return (ContentAlignment)(1 << (row * 4 + column));
		}

		internal Font GetFont(Font current)
		{
			if (fontData.BoldAsString == "True" && !current.Bold)
				return new Font(current, current.Style | FontStyle.Bold);
			if (fontData.BoldAsString == "False" && current.Bold)
				return new Font(current, current.Style & ~FontStyle.Bold);
			return current;
		}

		/// <summary>
		/// Puts the set colours on a control; a see-through back colour only where the control takes one.
		/// </summary>
		internal void ApplyColors(Control control, bool transparentBack)
		{
			if (!foreColor.IsEmpty)
				control.ForeColor = foreColor;
			if (!backColor.IsEmpty && (transparentBack || backColor.A == 255))
				control.BackColor = backColor;
		}

		/// <summary>
		/// Moves the owner's change handler from the old appearance to the new one.
		/// </summary>
		internal static AppearanceBase Attach(AppearanceBase old, AppearanceBase value, EventHandler handler)
		{
			if (old != null)
				old.Changed -= handler;
			if (value != null)
				value.Changed += handler;
			return value;
		}
	}

	public class Appearance : AppearanceBase
	{
	}

	/// <summary>
	/// Font settings of an appearance: only bold, as "True", "False" or unset.
	/// </summary>
	public class FontData
	{
		private AppearanceBase owner;
		private string boldAsString;

		internal FontData(AppearanceBase owner)
		{
			this.owner = owner;
		}

		public string BoldAsString
		{
			get{return boldAsString;}
			set{boldAsString = value; owner.FontChanged();}
		}

		public void Reset()
		{
			boldAsString = null;
			owner.FontChanged();
		}
	}

	/// <summary>
	/// A part of a control under the pointer. ElementFromPoint gives the innermost part at a point
	/// in the control's client coordinates, or null outside it.
	/// </summary>
	public class UIElement
	{
		private Control control;

		protected UIElement(Control control)
		{
			this.control = control;
		}

		public virtual UIElement ElementFromPoint(Point point)
		{
			if (control.ClientRectangle.Contains(point))
				return this;
			return null;
		}
	}
}
