using System;
using System.Drawing;
using System.IO;
using Leadtools;

namespace fenvavik.utils.Image
{
	/// <summary>
	/// Picture work for the order screens: thumbnails, and the pictures (RasterImage) that a
	/// cover is composed on. codecsDir is the folder of the image codecs.
	/// </summary>
	public class ImageProcessing
	{
		private string codecsDir;

		public ImageProcessing(string codecsDir)
		{
			this.codecsDir = codecsDir;
		}

		/// <summary>
		/// The picture of a file scaled to fit a size x size square, keeping its proportions
		/// </summary>
		public System.Drawing.Image GenerateBitmapThumbnail(string file, int size)
		{
			FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
			try
			{
				System.Drawing.Image image = System.Drawing.Image.FromStream(fs);
				int width = size;
				int height = size;
				if (image.Width > image.Height)
					height = Math.Max(1, size * image.Height / image.Width);
				else
					width = Math.Max(1, size * image.Width / image.Height);
				Bitmap thumbnail = new Bitmap(image, width, height);
				image.Dispose();
				return thumbnail;
			}
			finally
			{
				fs.Close();
			}
		}

		public RasterImage NewImage(int width, int height, Color color)
		{
			throw new NotImplementedException(); // issue 7
		}

		public RasterImage LoadImage(string file)
		{
			throw new NotImplementedException(); // issue 7
		}

		public void Combine(RasterImage destination, RasterImage source, Point position)
		{
			throw new NotImplementedException(); // issue 7
		}

		public void SaveAsJpeg(RasterImage image, string file, int qualityFactor, int bitsPerPixel)
		{
			throw new NotImplementedException(); // issue 7
		}
	}
}
