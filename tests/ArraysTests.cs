using System;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ArraysTests
    {
        [Fact]
        public void ImageCreatedClonedAndDisposedKeepsItsHeader()
        {
            using (var image = new ManagedImage(new Size2D32s(64, 48), PixelDepth.Depth8U, 3))
            using (var clone = ManagedCvInvoke.CloneImage(image))
            {
                Assert.Equal(64, clone.Width);
                Assert.Equal(48, clone.Height);
                Assert.Equal(PixelDepth.Depth8U, clone.Depth);
                Assert.Equal(3, clone.Channels);
                Assert.True(CvInvoke.IS_IMAGE((IntPtr)clone.ToIplImagePointer()));
            }
        }

        [Fact]
        public void TypeMacrosComposeAndSplitTheTypeWord()
        {
            MatFlag type = CvInvoke.MAKETYPE(MatDepth.CV32F, 3);
            Assert.Equal(MatFlag.CV32FC3, type);
            Assert.Equal(MatDepth.CV32F, CvInvoke.MAT_DEPTH(type));
            Assert.Equal(3, CvInvoke.MAT_CN(type));
        }
    }
}
