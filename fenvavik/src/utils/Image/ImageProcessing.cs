using System;
using System.Drawing;
using System.Drawing.Imaging;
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

		/// <summary>
		/// A new 24-bit picture of that size filled with one colour
		/// </summary>
		public RasterImage NewImage(int width, int height, Color color)
		{
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			Graphics g = Graphics.FromImage(bitmap);
			g.Clear(color);
			g.Dispose();
			return new RasterImage(bitmap);
		}

		/// <summary>
		/// The picture of a file, read into memory (the file is not kept open)
		/// </summary>
		public RasterImage LoadImage(string file)
		{
			FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
			try
			{
				System.Drawing.Image image = System.Drawing.Image.FromStream(fs);
				Bitmap bitmap = new Bitmap(image);
				image.Dispose();
				return new RasterImage(bitmap);
			}
			finally
			{
				fs.Close();
			}
		}

		/// <summary>
		/// Draws source onto destination at its own size, its top left corner at position
		/// </summary>
		public void Combine(RasterImage destination, RasterImage source, Point position)
		{
			Graphics g = Graphics.FromImage(destination.Image);
			g.DrawImage(source.Image, new Rectangle(position.X, position.Y, source.Width, source.Height));
			g.Dispose();
		}

		/// <summary>
		/// Saves a picture as JPEG. qualityFactor is the imaging library's: 2 keeps the most
		/// quality, 255 compresses the most. A JPEG holds 24 bits per pixel (bitsPerPixel 24).
		/// </summary>
		public void SaveAsJpeg(RasterImage image, string file, int qualityFactor, int bitsPerPixel)
		{
			ImageCodecInfo jpeg = null;
			foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
				if (codec.FormatID == ImageFormat.Jpeg.Guid)
					jpeg = codec;
			EncoderParameters parameters = new EncoderParameters(1);
			parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)(100 - (qualityFactor - 2) * 99 / 253));
			FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write);
			try
			{
				image.Image.Save(fs, jpeg, parameters);
			}
			finally
			{
				fs.Close();
			}
		}
	}
}
