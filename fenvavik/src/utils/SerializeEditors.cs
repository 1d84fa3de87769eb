using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.utils
{
	/// <summary>
	/// Property grid editor of a SerializableColor: picks the colour in a colour dialog.
	/// </summary>
	public class SerializeColorEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ColorDialog dialog = new ColorDialog();
			if (value is SerializableColor)
			{
				dialog.Color = ((SerializableColor)value).getColor();
			}
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				return new SerializableColor(dialog.Color);
			}
			return value;
		}
	}

	/// <summary>
	/// Property grid editor of a SerializableFont: picks the font in a font dialog.
	/// </summary>
	public class SerializeFontEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			FontDialog dialog = new FontDialog();
			if (value is SerializableFont)
			{
				dialog.Font = ((SerializableFont)value).getFont();
			}
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				return new SerializableFont(dialog.Font);
			}
			return value;
		}
	}

	/// <summary>
	/// Property grid editor of an image path: picks a file and keeps its path relative to the
	/// current folder when the file lies under it.
	/// </summary>
	public class RelativeFileNameEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				string basePath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
				if (dialog.FileName.StartsWith(basePath))
				{
					return dialog.FileName.Substring(basePath.Length);
				}
				return dialog.FileName;
			}
			return value;
		}
	}
}
