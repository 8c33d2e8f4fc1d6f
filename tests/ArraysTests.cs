/*
 * Exercises the array layer: image, matrix, n-dimensional and sparse headers, covering creation,
 * cloning, views, reshaping, copying, channel of interest and the type macros. Most checks call
 * both the ManagedCvInvoke wrappers and the CvInvoke functions on raw pointers from P, and expect
 * the same answer from each. Headers created without data pass the header tests but fail the data
 * tests until data is attached. Several steps check the CvException status OpenCV raises for a bad
 * argument.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ArraysTests
    {
        /// <summary>
        /// Switches OpenCV errors to CvException before each test, which the Assert.Throws checks
        /// need.
        /// </summary>
        public ArraysTests()
        {
            CvException.TurnRaiseException(true);
        }

        /// <summary>
        /// Takes any NativeHandleObject, so iterator and node wrappers can be passed as raw
        /// pointers as well as arrays.
        /// </summary>
        private static IntPtr P(NativeHandleObject o) => (IntPtr)o.ToNativePointer();

        [Fact]
        public void ImageCreatedClonedAndDisposedKeepsItsHeader()
        {
            // Creates a 64 x 48, 8-bit, three-channel image. The clone must carry every header
            // field and must hold data, as IS_IMAGE requires.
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
            // MAKETYPE packs the depth and channel count into one type word, and MAT_DEPTH and
            // MAT_CN take them back out.
            MatFlag type = CvInvoke.MAKETYPE(MatDepth.CV32F, 3);
            Assert.Equal(MatFlag.CV32FC3, type);
            Assert.Equal(MatDepth.CV32F, CvInvoke.MAT_DEPTH(type));
            Assert.Equal(3, CvInvoke.MAT_CN(type));
        }

        [Fact]
        public void ImageHeaderIsInitialisedAndGetsDataOnRequest()
        {
            // Creates a header with no data. It passes IS_IMAGE_HDR but fails IS_IMAGE until
            // CreateData allocates the pixels.
            using (var header = ManagedCvInvoke.CreateImageHeader(new Size2D32s(5, 3), PixelDepth.Depth8U, 3))
            {
                Assert.True(ManagedCvInvoke.IS_IMAGE_HDR(header));
                Assert.False(ManagedCvInvoke.IS_IMAGE(header));
                ManagedCvInvoke.InitImageHeader(header, new Size2D32s(7, 2), PixelDepth.Depth16S, 1, ImageOrigin.TopLeft, ImageAlign.Align8Bytes);
                // A width of 7 signed 16-bit pixels is 14 bytes, rounded up to the 8-byte
                // alignment: (14 + 7) & ~7 = 16.
                Assert.Equal((7 * sizeof(short) + 7) & ~7, header.ToIplImagePointer()->widthStep);
                ManagedCvInvoke.CreateData(header);
                Assert.True(CvInvoke.IS_IMAGE(P(header)));
                // Row 1, column 6 is the last pixel of the 7 x 2 image, and -300 fits a signed
                // 16-bit element.
                ManagedCvInvoke.SetReal2D(header, 1, 6, -300);
                Assert.Equal(-300, ManagedCvInvoke.GetReal2D(header, 1, 6));
            }
        }

        [Fact]
        public void MatHeaderViewsForeignDataWithTheGivenStep()
        {
            using (var data = new ManagedMat(3, 4, MatFlag.CV32FC1))
            using (var header = ManagedCvInvoke.CreateMatHeader(2, 2, MatFlag.CV32FC1))
            {
                Assert.True(ManagedCvInvoke.IS_MAT_HDR(header));
                Assert.False(ManagedCvInvoke.IS_MAT(header));
                // Fills the continuous 3 x 4 matrix in row order, so element (r, c) holds 4 r + c.
                for (int i = 0; i < 12; i++)
                    ManagedCvInvoke.SetReal1D(data, i, i);
                // Points the header at data(0, 1) with a step of one data row, so header(r, c) is
                // data(r, c + 1) = 4 r + c + 1. At (2, 1) that value is 10.
                CvInvoke.InitMatHeader(P(header), 3, 2, MatFlag.CV32FC1, ManagedCvInvoke.Ptr2D(data, 0, 1), 4 * sizeof(float));
                Assert.True(CvInvoke.IS_MAT(P(header)));
                Assert.Equal(2 * 4 + 1 + 1, ManagedCvInvoke.GetReal2D(header, 2, 1));
                // The overload without a data pointer recomputes the step from the new width, 2
                // floats = 8 bytes. It also leaves the header without data, so IS_MAT is false
                // again.
                ManagedCvInvoke.InitMatHeader(header, 6, 2, MatFlag.CV32FC1);
                Assert.Equal(2 * sizeof(float), header.ToCvMatPointer()->step);
                Assert.False(ManagedCvInvoke.IS_MAT(header));
            }
        }

        [Fact]
        public void ManagedArrDataOverloadsUseTheArraysElements()
        {
            using (var src = new ManagedMat(1, 4, MatFlag.CV32FC1))
            using (var header = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            {
                for (int i = 0; i < 4; i++)
                    ManagedCvInvoke.SetReal1D(src, i, i + 1);
                // The overload taking a ManagedArr uses the elements of src as its data, so the
                // fourth element of the view is 4.
                using (var view = ManagedCvInvoke.InitMatHeader(header, 1, 4, MatFlag.CV32FC1, src))
                    Assert.Equal(4, ManagedCvInvoke.GetReal1D(view, 3));
                var scalar = new Scalar(7);
                // Writes the first component of the scalar into the first element of src as a
                // 32-bit float, and src keeps its type.
                ManagedCvInvoke.ScalarToRawData((IntPtr)(&scalar), src, (int)MatFlag.CV32FC1);
                Assert.Equal(MatFlag.CV32FC1, src.Type);
                Assert.Equal(7, ManagedCvInvoke.GetReal1D(src, 0));
                var read = new Scalar(0);
                // Reads that element back into read. Only val0 is checked, since the type has one
                // channel.
                ManagedCvInvoke.RawDataToScalar(src, (int)MatFlag.CV32FC1, (IntPtr)(&read));
                Assert.Equal(7, read.val0);
            }
        }

        [Fact]
        public void ChannelOfInterestSelectsTheChannelOpenCvReads()
        {
            using (var image = ManagedCvInvoke.CreateImage(new Size2D32s(6, 4), PixelDepth.Depth8U, 3))
            {
                ManagedCvInvoke.Zero(image);
                // Sets the second channel (byte offset 1) of the first five pixels in row 2 to 9,
                // while every other byte stays zero.
                for (int x = 0; x < 5; x++)
                    ((byte*)ManagedCvInvoke.Ptr2D(image, 2, x))[1] = 9;
                // The channel of interest is 1-based, so 2 selects the channel just written and
                // CountNonZero counts five pixels. Channel 1 is the first channel, which is all
                // zero.
                ManagedCvInvoke.SetImageCOI(image, 2);
                Assert.Equal(2, ManagedCvInvoke.GetImageCOI(image));
                Assert.Equal(5, ManagedCvInvoke.CountNonZero(image));
                CvInvoke.SetImageCOI(P(image), 1);
                Assert.Equal(0, CvInvoke.CountNonZero(P(image)));
                // Resetting the ROI also clears the channel of interest, which then reads back as
                // 0.
                ManagedCvInvoke.ResetImageROI(image);
                Assert.Equal(0, CvInvoke.GetImageCOI(P(image)));
                // A three-channel image has no channel 4, so OpenCV reports BadCOI.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.SetImageCOI(image, 4));
                Assert.Equal(ErrorCode.BadCOI, e.Status);
            }
        }

        [Fact]
        public void SubArraysShareDataAndLeaveTheCallersHeaderUsable()
        {
            using (var m = new ManagedMat(4, 4, MatFlag.CV32FC1))
            using (var rows = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            using (var cols = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            using (var diag = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            {
                // Element (r, c) holds 10 r + c, so each value names its own position.
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 4; c++)
                        ManagedCvInvoke.SetReal2D(m, r, c, 10 * r + c);
                // Rows 0 to 4 with a step of 2 give rows 0 and 2. Row 1 of the view is row 2 of m,
                // so (1, 3) reads 23.
                using (var v = ManagedCvInvoke.GetRows(m, rows, 0, 4, 2))
                    Assert.Equal((2, 10 * 2 + 3.0), (v.Height, ManagedCvInvoke.GetReal2D(v, 1, 3)));
                // Takes columns 1 and 2 only, so view (3, 1) is m(3, 2) = 32.
                using (var v = ManagedCvInvoke.GetCols(m, cols, 1, 3))
                    Assert.Equal((2, 10 * 3 + 2.0), (v.Width, ManagedCvInvoke.GetReal2D(v, 3, 1)));
                // Diagonal 1 holds m(0, 1), m(1, 2) and m(2, 3) as a 3 x 1 column, and its row 1
                // is 12.
                using (var v = ManagedCvInvoke.GetDiag(m, diag, 1))
                    Assert.Equal((3, 10 * 1 + 2.0), (v.Height, ManagedCvInvoke.GetReal2D(v, 1, 0)));
                // The views above were released; the headers stay the caller's and still work.
                ManagedCvInvoke.SetReal2D(cols, 2, 0, -1);
                // The write through cols at (2, 0) lands in m(2, 1), because the views share the
                // data of m.
                Assert.Equal(-1, ManagedCvInvoke.GetReal2D(m, 2, 1));
                // Row 2 of diag is m(2, 3) = 23.
                Assert.Equal(10 * 2 + 3, ManagedCvInvoke.GetReal2D(diag, 2, 0));
            }
        }

        [Fact]
        public void ReshapeViewsTheSameDataWithOtherChannelsAndRows()
        {
            using (var m = new ManagedMat(4, 3, MatFlag.CV32FC3))
            using (var flatHeader = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            using (var tallHeader = ManagedCvInvoke.CreateMatHeader(1, 1, MatFlag.CV32FC1))
            {
                // Three channels at width 3 flatten to one channel at width 9 over the same 4
                // rows.
                var flat = ManagedCvInvoke.Reshape(m, flatHeader, 1);
                Assert.Equal((4, 9, MatFlag.CV32FC1), (flat.Height, flat.Width, flat.Type));
                ManagedCvInvoke.SetReal2D(flat, 2, 7, 5.5);
                // Flat column 7 is pixel 7 / 3 = 2, channel 7 % 3 = 1, of the same row of m.
                Assert.Equal(5.5f, ((float*)ManagedCvInvoke.Ptr2D(m, 2, 7 / 3))[7 % 3]);
                // 36 floats in 12 rows make 3 columns. Flat (2, 7) is linear index 25, which is
                // tall (8, 1).
                var tall = ManagedCvInvoke.Reshape(m, tallHeader, 1, 12);
                int index = 2 * 9 + 7;
                Assert.Equal(5.5, ManagedCvInvoke.GetReal2D(tall, index / 3, index % 3));
                // 36 elements do not divide into 5 rows, so the reshape is rejected with
                // StsBadArg.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.Reshape(m, tallHeader, 1, 5));
                Assert.Equal(ErrorCode.StsBadArg, e.Status);
            }
        }

        [Fact]
        public void CopyHonoursTheMaskAndZeroClears()
        {
            using (var src = new ManagedMat(2, 3, MatFlag.CV32FC1))
            using (var dst = new ManagedMat(2, 3, MatFlag.CV32FC1))
            using (var mask = new ManagedMat(2, 3, MatFlag.CV8UC1))
            using (var small = new ManagedMat(2, 2, MatFlag.CV32FC1))
            {
                for (int i = 0; i < 6; i++)
                {
                    CvInvoke.SetReal1D(P(src), i, i + 1);
                    CvInvoke.SetReal1D(P(dst), i, -1);
                    // The mask is 1 at odd indices only, so the masked copy leaves the even
                    // indices at -1.
                    CvInvoke.SetReal1D(P(mask), i, i % 2);
                }
                ManagedCvInvoke.Copy(src, dst, mask);
                for (int i = 0; i < 6; i++)
                    Assert.Equal(i % 2 == 1 ? i + 1 : -1, ManagedCvInvoke.GetReal1D(dst, i));
                CvInvoke.Copy(P(src), P(dst));
                // After the unmasked copy, the C norm (the largest absolute difference) is 0.
                Assert.Equal(0, ManagedCvInvoke.Norm(src, dst, NormType.C));
                ManagedCvInvoke.SetZero(dst);
                Assert.Equal(0, ManagedCvInvoke.CountNonZero(dst));
                // A 2 x 2 destination does not match the 2 x 3 source, so the copy fails an
                // assertion.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.Copy(src, small));
                Assert.Equal(ErrorCode.StsAssert, e.Status);
            }
        }

        [Fact]
        public void MatNDElementsAreAddressedByAllIndicesAndCloned()
        {
            int* sizes = stackalloc int[] { 3, 4, 5 };
            // Wraps the raw CreateMatND result with managedAlloc true, so the wrapper releases it
            // on dispose.
            using (var nd = new ManagedMatND((MatND*)CvInvoke.CreateMatND(3, (IntPtr)sizes, MatFlag.CV16SC1), true))
            {
                Assert.True(ManagedCvInvoke.IS_MATND(nd));
                Assert.Equal(3, ManagedCvInvoke.GetDims(nd));
                Assert.Equal(5, ManagedCvInvoke.GetDimSize(nd, 2));
                ManagedCvInvoke.SetZero(nd);
                ManagedCvInvoke.SetReal3D(nd, 2, 1, 4, -1234);
                // In row order, (2, 1, 4) of a 3 x 4 x 5 array lies (2 * 4 + 1) * 5 + 4 = 49
                // elements in.
                Assert.Equal(-1234, *(short*)ManagedCvInvoke.Ptr1D(nd, (2 * 4 + 1) * 5 + 4));
                using (var clone = ManagedCvInvoke.CloneMatND(nd))
                    Assert.Equal(-1234, ManagedCvInvoke.GetReal3D(clone, 2, 1, 4));
                // Index 3 is past the first dimension, whose size is 3, so the call gives
                // StsOutOfRange.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.GetReal3D(nd, 3, 0, 0));
                Assert.Equal(ErrorCode.StsOutOfRange, e.Status);
            }
        }

        [Fact]
        public void SparseMatIteratorVisitsEveryStoredElement()
        {
            // Sets up a 100 x 200 x 300 sparse matrix that holds only the three elements set
            // below. idx is reused for each index triple.
            int* sizes = stackalloc int[] { 100, 200, 300 };
            int* idx = stackalloc int[3];
            var expected = new Dictionary<(int, int, int), double> { [(1, 2, 3)] = 1.5, [(99, 0, 299)] = -2, [(50, 100, 150)] = 7 };
            using (var sparse = new ManagedSparseMat((SparseMat*)CvInvoke.CreateSparseMat(3, (IntPtr)sizes, MatFlag.CV32FC1), true))
            {
                Assert.True(ManagedCvInvoke.IS_SPARSE_MAT(sparse));
                foreach (var e in expected)
                {
                    (idx[0], idx[1], idx[2]) = e.Key;
                    CvInvoke.SetRealND(P(sparse), (IntPtr)idx, e.Value);
                }
                using (var clone = ManagedCvInvoke.CloneSparseMat(sparse))
                using (var iterator = new ManagedSparseMatIterator())
                {
                    var seen = new Dictionary<(int, int, int), double>();
                    // InitSparseMatIterator returns the first node and GetNextSparseNode the ones
                    // after it. A null node pointer ends the walk.
                    for (var node = ManagedCvInvoke.InitSparseMatIterator(clone, iterator); node.ToNativePointer() != null;
                         node = ManagedCvInvoke.GetNextSparseNode(iterator))
                    {
                        // NODE_IDX and NODE_VAL give the index array of the node and its float
                        // value, relative to the matrix header.
                        int* at = (int*)CvInvoke.NODE_IDX(P(clone), P(node));
                        // Add throws on a repeated key, so each element must be visited only once.
                        // The final comparison shows the clone kept all three elements.
                        seen.Add((at[0], at[1], at[2]), *(float*)CvInvoke.NODE_VAL(P(clone), P(node)));
                    }
                    Assert.Equal(expected, seen);
                }
            }
        }

        [Fact]
        public void TypeMacrosReadRealHeaders()
        {
            using (var m = new ManagedMat(3, 5, MatFlag.CV16SC3))
            using (var n = new ManagedMat(3, 5, MatFlag.CV16UC3))
            using (var one = new ManagedMat(1, 1, MatFlag.CV64FC1))
            {
                // Reads the type word straight from the header so the managed and raw macros can
                // be compared on it.
                var type = (MatFlag)m.ToCvMatPointer()->type;
                MatFlag elemType = ManagedCvInvoke.GetElemType(m);
                Assert.Equal((elemType, elemType), (ManagedCvInvoke.MAT_TYPE(type), CvInvoke.MAT_TYPE(type)));
                Assert.Equal((3, 3), (ManagedCvInvoke.MAT_CN(type), CvInvoke.MAT_CN(type)));
                Assert.Equal((MatDepth.CV16S, MatDepth.CV16S), (ManagedCvInvoke.MAT_DEPTH(type), CvInvoke.MAT_DEPTH(type)));
                // A continuous 3 x 5 matrix of three 16-bit channels has a step of 30 bytes, so
                // elemSize is 6.
                int elemSize = m.ToCvMatPointer()->step / 5;
                Assert.Equal((elemSize, elemSize), (ManagedCvInvoke.ELEM_SIZE(type), CvInvoke.ELEM_SIZE(type)));
                Assert.True(ManagedCvInvoke.IS_MAT_CONT(type) && CvInvoke.IS_MAT_CONT(type));
                Assert.True(ManagedCvInvoke.IS_MAT_HDR(m) && CvInvoke.IS_MAT_HDR(P(m)) && !CvInvoke.IS_IMAGE_HDR(P(m)));
                Assert.True(ManagedCvInvoke.ARE_SIZES_EQ(m, n) && CvInvoke.ARE_SIZES_EQ(P(m), P(n)));
                Assert.True(ManagedCvInvoke.ARE_CNS_EQ(m, n) && CvInvoke.ARE_CNS_EQ(P(m), P(n)));
                // m and n share their size and channel count but differ in depth, so the type and
                // depth comparisons fail.
                Assert.False(ManagedCvInvoke.ARE_TYPES_EQ(m, n) || CvInvoke.ARE_TYPES_EQ(P(m), P(n)));
                Assert.False(ManagedCvInvoke.ARE_DEPTHS_EQ(m, n) || CvInvoke.ARE_DEPTHS_EQ(P(m), P(n)));
                Assert.False(ManagedCvInvoke.ARE_SIZES_EQ(m, one) || CvInvoke.ARE_SIZES_EQ(P(m), P(one)));
                // A 1 x 1 matrix counts as constant, while the 3 x 5 one does not.
                Assert.True(ManagedCvInvoke.IS_MAT_CONST(one) && CvInvoke.IS_MAT_CONST(P(one)));
                Assert.False(ManagedCvInvoke.IS_MAT_CONST(m) || CvInvoke.IS_MAT_CONST(P(m)));
                // Three ways of addressing element (2, 4) must agree, and the fast form takes the
                // element size computed above.
                IntPtr element = ManagedCvInvoke.Ptr2D(m, 2, 4);
                Assert.Equal(element, ManagedCvInvoke.MAT_ELEM_PTR(m, 2, 4));
                Assert.Equal(element, CvInvoke.MAT_ELEM_PTR_FAST(P(m), 2, 4, elemSize));
            }
        }
    }
}
