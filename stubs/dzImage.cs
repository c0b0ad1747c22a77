// Replacement for the dzImage image library that src/ calls (dzImage.ImageClass): flips, quarter turns,
// copies and negatives with System.Drawing. Each returns a new picture, but InvertImage, which turns
// the given picture into its negative in place and returns it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace dzImage
{
	public class ImageClass
	{
		/// <summary>Mirrored about the horizontal axis: top becomes bottom.</summary>
		public Bitmap FlipHorizontal(Image image)
		{
			return Change(new Bitmap(image), (pixels, width) =>
			{
				int[] rows = (int[])pixels.Clone();
				for (int row = 0; row < pixels.Length; row += width)
					Array.Copy(rows, pixels.Length - width - row, pixels, row, width);
			});
		}

		/// <summary>Mirrored about the vertical axis: left becomes right (the program reverses its horizontal palette strips with it).</summary>
		public Bitmap FlipVertical(Image image)
		{
			return Change(new Bitmap(image), (pixels, width) =>
			{
				for (int row = 0; row < pixels.Length; row += width)
					Array.Reverse(pixels, row, width);
			});
		}

		/// <summary>Turned clockwise by the given multiple of 90 degrees.</summary>
		public Bitmap RotateImage(Image image, int degrees)
		{
			Bitmap turned = new Bitmap(image);
			turned.RotateFlip((RotateFlipType)((degrees / 90 % 4 + 4) % 4));
			return turned;
		}

		/// <summary>The rectangle at x, y; what lies past the picture's edge is black.</summary>
		public Bitmap CopyImage(Image image, int x, int y, int width, int height)
		{
			Bitmap copy = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(copy))
			{
				g.Clear(Color.Black);
				g.DrawImage(image, new Rectangle(0, 0, width, height), x, y, width, height, GraphicsUnit.Pixel);
			}
			return copy;
		}

		public static Bitmap InvertImage(Bitmap image)
		{
			return Change(image, (pixels, width) =>
			{
				for (int i = 0; i < pixels.Length; i++)
					pixels[i] ^= 0x00FFFFFF;
			});
		}

		/// <summary>Hands the picture's pixels, as 32-bit ARGB rows of the given width, to the change and writes them back.</summary>
		private static Bitmap Change(Bitmap image, Action<int[], int> change)
		{
			BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			int[] pixels = new int[image.Width * image.Height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			change(pixels, image.Width);
			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			image.UnlockBits(data);
			return image;
		}
	}
}
