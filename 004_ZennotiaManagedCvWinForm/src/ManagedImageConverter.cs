/*
 * Helpers for turning ManagedMat and ManagedImage pixel data into 32-bit ARGB bitmaps. They
 * include gray palettes for 8- and 16-bit depths and row loops that copy 3- or 4-byte pixels into
 * locked bitmap memory. Other helpers reuse a cached bitmap when its format and size still fit,
 * and check for the supported channel and depth pairs. The instance Convert fits a value-converter
 * signature and forwards ManagedArr subclasses to the static Convert without a cache or palette.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zennotia.ManagedCv.WinForm
{
	public partial class ManagedImageConverter
	{
		public static Color[] CreateGray8DepthPalette()
		{
			Color[] palette = new Color[256];
			for (int i = 0; i < palette.Length; i++)
			{
				palette[i] = Color.FromArgb(i, i, i);
			}
			return palette;
		}

		public static Color[] CreateGray16DepthPalette()
		{
			Color[] palette = new Color[65536];
			for (int i = 0; i < palette.Length; i++)
			{
				// Dividing by 257 maps 65536 levels onto 256 gray shades: 65535 gives 255, 257
				// gives 1 and 256 gives 0.
				int level = i / 257;
				palette[i] = Color.FromArgb(level, level, level);
			}
			return palette;
		}

		private unsafe static void FillBitmapData8U3C(BitmapData data, void* pLine0, int stride)
		{
			int width = data.Width;
			int height = data.Height;
			int dstStride = data.Stride;
			byte* src = (byte*)pLine0;
			byte* dst = (byte*)data.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				// Source and bitmap rows use separate strides because their padding can differ.
				// Width and height come from the bitmap data, so the source must cover at least
				// that area.
				byte* srcLine = src + y * stride;
				byte* dstLine = dst + y * dstStride;
				for (int x = 0; x < width; x++)
				{
					// The three source bytes are copied in order into the first three bytes of
					// each destination pixel, and the fourth byte is set to opaque alpha.
					dstLine[x * 4] = srcLine[x * 3];
					dstLine[x * 4 + 1] = srcLine[x * 3 + 1];
					dstLine[x * 4 + 2] = srcLine[x * 3 + 2];
					dstLine[x * 4 + 3] = 255;
				}
			}
		}

		private unsafe static void FillBitmapData8U4C(BitmapData data, void* pLine0, int stride)
		{
			int width = data.Width;
			int height = data.Height;
			int dstStride = data.Stride;
			byte* src = (byte*)pLine0;
			byte* dst = (byte*)data.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				uint* srcLine = (uint*)(src + y * stride);
				uint* dstLine = (uint*)(dst + y * dstStride);
				for (int x = 0; x < width; x++)
				{
					// Each pixel is moved as one 32-bit word, so the fourth source byte becomes
					// the alpha value.
					dstLine[x] = srcLine[x];
				}
			}
		}

		private static Bitmap BuildBitmapFromCache(ManagedMat img, Bitmap cache)
		{
			Bitmap bitmap = cache;
			// A cache of the wrong format or size is neither reused nor disposed here; a new
			// bitmap is returned in its place.
			if (bitmap == null || bitmap.PixelFormat != PixelFormat.Format32bppArgb || bitmap.Width != img.Width || bitmap.Height != img.Height)
			{
				bitmap = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
			}
			return bitmap;
		}

		private static Bitmap BuildBitmapFromCache(ManagedImage img, Bitmap cache)
		{
			Bitmap bitmap = cache;
			if (bitmap == null || bitmap.PixelFormat != PixelFormat.Format32bppArgb || bitmap.Width != img.Width || bitmap.Height != img.Height)
			{
				bitmap = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
			}
			return bitmap;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool CheckPixelFormatIsSupport(ManagedMat img)
		{
			// Only these four Mat types pass the check.
			if (img.Type == MatFlag.CV_U8_1C || img.Type == MatFlag.CV_U8_3C || img.Type == MatFlag.CV_U8_4C || img.Type == MatFlag.CV_U16_1C)
			{
				return true;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private static bool CheckPixelFormatIsSupport(ManagedImage img)
		{
			// These are the same four cases expressed as channel and depth pairs.
			if ((img.Channels == 1 && (img.Depth == PixelDepth.Depth8U || img.Depth == PixelDepth.Depth16U)) || ((img.Channels == 3 || img.Channels == 4) && img.Depth == PixelDepth.Depth8U))
			{
				return true;
			}
			return false;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null value throws when GetType is called. IsSubclassOf excludes ManagedArr itself,
			// so only derived instances are converted.
			if (value.GetType().IsSubclassOf(typeof(ManagedArr)) && targetType == typeof(Bitmap))
			{
				return Convert((ManagedArr)value, null, null);
			}
			// Any other value or target type gives null.
			return null;
		}
	}
}
