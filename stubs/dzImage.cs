// Replacement for the dzImage image library that src/ calls (dzImage.ImageClass): flips, rotation,
// copies and negatives with System.Drawing. Each returns a new picture, but InvertImage, which turns
// the given picture into its negative in place and returns it.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace dzImage
{
	public class ImageClass
	{
		public Bitmap FlipHorizontal(Image image)
		{
			return Turned(image, RotateFlipType.RotateNoneFlipX);
		}

		public Bitmap FlipVertical(Image image)
		{
			return Turned(image, RotateFlipType.RotateNoneFlipY);
		}

		private static Bitmap Turned(Image image, RotateFlipType turn)
		{
			Bitmap copy = new Bitmap(image);
			copy.RotateFlip(turn);
			return copy;
		}

		/// <summary>Turned clockwise about its centre, in a picture of the same size.</summary>
		public Bitmap RotateImage(Image image, int degrees)
		{
			Bitmap turned = new Bitmap(image.Width, image.Height);
			using (Graphics g = Graphics.FromImage(turned))
			{
				g.TranslateTransform(image.Width / 2f, image.Height / 2f);
				g.RotateTransform(degrees);
				g.DrawImage(image, -image.Width / 2f, -image.Height / 2f, image.Width, image.Height);
			}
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
			Rectangle all = new Rectangle(0, 0, image.Width, image.Height);
			BitmapData data = image.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			int[] pixels = new int[image.Width * image.Height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			for (int i = 0; i < pixels.Length; i++)
				pixels[i] ^= 0x00FFFFFF;
			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			image.UnlockBits(data);
			return image;
		}
	}
}
