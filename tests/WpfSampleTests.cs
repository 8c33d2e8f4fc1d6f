/*
 * Replays the filter calls of the sample with parameters read through SampleProperty from the
 * shipped Filters.settings, and checks every output pixel against a reference computed in the
 * test. Make writes test images byte by byte through the IplImage pointer, and At reads them back
 * the same way, honouring widthStep. Correlate, Saturate and Inside build the references, and
 * Inside's margin keeps Correlate's 3x3 window within the image. The constructor reloads the
 * shipped settings for every test, so a value that one test edits is loaded again from the shipped
 * file before the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WinFormSample;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    /// <summary>
    /// Each test makes the calls a menu handler of the WPF sample's MainWindow makes, with the
    /// values of the shipped Filters.settings, and checks the result against the input.
    /// </summary>
    public unsafe class WpfSampleTests
    {
        /// <summary>
        /// Every image the tests make has this size, and the Distance test's corner positions
        /// depend on it.
        /// </summary>
        private const int W = 16, H = 12;

        // The test runner may run a shadow copy of the assembly; the file is in the build output.
        private static readonly string ShippedSettings = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "Filters.settings");

        /// <summary>
        /// Every test reads its filter parameters through this object with GetProperty&lt;T&gt;.
        /// </summary>
        private readonly SampleProperty _FilterProperty = SampleProperty.Current;

        /// <summary>
        /// xUnit makes a new instance per test, so the shipped values are loaded again before each
        /// test.
        /// </summary>
        public WpfSampleTests()
        {
            CvException.TurnRaiseException(true);
            _FilterProperty.Load(ShippedSettings);
        }

        /// <summary>
        /// Builds a W x H 8-bit image with the given channel count, setting channel c of pixel (y,
        /// x) to value(y, x, c) cast to byte, so any value above 255 wraps. Rows start widthStep
        /// bytes apart, which can be more than W * channels when rows are padded.
        /// </summary>
        private static ManagedImage Make(int channels, Func<int, int, int, int> value)
        {
            var image = new ManagedImage(new Size2D32s(W, H), PixelDepth.D8, channels);
            var p = image.ToIplImagePointer();
            for (int y = 0; y < H; y++)
                for (int x = 0; x < W; x++)
                    for (int c = 0; c < channels; c++)
                        ((byte*)p->imageData)[y * p->widthStep + x * channels + c] = (byte)value(y, x, c);
            return image;
        }

        private static ManagedImage Colour()
        {
            // Mixes x, y and x * y with weights that differ per channel, so neighbouring pixels
            // and channels differ; at y = 0, x = 1 the three channels hold 17, 30 and 43.
            return Make(3, (y, x, c) => (x * (17 + c * 13) + y * (29 - c * 7) + x * y * c) % 256);
        }

        private static ManagedImage Gray()
        {
            return Make(1, (y, x, c) => (x * 23 + y * 41 + x * y * 5) % 256);
        }

        /// <summary>
        /// Uses the image's own stride and channel count, so the same helper reads one- and
        /// three-channel 8-bit images.
        /// </summary>
        private static int At(ManagedImage image, int y, int x, int c = 0)
        {
            var p = image.ToIplImagePointer();
            return ((byte*)p->imageData)[y * p->widthStep + x * p->nChannels + c];
        }

        /// <summary>
        /// Sums the 3x3 neighbourhood of (y, x) in channel c, weighted by kernel[dy + 1, dx + 1],
        /// without flipping the kernel and without any border handling, so callers keep (y, x) at
        /// least one pixel from every edge.
        /// </summary>
        private static int Correlate(ManagedImage image, int y, int x, int c, int[,] kernel)
        {
            int sum = 0;
            for (int dy = -1; dy <= 1; dy++)
                for (int dx = -1; dx <= 1; dx++)
                    sum += kernel[dy + 1, dx + 1] * At(image, y + dy, x + dx, c);
            return sum;
        }

        /// <summary>
        /// Rounds with Math.Round's default half-to-even rule, then clamps to 0..255: 300 becomes
        /// 255, -12 becomes 0 and 2.5 becomes 2.
        /// </summary>
        private static int Saturate(double v)
        {
            return (int)Math.Max(0, Math.Min(255, Math.Round(v)));
        }

        /// <summary>
        /// Runs check on every channel of every pixel that is at least margin pixels from the border.
        /// </summary>
        private static void Inside(ManagedImage image, int margin, Action<int, int, int> check)
        {
            for (int y = margin; y < H - margin; y++)
                for (int x = margin; x < W - margin; x++)
                    for (int c = 0; c < image.Channels; c++)
                        check(y, x, c);
        }

        [Fact]
        public void SharpenFiltersWithTheKernelWrittenThroughTheElementAccessor()
        {
            using (ManagedImage src = Colour())
            {
                // The clone gives the destination the source's size, depth and channel count
                // before Filter2D writes into it.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedMat kernel = new ManagedMat(3, 3, MatFlag.C4);
                ManagedArrElementAccessor32S elAccessor = new ManagedArrElementAccessor32S(kernel);
                // The indices are row, column and channel 0; these nine values form the same
                // kernel that the reference below uses as an int array.
                elAccessor[0, 0, 0] = 0; elAccessor[0, 1, 0] = -1; elAccessor[0, 2, 0] = 0;
                elAccessor[1, 0, 0] = -1; elAccessor[1, 1, 0] = 5; elAccessor[1, 2, 0] = -1;
                elAccessor[2, 0, 0] = 0; elAccessor[2, 1, 0] = -1; elAccessor[2, 2, 0] = 0;
                ManagedCvInvoke.Filter2D(src, dst, kernel);

                int[,] sharpen = { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } };
                // Only interior pixels are compared, because Correlate does not model what the
                // filter does at the border.
                Inside(src, 1, (y, x, c) => Assert.Equal(Saturate(Correlate(src, y, x, c, sharpen)), At(dst, y, x, c)));
            }
        }

        [Fact]
        public void SmoothBlursWithTheShippedGaussianKernel()
        {
            var filterProperty = _FilterProperty.GetProperty<SmoothFilterProperty>();
            using (ManagedImage src = Colour())
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Smooth(
                    src, dst,
                    filterProperty.Type, filterProperty.Size1, filterProperty.Size2,
                    filterProperty.Sigma1, filterProperty.Sigma2);

                // A 3x3 Gaussian with sigma computed from the size is [1 2 1]/4 in each direction.
                int[,] gauss = { { 1, 2, 1 }, { 2, 4, 2 }, { 1, 2, 1 } };
                // The kernel sums to 16, and the 0.5 tolerance allows for rounding the exact
                // weighted mean to a whole level.
                Inside(src, 1, (y, x, c) => Assert.InRange(At(dst, y, x, c) - Correlate(src, y, x, c, gauss) / 16.0, -0.5, 0.5));
            }
        }

        [Fact]
        public void SobelAndLaplaceGoThroughASigned16BitImageToAbsoluteValues()
        {
            var sobel = _FilterProperty.GetProperty<SobelFilterProperty>();
            var laplace = _FilterProperty.GetProperty<LaplaceFilterProperty>();
            using (ManagedImage src = Colour())
            {
                // Derivatives can be negative or larger than 255, so they go into a signed 16-bit
                // image before ConvertScaleAbs takes absolute values into 8 bits.
                ManagedImage tmp = new ManagedImage(new Size2D32s(src.Width, src.Height), PixelDepth.D16S, src.Channels);
                ManagedCvInvoke.Sobel(src, tmp, sobel.XOrder, sobel.YOrder, sobel.ApertureSize);
                ManagedImage dstSobel = new ManagedImage(new Size2D32s(src.Width, src.Height), PixelDepth.D8, src.Channels);
                ManagedCvInvoke.ConvertScaleAbs(tmp, dstSobel);

                // tmp is reused for the Laplacian, which is safe here only because the Sobel
                // result has already been copied out into dstSobel.
                ManagedCvInvoke.Laplace(src, tmp, laplace.ApertureSize);
                ManagedImage dstLaplace = new ManagedImage(new Size2D32s(src.Width, src.Height), PixelDepth.D8, src.Channels);
                ManagedCvInvoke.ConvertScaleAbs(tmp, dstLaplace);

                // The shipped settings: first x derivative, aperture 3.
                int[,] dx = { { -1, 0, 1 }, { -2, 0, 2 }, { -1, 0, 1 } };
                // The reference takes the absolute value and then saturates, following the
                // signed-image-then-ConvertScaleAbs path above.
                int[,] lap = { { 2, 0, 2 }, { 0, -8, 0 }, { 2, 0, 2 } };
                Inside(src, 1, (y, x, c) =>
                {
                    // Correlating with dx gives the right column minus the left one; Math.Abs
                    // drops the sign, so not flipping the kernel makes no difference.
                    Assert.Equal(Saturate(Math.Abs(Correlate(src, y, x, c, dx))), At(dstSobel, y, x, c));
                    Assert.Equal(Saturate(Math.Abs(Correlate(src, y, x, c, lap))), At(dstLaplace, y, x, c));
                });
            }
        }

        [Fact]
        public void CannyMarksTheBorderOfABrightSquareOnly()
        {
            var filterProperty = _FilterProperty.GetProperty<CannyFilterProperty>();
            // A bright square spans x = 4..11 and y = 3..8 on a dark background, so every edge is
            // a step from 20 to 200.
            using (ManagedImage src = Make(1, (y, x, c) => x >= 4 && x <= 11 && y >= 3 && y <= 8 ? 200 : 20))
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Canny(
                    src, dst,
                    filterProperty.Threshold1, filterProperty.Threshold2,
                    filterProperty.ApertureSize);

                Inside(src, 1, (y, x, c) =>
                {
                    // A pixel whose whole 3x3 neighbourhood has one level has no gradient, so no
                    // edge may be marked there.
                    bool uniform = true;
                    for (int dy = -1; dy <= 1; dy++)
                        for (int dx = -1; dx <= 1; dx++)
                            uniform &= At(src, y + dy, x + dx) == At(src, y, x);
                    if (uniform)
                        Assert.Equal(0, At(dst, y, x));
                });
                // On rows 4..7, away from the corners, the left step lies between columns 3 and 4
                // and the right step between 11 and 12, and the marked pixel may fall on either
                // side of each step.
                for (int y = 4; y <= 7; y++)
                {
                    Assert.True(At(dst, y, 3) == 255 || At(dst, y, 4) == 255);
                    Assert.True(At(dst, y, 11) == 255 || At(dst, y, 12) == 255);
                }
            }
        }

        [Fact]
        public void BgrToGrayWeighsTheChannelsAndGrayToBgrCopiesTheLevel()
        {
            using (ManagedImage src = Colour())
            {
                ManagedImage gray = new ManagedImage(new Size2D32s(src.Width, src.Height), src.Depth, 1);
                ManagedCvInvoke.CvtColor(src, gray, ColorMapType.Bgr2Gray);
                ManagedImage bgr = new ManagedImage(new Size2D32s(gray.Width, gray.Height), gray.Depth, 3);
                ManagedCvInvoke.CvtColor(gray, bgr, ColorMapType.Gray2Bgr);

                // Channel 0 is blue, 1 green and 2 red, so the weights are applied in B, G, R
                // order. With margin 0 every pixel is checked, and c runs over the source's three
                // channels, so the gray-to-BGR copy is checked in each channel.
                Inside(src, 0, (y, x, c) =>
                {
                    double level = 0.114 * At(src, y, x, 0) + 0.587 * At(src, y, x, 1) + 0.299 * At(src, y, x, 2);
                    // A tolerance of 0.5 allows the weighted sum to be rounded to the nearest
                    // level.
                    Assert.InRange(At(gray, y, x) - level, -0.5, 0.5);
                    Assert.Equal(At(gray, y, x), At(bgr, y, x, c));
                });
            }
        }

        [Fact]
        public void ErodeDilateAndOpenTakeTheMinimumAndMaximumUnderTheShippedKernel()
        {
            var kernelProperty = _FilterProperty.GetProperty<KernelFilterProperty>();
            var morphology = _FilterProperty.GetProperty<MorphologyExFilterProperty>();
            using (ManagedImage src = Gray())
            {
                ManagedImage eroded = ManagedCvInvoke.CloneImage(src);
                ManagedImage dilated = ManagedCvInvoke.CloneImage(src);
                // The kernel is built from the shipped columns, rows, anchor and shape, and the
                // references below take the minimum or maximum over the 3x3 window centred on the
                // pixel.
                ManagedConvKernel kernel = new ManagedConvKernel(
                    kernelProperty.Cols, kernelProperty.Rows,
                    kernelProperty.AnchorX, kernelProperty.AnchorY,
                    kernelProperty.Shape);
                ManagedCvInvoke.Erode(src, eroded, kernel);
                ManagedCvInvoke.Dilate(src, dilated, kernel);

                ManagedImage opened = ManagedCvInvoke.CloneImage(src);
                ManagedConvKernel kernel2 = new ManagedConvKernel(
                    morphology.Cols, morphology.Rows,
                    morphology.AnchorX, morphology.AnchorY,
                    morphology.Shape);
                ManagedCvInvoke.MorphologyEx(
                    src, opened, ManagedImage.Empty,
                    kernel2,
                    morphology.Method, morphology.Iterations);

                // The shipped kernel is the 3x3 rectangle; opening is a dilation of the erosion.
                Func<ManagedImage, int, int, Func<int, int, int>, int> under = (image, y, x, pick) =>
                {
                    // Starting from the centre value and folding pick over all nine pixels gives
                    // the window's minimum or maximum.
                    int v = At(image, y, x);
                    for (int dy = -1; dy <= 1; dy++)
                        for (int dx = -1; dx <= 1; dx++)
                            v = pick(v, At(image, y + dy, x + dx));
                    return v;
                };
                Inside(src, 1, (y, x, c) =>
                {
                    Assert.Equal(under(src, y, x, Math.Min), At(eroded, y, x));
                    Assert.Equal(under(src, y, x, Math.Max), At(dilated, y, x));
                });
                // Opening reads the erosion one pixel around (y, x), and the erosion is exact only
                // one pixel in from the edge, so this check needs a margin of 2.
                Inside(src, 2, (y, x, c) => Assert.Equal(under(eroded, y, x, Math.Max), At(opened, y, x)));
            }
        }

        [Fact]
        public void DistanceTransformIsStretchedOverTheEightBitRange()
        {
            var filterProperty = _FilterProperty.GetProperty<DistanceFilterProperty>();
            const int cy = 5, cx = 7;
            // Every pixel is 255 except one zero at (5, 7), so each transformed value is a
            // distance to that point.
            using (ManagedImage src = Make(1, (y, x, c) => y == cy && x == cx ? 0 : 255))
            {
                ManagedImage tmp = new ManagedImage(new Size2D32s(src.Width, src.Height), PixelDepth.D32F, 1);
                ManagedCvInvoke.DistTransform(src, tmp, filterProperty.DistanceType, filterProperty.MaskSize);
                double mind, maxd;
                ManagedCvInvoke.MinMaxLoc(tmp, out mind, out maxd);
                // Shifting by -mind and then multiplying by 255 / (maxd - mind) maps the smallest
                // distance to 0 and the largest to 255; this assertion keeps the divisor from
                // being zero.
                Assert.True(maxd > mind);
                ManagedImage dst = new ManagedImage(new Size2D32s(src.Width, src.Height), PixelDepth.D8, 1);
                ManagedCvInvoke.Scale(tmp, tmp, 1, -mind);
                ManagedCvInvoke.Scale(tmp, dst, (double)255 / (maxd - mind));

                // The shipped L2 with a 3x3 mask steps 0.955 along an axis and 1.3693 diagonally,
                // so the distance from the one zero pixel is known in closed form.
                Func<int, int, double> distance = (y, x) =>
                {
                    int a = Math.Abs(y - cy), b = Math.Abs(x - cx);
                    return Math.Min(a, b) * 1.3693 + Math.Abs(a - b) * 0.955;
                };
                // The farthest corner is (11, 15): with a = 6 and b = 8 it gives 6 * 1.3693 + 2 *
                // 0.955 = 10.1258, against 9.7115 at (0, 15), so that corner maps to 255.
                double far = Math.Max(Math.Max(distance(0, 0), distance(0, W - 1)), Math.Max(distance(H - 1, 0), distance(H - 1, W - 1)));
                // A tolerance of 1 allows for rounding the stretched value to a whole level.
                Inside(src, 0, (y, x, c) => Assert.InRange(At(dst, y, x) - distance(y, x) * 255 / far, -1, 1));
            }
        }

        [Fact]
        public void ThresholdsCompareEachPixelWithTheLevelOrItsNeighbourhoodMean()
        {
            var adaptive = _FilterProperty.GetProperty<AdaptiveThresholdFilterProperty>();
            var fixedLevel = _FilterProperty.GetProperty<ThresholdFilterProperty>();
            // A ramp with small ripples, so pixels lie on both sides of the level and of the mean.
            using (ManagedImage src = Make(1, (y, x, c) => x * 15 + (x * 5 + y * 3) % 11))
            {
                ManagedImage dstAdaptive = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.AdaptiveThreshold(
                    src, dstAdaptive,
                    adaptive.MaxValue, adaptive.AdaptiveMethod, adaptive.ThresholdType,
                    adaptive.BlockSize, adaptive.Param1);
                ManagedImage dstFixed = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Threshold(
                    src, dstFixed,
                    fixedLevel.Threshold, fixedLevel.MaxValue, fixedLevel.ThresholdType);

                // Shipped: binary at 128; adaptive binary against the 3x3 mean less 5.
                int[,] box = { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
                Inside(src, 1, (y, x, c) =>
                {
                    // The mean is rounded to a whole level before the offset is applied, and only
                    // interior pixels are compared because Correlate reads the full 3x3 block.
                    int mean = (int)Math.Round(Correlate(src, y, x, 0, box) / 9.0);
                    Assert.Equal(At(src, y, x) > mean - 5 ? 255 : 0, At(dstAdaptive, y, x));
                });
                // At y = 0, the level at x = 8 is 120 + 40 % 11 = 127 and stays 0, while at x = 9
                // it is 135 + 1 = 136 and becomes 255.
                Inside(src, 0, (y, x, c) => Assert.Equal(At(src, y, x) > 128 ? 255 : 0, At(dstFixed, y, x)));
            }
        }

        [Fact]
        public void MergeAveragesAndMaxTakesTheLargestOfTheSelectedImages()
        {
            // Three colour images of equal size are used; the first one sets the size, depth and
            // channels of both results.
            var selected = new List<ManagedImage>
            {
                Colour(),
                Make(3, (y, x, c) => (x * 31 + c * 90 + y * 3) % 256),
                Make(3, (y, x, c) => 255 - (x * y + c * 40) % 256)
            };
            ManagedImage first = selected[0];
            ManagedImage mean = new ManagedImage(new Size2D32s(first.Width, first.Height), first.Depth, first.Channels);
            // The mean starts from zero, and each AddWeighted adds one third of an image to the
            // running 8-bit result, which is rounded at every step.
            ManagedCvInvoke.Zero(mean);
            double div = 1D / selected.Count;
            for (int i = 0; i < selected.Count; ++i)
                ManagedCvInvoke.AddWeighted(selected[i], div, mean, 1D, 0, mean);

            ManagedImage max = new ManagedImage(new Size2D32s(first.Width, first.Height), first.Depth, first.Channels);
            // No 8-bit level is below zero, so after the loop each element holds the largest of
            // the three images' values.
            ManagedCvInvoke.Zero(max);
            for (int i = 0; i < selected.Count; ++i)
                ManagedCvInvoke.Max(selected[i], max, max);

            Inside(first, 0, (y, x, c) =>
            {
                int a = At(selected[0], y, x, c), b = At(selected[1], y, x, c), d = At(selected[2], y, x, c);
                // Each image's share is rounded as it is added, so the sum is within 1 of the mean.
                Assert.InRange(At(mean, y, x, c) - (a + b + d) / 3.0, -1, 1);
                Assert.Equal(Math.Max(a, Math.Max(b, d)), At(max, y, x, c));
            });
        }

        [Fact]
        public void InverseAndScaleMapEachPixelLinearly()
        {
            var filterProperty = _FilterProperty.GetProperty<ScaleFilterProperty>();
            using (ManagedImage src = Colour())
            {
                ManagedImage inverse = ManagedCvInvoke.CloneImage(src);
                // A scale of -1 and a shift of 255 map every level v to 255 - v, which never
                // leaves 0..255, so the reference needs no saturation.
                ManagedCvInvoke.Scale(src, inverse, -1, 255);
                ManagedImage scaled = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Scale(src, scaled, filterProperty.Scale, filterProperty.Shift);

                Inside(src, 0, (y, x, c) =>
                {
                    Assert.Equal(255 - At(src, y, x, c), At(inverse, y, x, c));
                    // The reference saturates because the scale and shift come from the settings
                    // and could move a level outside 0..255.
                    Assert.Equal(Saturate(At(src, y, x, c) * filterProperty.Scale + filterProperty.Shift), At(scaled, y, x, c));
                });
            }
        }

        [Fact]
        public void EqualizeMapsEachLevelByTheCumulativeHistogram()
        {
            // The image holds only levels 60..109, so equalization has to stretch them over the
            // full range.
            using (ManagedImage src = Make(1, (y, x, c) => 60 + (x * y) % 50))
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.EqualizeHist(src, dst);

                // The lowest level present maps to 0; each level above it to its share of the
                // remaining pixels at or below it, times 255.
                int[] hist = new int[256];
                Inside(src, 0, (y, x, c) => hist[At(src, y, x)]++);
                int lowest = Array.FindIndex(hist, n => n > 0);
                // Pixels at the lowest level are left out of the denominator. Here 31 of the 192
                // pixels have level 60: every pixel with x or y equal to zero, plus four with x *
                // y a multiple of 50. That makes the scale 255 / 161.
                float scale = 255f / (W * H - hist[lowest]);
                int[] lut = new int[256];
                // lut[lowest] keeps its default of 0, and each higher level gets the running count
                // of pixels above the lowest level up to and including itself, times scale,
                // rounded half to even.
                for (int i = lowest + 1, sum = 0; i < 256; i++)
                {
                    sum += hist[i];
                    lut[i] = (int)Math.Round(sum * scale, MidpointRounding.ToEven);
                }
                Inside(src, 0, (y, x, c) => Assert.Equal(lut[At(src, y, x)], At(dst, y, x)));
            }
        }

        [Fact]
        public void SettingsSaveWritesTheShippedFileBackAndLoadRestoresAnEditedValue()
        {
            // Every filter the sample knows is in the shipped file: none gets a default entry.
            _FilterProperty.GetProperty<SmoothFilterProperty>();
            _FilterProperty.GetProperty<SobelFilterProperty>();
            _FilterProperty.GetProperty<CannyFilterProperty>();
            _FilterProperty.GetProperty<LaplaceFilterProperty>();
            _FilterProperty.GetProperty<KernelFilterProperty>();
            _FilterProperty.GetProperty<MorphologyExFilterProperty>();
            _FilterProperty.GetProperty<DistanceFilterProperty>();
            _FilterProperty.GetProperty<AdaptiveThresholdFilterProperty>();
            _FilterProperty.GetProperty<ThresholdFilterProperty>();
            _FilterProperty.GetProperty<ScaleFilterProperty>();
            string saved = Path.GetTempFileName();
            try
            {
                // Saving straight after loading must reproduce the shipped file byte for byte.
                _FilterProperty.Save(saved);
                Assert.Equal(File.ReadAllBytes(ShippedSettings), File.ReadAllBytes(saved));

                double shipped = _FilterProperty.GetProperty<ThresholdFilterProperty>().Threshold;
                // The edited value is saved to the temporary file, and then each file is loaded in
                // turn, to check that Load replaces the current value with the stored one in both
                // directions.
                _FilterProperty.GetProperty<ThresholdFilterProperty>().Threshold = shipped + 7;
                _FilterProperty.Save(saved);
                _FilterProperty.Load(ShippedSettings);
                Assert.Equal(shipped, _FilterProperty.GetProperty<ThresholdFilterProperty>().Threshold);
                _FilterProperty.Load(saved);
                Assert.Equal(shipped + 7, _FilterProperty.GetProperty<ThresholdFilterProperty>().Threshold);
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(saved);
            }
        }
    }
}
