using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class PixelAccessorTests
    {
        public PixelAccessorTests()
        {
            CvException.TurnRaiseException(true);
        }

        private static Type PixelType(Type accessor) =>
            accessor.GetInterfaces().Single(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IManagedArrPixelAccessor<>))
                .GetGenericArguments()[0];

        // A value per channel that fits every storage kind and is negative for the signed ones.
        private static double Value(Type channel, int k) =>
            (channel == typeof(byte) || channel == typeof(ushort) ? 1 : -1) * (20 * k + 11)
            + (channel == typeof(float) || channel == typeof(double) ? 0.5 : 0);

        // Every public accessor class of one storage kind is written at (2, 3) of an image with
        // padded rows and of a matrix; OpenCV's own element reader must see each channel there.
        [Theory]
        [InlineData(typeof(byte), PixelDepth.Depth8U, MatDepth.CV8U)]
        [InlineData(typeof(sbyte), PixelDepth.Depth8S, MatDepth.CV8S)]
        [InlineData(typeof(ushort), PixelDepth.Depth16U, MatDepth.CV16U)]
        [InlineData(typeof(short), PixelDepth.Depth16S, MatDepth.CV16S)]
        [InlineData(typeof(int), PixelDepth.Depth32S, MatDepth.CV32S)]
        [InlineData(typeof(float), PixelDepth.Depth32F, MatDepth.CV32F)]
        [InlineData(typeof(double), PixelDepth.Depth64F, MatDepth.CV64F)]
        public void PixelWrittenThroughAnAccessorLandsWhereOpenCvReadsIt(Type channel, PixelDepth depth, MatDepth matDepth)
        {
            var accessors = typeof(ManagedImage).Assembly.GetExportedTypes()
                .Where(t => !t.IsAbstract && t.Name.StartsWith("ManagedArrPixelAccessor") && PixelType(t).GetGenericArguments()[0] == channel)
                .ToArray();
            Assert.NotEmpty(accessors);
            foreach (Type type in accessors)
            {
                Type pixelType = PixelType(type);
                FieldInfo[] fields = pixelType.GetFields().OrderBy(f => f.MetadataToken).ToArray();
                int cn = fields.Length;
                object pixel = Activator.CreateInstance(pixelType);
                for (int k = 0; k < cn; k++)
                    fields[k].SetValue(pixel, Convert.ChangeType(Value(channel, k), channel));
                string expected = type.Name + ": " + string.Join(" ", Enumerable.Range(0, cn).Select(k => Value(channel, k)));
                using (var image = new ManagedImage(new Size2D32s(5, 4), depth, cn))
                using (var mat = new ManagedMat(4, 5, CvInvoke.MAKETYPE(matDepth, cn)))
                using (var header = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV8UC1))
                {
                    foreach (ManagedArr arr in new ManagedArr[] { image, mat })
                    {
                        ManagedCvInvoke.SetZero(arr);
                        object accessor = Activator.CreateInstance(type, arr);
                        PropertyInfo item = type.GetProperty("Item");
                        item.SetValue(accessor, pixel, new object[] { 2, 3 });
                        ManagedMat flat = ManagedCvInvoke.Reshape(arr, header, 1);
                        Assert.Equal(expected, type.Name + ": " + string.Join(" ", Enumerable.Range(0, cn).Select(k => ManagedCvInvoke.GetReal2D(flat, 2, 3 * cn + k))));
                        Assert.Equal(cn, ManagedCvInvoke.CountNonZero(flat));
                        Assert.Equal(pixel, item.GetValue(accessor, new object[] { 2, 3 }));
                    }
                }
            }
        }

        [Fact]
        public void ElementAccessor32SAddressesRowColumnAndChannel()
        {
            using (var mat = new ManagedMat(3, 4, MatFlag.CV32SC3))
            using (var header = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32SC1))
            {
                ManagedCvInvoke.SetZero(mat);
                var accessor = new ManagedArrElementAccessor32S(mat);
                accessor[2, 1, 2] = -123456;
                ManagedMat flat = ManagedCvInvoke.Reshape(mat, header, 1);
                Assert.Equal(-123456, CvInvoke.GetReal2D((IntPtr)flat.ToCvMatPointer(), 2, 1 * 3 + 2));
                Assert.Equal(1, CvInvoke.CountNonZero((IntPtr)flat.ToCvMatPointer()));
                Assert.Equal(-123456, accessor[2, 1, 2]);
            }
        }
    }
}
