/*
 * Checks how ManagedImageConverter.Convert turns ManagedImage and ManagedMat sources into Bitmaps,
 * and how ImageViewer lays an image out. Level8 and Gray8 build single-channel 8-bit images whose
 * levels the tests can recompute. Each test compares Bitmap pixels read with GetPixel(x, y)
 * against source values read with GetReal2D(y, x) or a pixel accessor, so the coordinate order
 * differs between the two sides. Convert takes a source, an optional Bitmap to reuse and an
 * optional palette.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCv.WinForm;

namespace Zennotia.ManagedCv.Tests
{
    public class WinFormsTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this setting is applied before each test
        /// runs.
        /// </summary>
        public WinFormsTests()
        {
            CvException.TurnRaiseException(true);
        }

        // Odd widths, so the rows of the source are padded and its stride differs from the bitmap's.
        private const int W = 7, H = 5;

        /// <summary>
        /// Gives a repeatable level in 0..255 for pixel (y, x); for example, y = 1, x = 2 gives (74
        /// + 53) % 256 = 127.
        /// </summary>
        private static int Level8(int y, int x)
        {
            return (x * 37 + y * 53) % 256;
        }

        /// <summary>
        /// Fills a W x H single-channel 8-bit image with Level8 shifted by offset and wrapped into
        /// 0..255, so Gray8(100) at y = 2, x = 3 holds (217 + 100) % 256 = 61; the caller disposes
        /// the image.
        /// </summary>
        private static ManagedImage Gray8(int offset)
        {
            var image = new ManagedImage(new Size2D32s(W, H), PixelDepth.Depth8U, 1);
            for (int y = 0; y < H; y++)
                for (int x = 0; x < W; x++)
                    ManagedCvInvoke.SetReal2D(image, y, x, (Level8(y, x) + offset) % 256);
            return image;
        }

        [Fact]
        public void ConvertLooksSingleChannelDataUpInThePaletteOrInTheGrayOneOfItsDepth()
        {
            // Red, green and blue differ in each entry, so a pixel drawn as gray instead of
            // through the palette fails the comparison.
            Color[] palette = new Color[256];
            for (int i = 0; i < 256; i++)
                palette[i] = Color.FromArgb(255, i, 255 - i, i / 2);
            using (var image = Gray8(0))
            using (var mat16 = new ManagedMat(H, W, MatFlag.CV_U16_1C))
            {
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++)
                        ManagedCvInvoke.SetReal2D(mat16, y, x, (x * 9973 + y * 13007) % 65536);
                Bitmap gray = ManagedImageConverter.Convert(image, null, null);
                Bitmap colored = ManagedImageConverter.Convert(image, null, palette);
                Bitmap gray16 = ManagedImageConverter.Convert(mat16, null, null);
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++)
                    {
                        int v = (int)ManagedCvInvoke.GetReal2D(image, y, x);
                        Assert.Equal(Color.FromArgb(v, v, v).ToArgb(), gray.GetPixel(x, y).ToArgb());
                        Assert.Equal(palette[v].ToArgb(), colored.GetPixel(x, y).ToArgb());
                        // The expected 8-bit gray is the 16-bit level divided by 257, which maps
                        // 65535 to 255; at y = 0, x = 1 the level 9973 becomes 38.
                        int v16 = (int)ManagedCvInvoke.GetReal2D(mat16, y, x) / 257;
                        Assert.Equal(Color.FromArgb(v16, v16, v16).ToArgb(), gray16.GetPixel(x, y).ToArgb());
                    }
            }
        }

        [Fact]
        public void ConvertCopiesThreeAndFourChannelPixels()
        {
            using (var image = new ManagedImage(new Size2D32s(W, H), PixelDepth.Depth8U, 3))
            using (var mat = new ManagedMat(H, W, MatFlag.CV_U8_4C))
            {
                var bgr = new ManagedArrPixelAccessorBgr8U(image);
                var bgra = new ManagedArrPixelAccessorBgra8U(mat);
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++)
                    {
                        // No channel value exceeds 255 for these sizes (at most 6 * 30, 4 * 50, 4
                        // * 40, and alpha stays at 75 or more), so no byte cast wraps.
                        bgr[y, x] = new Bgr<byte> { B = (byte)Level8(y, x), G = (byte)(x * 30), R = (byte)(y * 50) };
                        bgra[y, x] = new Bgra<byte> { B = (byte)(y * 40), G = (byte)Level8(y, x), R = (byte)(x * 20), A = (byte)(255 - x * 30) };
                    }
                Bitmap fromImage = ManagedImageConverter.Convert(image, null, null);
                Bitmap fromMat = ManagedImageConverter.Convert(mat, null, null);
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++)
                    {
                        Bgr<byte> p = bgr[y, x];
                        // Channels are stored B, G, R and optionally A, while Color.FromArgb takes
                        // A, R, G, B; the three-channel source is expected with full alpha, and
                        // the mat's fourth channel is expected as alpha.
                        Assert.Equal(Color.FromArgb(255, p.R, p.G, p.B), fromImage.GetPixel(x, y));
                        Bgra<byte> q = bgra[y, x];
                        Assert.Equal(Color.FromArgb(q.A, q.R, q.G, q.B), fromMat.GetPixel(x, y));
                    }
            }
        }

        [Fact]
        public void ConvertRefillsACachedBitmapOfTheSameSizeAndReplacesAnotherOne()
        {
            using (var first = Gray8(0))
            using (var second = Gray8(100))
            using (var larger = new ManagedImage(new Size2D32s(W + 1, H), PixelDepth.Depth8U, 1))
            {
                Bitmap cache = ManagedImageConverter.Convert(first, null, null);
                // A cache of the same size is returned itself, and the check at y = 2, x = 3 shows
                // that it now holds the second image's pixels.
                Assert.Same(cache, ManagedImageConverter.Convert(second, cache, null));
                int v = (int)ManagedCvInvoke.GetReal2D(second, 2, 3);
                Assert.Equal(Color.FromArgb(v, v, v).ToArgb(), cache.GetPixel(3, 2).ToArgb());

                // One column wider no longer fits the cache, so a new Bitmap of the source's size
                // is expected.
                Bitmap other = ManagedImageConverter.Convert(larger, cache, null);
                Assert.NotSame(cache, other);
                Assert.Equal(new Size(W + 1, H), other.Size);
            }
        }

        [Fact]
        public void ConvertGivesNullForAnUnsupportedFormatOrNoSource()
        {
            using (var image = new ManagedImage(new Size2D32s(W, H), PixelDepth.Depth32F, 1))
            using (var mat = new ManagedMat(H, W, MatFlag.CV8UC2))
            {
                Assert.Null(ManagedImageConverter.Convert(image, null, null));
                Assert.Null(ManagedImageConverter.Convert(mat, null, null));
                Assert.Null(ManagedImageConverter.Convert(null, null, null));
            }
        }

        [Fact]
        public void ImageViewerTakesTheImageSizeInAutoSizeModeAndCentresTheImageInCenterImageMode()
        {
            using (var image = Gray8(0))
            using (var viewer = new ImageViewer())
            {
                viewer.SizeMode = PictureBoxSizeMode.AutoSize;
                viewer.Image = image;
                // In AutoSize mode the client area takes the image size, here 7 x 5.
                Assert.Equal(new Size(W, H), viewer.ClientSize);

                // A client larger than the image shows all of it in the middle; a smaller one its middle part.
                viewer.SizeMode = PictureBoxSizeMode.CenterImage;
                foreach (var client in new[] { new Size(W + 6, H + 4), new Size(W - 2, H - 2) })
                {
                    viewer.ClientSize = client;
                    using (var shown = new Bitmap(client.Width, client.Height))
                    {
                        viewer.DrawToBitmap(shown, new Rectangle(Point.Empty, client));
                        // The image's top-left corner lands at (dx, dy): for a 13 x 9 client that
                        // is (3, 2); for a 5 x 3 client, integer division gives (-1, -1), so
                        // client pixel (0, 0) shows image pixel (1, 1).
                        int dx = (client.Width - W) / 2, dy = (client.Height - H) / 2;
                        // The loops cover only the client pixels the image covers, so the blank
                        // margins of the larger client are not compared.
                        for (int y = Math.Max(0, dy); y < Math.Min(client.Height, dy + H); y++)
                            for (int x = Math.Max(0, dx); x < Math.Min(client.Width, dx + W); x++)
                            {
                                int v = Level8(y - dy, x - dx);
                                Assert.Equal(Color.FromArgb(v, v, v).ToArgb(), shown.GetPixel(x, y).ToArgb());
                            }
                    }
                }
            }
        }
    }
}
