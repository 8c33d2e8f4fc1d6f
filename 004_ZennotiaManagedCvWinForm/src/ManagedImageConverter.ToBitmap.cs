using System;
using System.Drawing;
using System.Drawing.Imaging;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv.WinForm
{
	public partial class ManagedImageConverter
	{
		/// <summary>
		/// Converts a matrix or an image to a 32-bit ARGB bitmap, reusing cache when its format
		/// and size match. Single-channel data is looked up in palette, or in the gray palette of
		/// its depth when palette is null. A null source or an unsupported format gives null.
		/// </summary>
		public unsafe static Bitmap Convert(ManagedArr img, Bitmap cache, Color[] palette)
		{
			ManagedMat mat = img as ManagedMat;
			if (mat != null && CheckPixelFormatIsSupport(mat))
			{
				Bitmap bitmap = BuildBitmapFromCache(mat, cache);
				Mat* pMat = (Mat*)mat.ToCvMatPointer();
				FillBitmap(bitmap, pMat->data_ptr, pMat->step, mat.Type == MatFlag.CV_U16_1C, ManagedCvInvoke.MAT_CN(mat.Type), palette);
				return bitmap;
			}
			ManagedImage image = img as ManagedImage;
			if (image != null && CheckPixelFormatIsSupport(image))
			{
				Bitmap bitmap = BuildBitmapFromCache(image, cache);
				IplImage* pImage = (IplImage*)image.ToIplImagePointer();
				FillBitmap(bitmap, pImage->imageData, pImage->widthStep, image.Depth == PixelDepth.Depth16U, image.Channels, palette);
				return bitmap;
			}
			return null;
		}

		private unsafe static void FillBitmap(Bitmap bitmap, void* pLine0, int stride, bool depth16, int channels, Color[] palette)
		{
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			try
			{
				if (channels == 3)
				{
					FillBitmapData8U3C(data, pLine0, stride);
				}
				else if (channels == 4)
				{
					FillBitmapData8U4C(data, pLine0, stride);
				}
				else if (depth16)
				{
					FillBitmapData16U1C(data, pLine0, stride, palette ?? CreateGray16DepthPalette());
				}
				else
				{
					FillBitmapData8U1C(data, pLine0, stride, palette ?? CreateGray8DepthPalette());
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
		}

		/// <summary>
		/// Writes the palette colour of each 8-bit value.
		/// </summary>
		private unsafe static void FillBitmapData8U1C(BitmapData data, void* pLine0, int stride, Color[] palette)
		{
			int width = data.Width;
			int height = data.Height;
			int dstStride = data.Stride;
			byte* src = (byte*)pLine0;
			byte* dst = (byte*)data.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				byte* srcLine = src + y * stride;
				int* dstLine = (int*)(dst + y * dstStride);
				for (int x = 0; x < width; x++)
				{
					dstLine[x] = palette[srcLine[x]].ToArgb();
				}
			}
		}

		/// <summary>
		/// Writes the palette colour of each 16-bit value.
		/// </summary>
		private unsafe static void FillBitmapData16U1C(BitmapData data, void* pLine0, int stride, Color[] palette)
		{
			int width = data.Width;
			int height = data.Height;
			int dstStride = data.Stride;
			byte* src = (byte*)pLine0;
			byte* dst = (byte*)data.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				ushort* srcLine = (ushort*)(src + y * stride);
				int* dstLine = (int*)(dst + y * dstStride);
				for (int x = 0; x < width; x++)
				{
					dstLine[x] = palette[srcLine[x]].ToArgb();
				}
			}
		}
	}
}
