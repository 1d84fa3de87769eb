// Stand-in for Leadtools' RasterImage (the imaging library is not served by any registry here).
// Written from its callers: SendOrder lays an album cover onto a new canvas through
// fenvavik.utils.Image.ImageProcessing, which creates, draws and saves the picture held here.
using System;
using System.Drawing;

namespace Leadtools
{
	/// <summary>
	/// A picture in memory: holds a System.Drawing image and gives its size.
	/// </summary>
	public class RasterImage : IDisposable
	{
		private Image image;

		public RasterImage(Image image)
		{
			this.image = image;
		}

		/// <summary>
		/// The held picture, to draw on and save.
		/// </summary>
		public Image Image
		{
			get{return image;}
		}

		public int Width
		{
			get{return image.Width;}
		}

		public int Height
		{
			get{return image.Height;}
		}

		public void Dispose()
		{
			if (image != null)
				image.Dispose();
			image = null;
		}
	}
}
