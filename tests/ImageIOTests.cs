/*
 * Tests image file input and output, encoding and drawing through the managed wrappers by building
 * or loading images, running a native routine, and checking pixels, sizes or the error raised. The
 * constructor turns native errors into exceptions and creates a temporary folder, and Dispose
 * deletes that folder with everything in it. xUnit makes a new instance for each test, so each
 * test writes into a folder of its own. Gradient builds a 3-channel image whose pixels depend on
 * their coordinates, and Black builds a zeroed single-channel image; results are compared against
 * these by norms or by reading single pixels.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCvTypes;
using PixelAccessor = Zennotia.ManagedCv.IManagedArrPixelAccessor<Zennotia.ManagedCv.Bgr<byte>>;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ImageIOTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance, so separate tests and repeated runs never share files.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "imageio-" + Guid.NewGuid().ToString("N"));

        public ImageIOTests()
        {
            // Without this, LoadImageOfAMissingFileRaisesObjectNotFound could not see a
            // CvException.
            CvException.TurnRaiseException(true);
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // A recursive delete, so the saved PNG and JPEG files go with the folder.
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Fills a width x height, 8-bit, 3-channel image with B = 3x, G = 2y and R = x + y, each
        /// cast to byte, so values wrap modulo 256 (B wraps from x = 86). For example, pixel (y =
        /// 10, x = 5) is 15,20,15. Rows and columns all differ, which lets tests detect flips and
        /// channel swaps.
        /// </summary>
        private static ManagedImage Gradient(int width, int height)
        {
            var image = new ManagedImage(new Size2D32s(width, height), PixelDepth.Depth8U, 3);
            var pixels = new ManagedArrPixelAccessorBgr8U(image);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y, x] = new Bgr<byte> { B = (byte)(x * 3), G = (byte)(y * 2), R = (byte)(x + y) };
            return image;
        }

        /// <summary>
        /// Formats a pixel as B,G,R so that whole pixels compare as strings and failures print
        /// readably.
        /// </summary>
        private static string Bgr(Bgr<byte> p) => p.B + "," + p.G + "," + p.R;

        /// <summary>
        /// Zero clears the new image, so non-zero counts see only what a test draws.
        /// </summary>
        private static ManagedImage Black(int width, int height)
        {
            var image = new ManagedImage(new Size2D32s(width, height), PixelDepth.Depth8U, 1);
            ManagedCvInvoke.Zero(image);
            return image;
        }

        [Fact]
        public void PngRoundTripIsExactAndJpegIsClose()
        {
            using (var image = Gradient(64, 48))
            {
                // The extension picks the encoder: PNG is lossless and JPEG is lossy, which is why
                // the two loads are checked differently.
                ManagedCvInvoke.SaveImage(Path.Combine(m_dir, "a.png"), image);
                ManagedCvInvoke.SaveImage(Path.Combine(m_dir, "a.jpg"), image);
                using (var png = ManagedCvInvoke.LoadImageW(Path.Combine(m_dir, "a.png")))
                using (var jpg = ManagedCvInvoke.LoadImageW(Path.Combine(m_dir, "a.jpg")))
                {
                    // The C norm is the largest absolute difference, so 0 means every channel of
                    // every pixel came back identical.
                    Assert.Equal(0, ManagedCvInvoke.Norm(png, image, NormType.C));
                    // A lossy round trip must still keep the size. The L1 bound below sets the
                    // lowest average drift at 0.01, which shows real lossy coding took place, and
                    // the highest at 4.
                    Assert.Equal(64, jpg.Width);
                    Assert.Equal(48, jpg.Height);
                    // Mean absolute difference per channel value.
                    Assert.InRange(ManagedCvInvoke.Norm(jpg, image, NormType.L1) / (64 * 48 * 3), 0.01, 4);
                }
            }
        }

        [Fact]
        public void LoadImageOfAMissingFileRaisesObjectNotFound()
        {
            string missing = Path.Combine(m_dir, "missing.png");
            // A missing file is reported with status StsObjectNotFound, the native function's
            // name, and the path as the message.
            var e = Assert.Throws<CvException>(() => ManagedCvInvoke.LoadImageW(missing));
            Assert.Equal(ErrorCode.StsObjectNotFound, e.Status);
            Assert.Equal("cvLoadImage", e.FunctionName);
            Assert.Equal(missing, e.ErrorMessage);
        }

        [Fact]
        public void EncodedImageDecodesToTheSamePixels()
        {
            // The encoder takes the extension as a native ANSI string.
            IntPtr ext = Marshal.StringToHGlobalAnsi(".png");
            using (var image = Gradient(40, 30))
            {
                // EncodeImage returns a native matrix whose encoded bytes run along row 0. The
                // same buffer then goes to both decoders, one giving an image and one a matrix.
                IntPtr buf = CvInvoke.EncodeImage(ext, (IntPtr)image.ToIplImagePointer());
                using (var encoded = new ManagedMat((Mat*)buf, true))
                using (var decoded = new ManagedImage((IplImage*)CvInvoke.DecodeImage(buf), true))
                using (var decodedMat = new ManagedMat((Mat*)CvInvoke.DecodeImageM(buf), true))
                {
                    Assert.Equal(0x89, (int)ManagedCvInvoke.GetReal2D(encoded, 0, 0));   // PNG signature
                    // The byte after 0x89 is 'P', which confirms the encoder chosen from ".png"
                    // wrote a PNG header.
                    Assert.Equal('P', (char)ManagedCvInvoke.GetReal2D(encoded, 0, 1));
                    Assert.Equal(0, ManagedCvInvoke.Norm(decoded, image, NormType.C));
                    // The decoded matrix is 8-bit with 3 channels like the source, so Norm can
                    // compare it with the image directly.
                    Assert.Equal(MatFlag.CV8UC3, decodedMat.Type);
                    Assert.Equal(0, ManagedCvInvoke.Norm(decodedMat, image, NormType.C));
                }
            }
            Marshal.FreeHGlobal(ext);
        }

        [Fact]
        public void ConvertImageFlipsAndSwapsRedAndBlue()
        {
            using (var src = Gradient(20, 10))
            using (var dst = new ManagedImage(new Size2D32s(20, 10), PixelDepth.Depth8U, 3))
            {
                // Flip turns the rows upside down and SwapRB exchanges channels 0 and 2, both in a
                // single call from src into a dst of the same size.
                CvInvoke.ConvertImage((IntPtr)src.ToIplImagePointer(), (IntPtr)dst.ToIplImagePointer(), ConvertImageFlag.Flip | ConvertImageFlag.SwapRB);
                PixelAccessor s = new ManagedArrPixelAccessorBgr8U(src), d = new ManagedArrPixelAccessorBgr8U(dst);
                for (int y = 0; y < 10; y++)
                    for (int x = 0; x < 20; x++)
                    {
                        // With height 10, destination row y comes from source row 9 - y; for
                        // example, dst row 0 holds src row 9 with blue and red exchanged.
                        Bgr<byte> a = s[9 - y, x], b = d[y, x];
                        Assert.Equal(new[] { a.R, a.G, a.B }, new[] { b.B, b.G, b.R });
                    }
            }
        }

        [Fact]
        public void LineColoursAnEightConnectedPathBetweenItsEnds()
        {
            using (var image = Black(64, 40))
            {
                // Points are (x, y). From (5,5) to (50,30) is 45 columns across against 25 rows
                // down, so the line is mostly horizontal.
                ManagedCvInvoke.Line(image, new Point2D32s(5, 5), new Point2D32s(50, 30), new Scalar(255));
                Assert.Equal(255, ManagedCvInvoke.GetReal2D(image, 5, 5));
                // GetReal2D takes the row first, so the end point (50, 30) is read at (30, 50).
                Assert.Equal(255, ManagedCvInvoke.GetReal2D(image, 30, 50));
                // Row 30, column 5 is far from the line, so a stray fill would show here. An
                // 8-connected line with 45 > 25 steps once per column, giving 46 pixels for
                // columns 5 to 50.
                Assert.Equal(0, ManagedCvInvoke.GetReal2D(image, 30, 5));
                Assert.Equal(50 - 5 + 1, ManagedCvInvoke.CountNonZero(image));   // one pixel per column
            }
        }

        [Fact]
        public void PutTextDrawsInsideTheTextsBox()
        {
            using (var image = Black(240, 80))
            using (var font = new ManagedFont())
            {
                ManagedFont f = font;
                // A using variable can't be passed by ref, so its local copy f is passed to
                // InitFont.
                ManagedCvInvoke.InitFont(ref f, FontFlag.HERSHEY_SIMPLEX, 1, 1);
                IntPtr text = Marshal.StringToHGlobalAnsi("Hi 42");
                Size2D32s size;
                int baseline;
                // GetTextSize writes the text box width and height and the baseline offset through
                // pointers to these stack locals.
                CvInvoke.GetTextSize(text, (IntPtr)font.ToCvFontPointer(), new IntPtr(&size), new IntPtr(&baseline));
                Marshal.FreeHGlobal(text);

                // The origin (20, 50) is the text's bottom-left corner. Glyphs rise up to
                // size.Height above it and may drop up to baseline below it.
                ManagedCvInvoke.PutText(image, "Hi 42", new Point2D32s(20, 50), font, new Scalar(255));
                int inside = 0;
                for (int y = 0; y < 80; y++)
                    for (int x = 0; x < 240; x++)
                    {
                        if (ManagedCvInvoke.GetReal2D(image, y, x) == 0) continue;
                        // One pixel of slack on each side lets strokes touch the box edges.
                        Assert.InRange(x, 20 - 1, 20 + size.Width + 1);
                        Assert.InRange(y, 50 - size.Height - 1, 50 + baseline + 1);
                        inside++;
                    }
                // Needing more than four times the text height in lit pixels rules out a nearly
                // empty result that would pass the bounds checks anyway.
                Assert.True(inside > size.Height * 4, "too few text pixels: " + inside);
            }
        }

        [Fact]
        public void HelloWorldsJobPaintsSmoothsAndDraws()
        {
            string path = Path.Combine(m_dir, "hello.png");
            var background = new Bgr<byte> { B = 200, G = 120, R = 40 };
            using (var source = new ManagedImage(new Size2D32s(400, 360), PixelDepth.Depth8U, 3))
            {
                var pixels = new ManagedArrPixelAccessorBgr8U(source);
                for (int y = 0; y < 360; y++)
                    for (int x = 0; x < 400; x++)
                        pixels[y, x] = background;
                // The job below starts by loading this uniform background from disk, as a program
                // would.
                ManagedCvInvoke.SaveImage(path, source);
            }

            // As 002_HelloWorld/src/Program.cs does it, without the window.
            using (ManagedImage image = ManagedCvInvoke.LoadImageW(path))
            {
                var accessor = new ManagedArrPixelAccessorBgr8U(image);
                Bgr<byte> color = new Bgr<byte> { R = 255 };
                // Paints rows 100 to 259 and columns 100 to 299 red (the image is 400 wide and 360
                // high), which leaves a 100-pixel background border.
                for (int i = 100; i < image.Height - 100; i++)
                    for (int j = 100; j < image.Width - 100; j++)
                        ((PixelAccessor)accessor)[i, j] = color;
                // An in-place 7x7 median keeps straight edges but rounds corners. At (100, 299)
                // only 4x4 = 16 of the 49 window pixels are red, so background wins.
                ManagedCvInvoke.Smooth(image, image, SmoothType.MEDIAN, 7, 7);
                Scalar white = new Scalar(255, 255, 255, 255);
                // The line is drawn after smoothing, so its pixels stay pure white.
                ManagedCvInvoke.Line(image, new Point2D32s(10, 10), new Point2D32s(300, 300), white);
                ManagedFont font = new ManagedFont();
                ManagedCvInvoke.InitFont(ref font, FontFlag.NORMAL, 2, 2);
                ManagedCvInvoke.PutText(image, "Hello world", new Point2D32s(), font, white);

                string red = Bgr(color), whitePixel = "255,255,255";
                // (180, 200) is deep inside the block, out of reach of any edge the median could
                // change.
                Assert.Equal(red, Bgr(accessor[180, 200]));
                Assert.Equal(red, Bgr(accessor[100, 200]));                // an edge keeps its place
                Assert.Equal(Bgr(background), Bgr(accessor[100, 299]));   // the median rounds the corners off
                // (350, 20) lies in the bottom border, away from both the block and the line.
                Assert.Equal(Bgr(background), Bgr(accessor[350, 20]));
                Assert.Equal(whitePixel, Bgr(accessor[10, 10]));
                Assert.Equal(whitePixel, Bgr(accessor[300, 300]));
                // The text's bottom-left corner is (0, 0), so only the foot of its strokes shows.
                int feet = 0;
                // The line starts at row 10, so any white pixel in row 0 must come from the text.
                for (int x = 0; x < image.Width; x++)
                    if (Bgr(accessor[0, x]) == whitePixel) feet++;
                Assert.True(feet > 0);
                font.Dispose();
            }
        }
    }
}
