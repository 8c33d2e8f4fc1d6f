using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    #region ManagedCvInvoke
    /// <summary>
    /// ManagedCvInvoke
    /// </summary>
    public static partial class ManagedCvInvoke
    {
        #region MACROS
        /// <summary>
        /// Prompts the user to specify codec
        /// </summary>
        public static Int32 FOURCC_PROMPT;

        /// <summary>
        /// Uses an appropriate default codec
        /// </summary>
        public static Int32 FOURCC_DEFAULT;

        /// <summary>
        /// Converting a Float Point Value to an Integer
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Int32 Round(Double value)
        {
            Int32 result = NativeMethods.cvRound(value);
            return result;
        }

        /// <summary>
        /// Converting a Float Point Value to the Integer that is not Greater than the Input
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Int32 Floor(Double value)
        {
            Int32 result = NativeMethods.cvFloor(value);
            return result;
        }

        /// <summary>
        /// Converting a Float Point Value to the Integer that is not Less than the Input
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Int32 Ceil(Double value)
        {
            Int32 result = NativeMethods.cvCeil(value);
            return result;
        }

        /// <summary>
        /// Determining Whether the Float Point Value is NaN
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IsNaN(Double value)
        {
            // The native result is an int, so any non-zero value counts as true.
            Boolean result = NativeMethods.cvIsNaN(value) != 0;
            return result;
        }

        /// <summary>
        /// Determining Whether the Float Point Value is Infinity
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Non-zero if the argument is Infinity</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IsInf(Double value)
        {
            Boolean result = NativeMethods.cvIsInf(value) != 0;
            return result;
        }

        #region Random Number Generator
        public static Rng RNG()
        {
            // A seed of -1 becomes all ones once it is converted to UInt64.
            Rng result = RNG(-1L);
            return result;
        }
        public static Rng RNG(Int64 seed)
        {
            Rng result;
            // The signed seed is reinterpreted as unsigned, so negative seeds map to large values
            // rather than failing. As in cvRNG, seed 0 (a state that would only yield zeros) means -1.
            result.Val = seed != 0 ? (UInt64)seed : UInt64.MaxValue;
            return result;
        }
        #endregion
        #region Array/Mat Basic Operations
        /// <summary>
        /// Getting a Real Floating-Point Mat Element
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static unsafe Double MatGet(ManagedMat mat, Int32 row, Int32 col)
        {
            // Goes through the native accessor, which expects a real floating-point matrix; row
            // and col are not checked here.
            Double result = NativeMethods.cvmGet(mat.ToCvMatPointer(), row, col);
            return result;
        }

        /// <summary>
        /// Setting a Real Floating-Point Mat Element
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="value"></param>
        public static unsafe void MatSet(ManagedMat mat, Int32 row, Int32 col, Double value)
        {
            // Same preconditions as MatGet.
            NativeMethods.cvmSet(mat.ToCvMatPointer(), row, col, value);
        }

        /// <summary>
        /// Returns the corresponding IPL data type and the number of bytes per pixel (PixelDepth) for the specified image depth (CV_8U, ..., CV_64F).
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PixelDepth IplDepth(MatFlag type)
        {
            // The MatFlag is passed to the native call as a raw Int32.
            PixelDepth result = (PixelDepth)NativeMethods.cvIplDepth((Int32)type);
            return result;
        }
        #endregion
        #region Surface Manipulation
        /// <summary>
        /// Constructs a Rect.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Rect Rect(Int32 x, Int32 y, Int32 width, Int32 height)
        {
            Rect result = new Rect(x, y, width, height);
            return result;
        }

        /// <summary>
        /// Converts CvRect to CvImageROI for drawing tools.
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="coi"></param>
        /// <returns></returns>
        public static ImageROI RectToROI(Rect rect, Int32 coi)
        {
            ImageROI result = default;
            result.XOffset = rect.X;
            result.YOffset = rect.Y;
            result.Width = rect.Width;
            result.Height = rect.Height;
            // The channel of interest is carried through as given; ROIToRect drops it.
            result.COI = coi;
            return result;
        }

        /// <summary>
        /// Converts CvImageROI to CvRect.
        /// </summary>
        /// <param name="roi"></param>
        /// <returns></returns>
        public static Rect ROIToRect(ImageROI roi)
        {
            // COI is discarded because Rect has no field for it.
            Rect result = Rect(roi.XOffset, roi.YOffset, roi.Width, roi.Height);
            return result;
        }
        #endregion
        #region Iterative Calculation
        /// <summary>
        /// Constructs a conditional used by iterative calculation functions.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="max_iter"></param>
        /// <param name="epsilon"></param>
        /// <returns></returns>
        public static TermCriteria TermCriteria(TermCriteriaType type, Int32 max_iter, Double epsilon)
        {
            TermCriteria result = new TermCriteria(type, max_iter, epsilon);
            return result;
        }
        #endregion
        #region Geometric Constructions
        #region 2D Point
        /// <summary>
        /// Constructs a 2D-Point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Point2D32s Point(Int32 x, Int32 y)
        {
            Point2D32s result = new Point2D32s(x, y);
            return result;
        }

        /// <summary>
        /// Constructs a floating 2D-Point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Point2D32f Point2D32f(Double x, Double y)
        {
            // Doubles are narrowed to Single, so precision beyond float is lost.
            Point2D32f result = new Point2D32f((Single) x, (Single) y);
            return result;
        }

        /// <summary>
        /// Convers a 32-bit number to 32-bit float. 
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Point2D32f PointTo32f(Point2D32s point)
        {
            // Int32 to Single conversion is implicit; magnitudes above 2^24 may not be exact.
            Point2D32f result = new Point2D32f(
                point.X,
                point.Y);
            return result;
        }

        /// <summary>
        /// Convers a 32-bit float a 32-bit number.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Point2D32s PointFrom32f(Point2D32f point)
        {
            Point2D32s result = default;
            // Rounds to nearest through cvRound instead of truncating, so 2.6 becomes 3, not 2.
            result.X = Round(point.X);
            result.Y = Round(point.Y);
            return result;
        }
        #endregion
        #region 3D Point
        /// <summary>
        /// Constructs a geometric 3D-Point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Point3D32f Point3D32f(Double x, Double y, Double z)
        {
            Point3D32f result = default;
            // Each coordinate is narrowed from Double to Single.
            result.X = (Single) x;
            result.Y = (Single) y;
            result.Z = (Single) z;
            return result;
        }
        #endregion
        #region 2D64f Point
        public static Point2D64f Point2D64f(Double x, Double y)
        {
            Point2D64f result = new Point2D64f(x, y);
            return result;
        }
        #endregion
        #region 3D64f Point
        public static Point3D64f Point3D64f(Double x, Double y, Double z)
        {
            Point3D64f result = new Point3D64f(x, y, z);
            return result;
        }
        #endregion

        #region Size
        /// <summary>
        /// Constructs a Size.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Size2D32s Size(Int32 width, Int32 height)
        {
            Size2D32s result = new Size2D32s(width, height);
            return result;
        }

        /// <summary>
        /// Constructs a floaty Size.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Size2D32f Size2D32f(Double width, Double height)
        {
            // Narrowed to Single, like Point2D32f.
            Size2D32f result = new Size2D32f((Single) width, (Single) height);
            return result;
        }
        #endregion
        #region Slice
        public static Slice Slice(Int32 start, Int32 end)
        {
            Slice result = new Slice(start, end);
            return result;
        }

        #endregion
        #region Multiple-Channel array
        #region Scalar
        public static Scalar Scalar(Double val0)
        {
            // Unused channels are zero-filled so that single-channel operations ignore them.
            Scalar result = new Scalar(val0, 0, 0, 0);
            return result;
        }
        public static Scalar Scalar(Double val0, Double val1)
        {
            Scalar result = new Scalar(val0, val1, 0, 0);
            return result;
        }

        public static Scalar Scalar(Double val0, Double val1, Double val2)
        {
            Scalar result = new Scalar(val0, val1, val2, 0);
            return result;
        }

        public static Scalar Scalar(Double val0, Double val1, Double val2, Double val3)
        {
            Scalar result = new Scalar(val0, val1, val2, val3);
            return result;
        }

        public static Scalar RealScalar(Double val0)
        {
            // Same as Scalar(val0); only the first channel is set.
            Scalar result = new Scalar(val0, 0, 0, 0);
            return result;
        }

        public static Scalar ScalarAll(Double val0123)
        {
            // Every channel gets the same value, for example for filling all channels uniformly.
            Scalar result = new Scalar(val0123, val0123, val0123, val0123);
            return result;
        }
        #endregion
        #endregion
        #endregion
        #region Persistence
        public static AttrList AttrList()
        {
            AttrList result;
            // With both pointers zero, the list has no attributes and no successor.
            result.attr = IntPtr.Zero;
            result.next = IntPtr.Zero;
            return result;
        }
        public static AttrList AttrList(IntPtr attr)
        {
            AttrList result;
            result.attr = attr;
            // next stays zero, so this entry ends the list.
            result.next = IntPtr.Zero;
            return result;
        }
        public static AttrList AttrList(IntPtr attr, IntPtr next)
        {
            AttrList result;
            result.attr = attr;
            result.next = next;
            return result;
        }
        #endregion
        #region Matrix
        #region Type Checking and Flag Getters
        #region Image Testers
        /// <summary>
        /// Determines whether the img is Image Header.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_IMAGE_HDR(NativeHandleObject img)
        {
            // The pointer is tested before it is dereferenced; && short-circuits, so a null handle
            // returns false without a read. The nSize field must equal the fixed header size.
            Boolean result = img.ToNativePointer() != null && ((IplImage*)img.ToNativePointer())->nSize == sizeof(IplImage);
            return result;
        }

        /// <summary>
        /// Determines whether the img is Image.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_IMAGE(NativeHandleObject img)
        {
            // Same check as IS_IMAGE_HDR, and it also requires allocated pixel data.
            Boolean result = img.ToNativePointer() != null && ((IplImage*)img.ToNativePointer())->nSize == sizeof(IplImage) && ((IplImage*)img.ToNativePointer())->imageData != null;
            return result;
        }
        #endregion
        #region Mat Getters
        /// <summary>
        /// Get Mat Depth
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static MatDepth MAT_DEPTH(MatFlag flags)
        {
            // The low three bits hold the depth, so every channel count yields the same depth.
            MatDepth result = (MatDepth)((Int32)flags & 7);
            return result;
        }

        /// <summary>
        /// Converts CV_8U... to CV_8UC1...
        /// </summary>
        /// <param name="depth"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static MatFlag MAKETYPE(MatDepth depth, Int32 cn)
        {
            // Depth takes bits 0 to 2 and (cn - 1) takes bits 3 to 8. For example, depth 5 with cn
            // 3 gives 5 + (2 << 3) = 21. cn must lie in 1..64; 0 or less, or above 64, spills
            // outside those nine bits.
            MatFlag result = (MatFlag)(((Int32)depth & 7) + ((cn - 1) << 3));
            return result;
        }

        /// <summary>
        /// (alt of MAKETYPE())
        /// Converts CV_8U... to CV_8UC1...
        /// </summary>
        /// <param name="depth"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE(MatDepth depth, Int32 cn)
        {
            // Same encoding as MAKETYPE; the two must stay identical.
            MatFlag result = (MatFlag)(((Int32)depth & 7) + ((cn - 1) << 3));
            return result;
        }

        /// <summary>
        /// Converts CV_8U... to CV_8UCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_8UC(Int32 n)
        {
            // Depth code 0 adds nothing, so only the channel bits are set. n must lie in 1..64.
            MatFlag result = (MatFlag)((n - 1) << 3);
            return result;
        }

        /// <summary>
        /// Converts CV_8S... to CV_8SCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_8SC(Int32 n)
        {
            // Same layout as MAKETYPE with the depth code fixed at 1. For example, n = 2 gives 8 +
            // 1 = 9.
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV8S);
            return result;
        }

        /// <summary>
        /// Converts CV_16U... to CV_16UCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_16UC(Int32 n)
        {
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV16U);
            return result;
        }

        /// <summary>
        /// Converts CV_16S... to CV_16SCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_16SC(Int32 n)
        {
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV16S);
            return result;
        }

        /// <summary>
        /// Converts CV_32S... to CV_32SCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_32SC(Int32 n)
        {
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV32S);
            return result;
        }

        /// <summary>
        /// Converts CV_32F... to CV_32FCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_32FC(Int32 n)
        {
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV32F);
            return result;
        }

        /// <summary>
        /// Converts CV_64F... to CV_64FCn
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static MatFlag MAKE_TYPE_64FC(Int32 n)
        {
            MatFlag result = (MatFlag) (((n - 1) << 3) + (Int32) MatDepth.CV64F);
            return result;
        }

        /// <summary>
        /// Get Channel Count of Mat Element
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static Int32 MAT_CN(MatFlag flags)
        {
            // 4088 masks bits 3 to 11. Decoding 21 gives ((21 & 4088) >> 3) + 1 = 2 + 1 = 3, the
            // inverse of MAKETYPE.
            Int32 result = ((((Int32) flags) & 4088) >> 3) + 1;
            return result;
        }

        /// <summary>
        /// Get Mat Element Type (depth and channel count)
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static MatFlag MAT_TYPE(MatFlag flags)
        {
            // 4095 keeps bits 0 to 11 (depth plus channels) and drops the continuity, submatrix and magic
            // bits above them.
            MatFlag result = flags & (MatFlag) 4095;
            return result;
        }
        #endregion
        #endregion
        #region ...Mat Type Checking...
        #region Mat Type
        /// <summary>
        /// Determines whether the mat is Image is Continuous.
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IS_MAT_CONT(MatFlag flags)
        {
            // Tests only the continuity bit, so the other type bits do not matter.
            Boolean result = (flags & MatFlag.IsCont) != 0;
            return result;
        }

        /// <summary>
        /// (alt of IS_MAT_CONT())
        /// Determines whether the img is Image is Continuous.
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IS_CONT_MAT(MatFlag flags)
        {
            // Same test as IS_MAT_CONT; the two must agree.
            Boolean result = (flags & MatFlag.IsCont) != 0;
            return result;
        }

        /// <summary>
        /// Determines whether the img is Temporary Image.
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IS_TEMP_MAT(MatFlag flags)
        {
            Boolean result = (flags & MatFlag.IsTemp) != 0;
            return result;
        }
        #endregion
        #region Mat Header
        /// <summary>
        /// Determines whether the mat is Matrix Header.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MAT_HDR(NativeHandleObject mat)
        {
            Boolean result =
                mat.ToNativePointer() != null 
                && (((CvMat*) mat.ToNativePointer())->type & -65536) == (Int32) MatMagicValFlag.CvMatMagicVal &&
                ((CvMat*) mat.ToNativePointer())->cols > 0 && ((CvMat*) mat.ToNativePointer())->rows > 0;

            return result;
        }

        /// <summary>
        /// Determines whether the mat is Matrix.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MAT(NativeHandleObject mat)
        {
            Boolean result =
                IS_MAT_HDR(mat) 
                && ((CvMat*) mat.ToNativePointer())->data.ptr != null;

            return result;
        }
        #endregion
        #region Mat Mask
        /// <summary>
        /// Determines whether the mat is Mask.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MASK_ARR(ManagedMat mat)
        {
            // 0xFFE clears bit 0 and keeps bits 1 to 11, so the result is true only for
            // single-channel types whose depth code is 0 or 1.
            Boolean result = (mat.ToCvMatPointer()->type & 0xFFE) == 0;
            return result;
        }
        #endregion
        #region Mat Basic Information
        #region Mat Depth, Channel, Type
        /// <summary>
        /// Determines whether mat1 and mat2 are the same type.
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean ARE_TYPES_EQ(ManagedMat mat1, ManagedMat mat2)
        {
            // XOR leaves a 1 wherever the flags differ; masking with 0xFFF compares only depth and
            // channel bits, so a continuity flag that differs is ignored.
            Boolean result = ((mat1.ToCvMatPointer()->type ^ mat2.ToCvMatPointer()->type) & 0xFFF) == 0;
            return result;
        }

        /// <summary>
        /// Determines whether mat1 and mat2 are the same channel count.
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean ARE_CNS_EQ(ManagedMat mat1, ManagedMat mat2)
        {
            // 4088 limits the comparison to the channel bits, so different depths still compare
            // equal.
            Boolean result = ((mat1.ToCvMatPointer()->type ^ mat2.ToCvMatPointer()->type) & 4088) == 0;
            return result;
        }

        /// <summary>
        /// Determines whether mat1 and mat2 are the same depth.
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean ARE_DEPTHS_EQ(ManagedMat mat1, ManagedMat mat2)
        {
            // Only the three depth bits are compared.
            Boolean result = ((mat1.ToCvMatPointer()->type ^ mat2.ToCvMatPointer()->type) & 7) == 0;
            return result;
        }
        #endregion
        #region Mat Size
        /// <summary>
        /// Determines whether mat1 and mat2 are the same Size.
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean ARE_SIZES_EQ(ManagedMat mat1, ManagedMat mat2)
        {
            Boolean result = mat1.ToCvMatPointer()->rows == mat2.ToCvMatPointer()->rows
                           && mat1.ToCvMatPointer()->cols == mat2.ToCvMatPointer()->cols;
            return result;
        }

        /// <summary>
        /// Tells if the matrix is a constant or not.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MAT_CONST(ManagedMat mat)
        {
            // OR of rows and cols equals 1 when both are 1, or when one is 1 and the other is 0.
            Boolean result = (mat.ToCvMatPointer()->rows | mat.ToCvMatPointer()->cols) == 1;
            return result;
        }
        #endregion
        #region Mat Pixel Size
        /// <summary>
        /// Size of Mat pixel item (in bytes)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Int32 ELEM_SIZE1(MatFlag type)
        {
            // The constant is a packed table with 4 bits per depth entry, indexed by the depth
            // bits (type & 7) times 4. Channel bits are masked off, so the result is per channel,
            // not per pixel.
            Int32 result = 0x28442211 >> (((Int32) type & 7) * 4) & 15; 
            return result;
        }
        /// <summary>
        /// Size of Mat pixel (in bytes)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Int32 ELEM_SIZE(MatFlag type)
        {
            // Channel count times the per-channel size of ELEM_SIZE1, giving bytes per whole
            // pixel. For example, three 4-byte channels give 3 * 4 = 12.
            Int32 result = MAT_CN(type) * ELEM_SIZE1(type);
            return result;
        }
        #endregion
        #region Mat Pixel
        /// <summary>
        /// Returns pointer to the matrix element (data + step * row + pix_size * col)
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="pix_size">result of ELEM_SIZE() / ELEM_SIZE1()</param>
        /// <returns></returns>
        public static unsafe IntPtr MAT_ELEM_PTR_FAST(ManagedMat mat, Int32 row, Int32 col, Int32 pix_size)
        {
            // step is the row stride in bytes, so no element size is applied to row. For example,
            // with step 40, row 2, pix_size 4 and col 3 the offset is 80 + 12 = 92 bytes. There
            // are no bounds checks; row and col must lie inside the matrix.
            IntPtr result = new IntPtr(mat.ToCvMatPointer()->data.ptr + mat.ToCvMatPointer()->step * row + pix_size * col);            
            return result;
        }

        /// <summary>
        /// Returns pointer to the matrix element (data + step * row + ELEM_SIZE(type) * col)
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static unsafe IntPtr MAT_ELEM_PTR(ManagedMat mat, Int32 row, Int32 col)
        {
            // The pixel size is taken from the matrix's own type flags, so it covers all channels
            // of one element.
            IntPtr result = new IntPtr(mat.ToCvMatPointer()->data.ptr + mat.ToCvMatPointer()->step * row + ELEM_SIZE((MatFlag) mat.ToCvMatPointer()->type) * col);
            return result;
        }
        #endregion
        #endregion
        #endregion
        #region Multidimensional Dense Array
        #region HDR/Type Checking
        /// <summary>
        /// Determines whether mat is MatND Header.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MATND_HDR(NativeHandleObject mat)
        {
            Boolean result = mat.ToNativePointer() != null
                             && (((CvMatND*)mat.ToNativePointer())->type & -65536) == (Int32) MatMagicValFlag.CvMatNDMagicVal;
            return result;
        }

        /// <summary>
        /// Determines whether mat is MatND.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_MATND(NativeHandleObject mat)
        {
            Boolean result = mat.ToNativePointer() != null
                             && (((CvMatND*)mat.ToNativePointer())->type & -65536) == (Int32) MatMagicValFlag.CvMatNDMagicVal
                             && ((CvMatND*)mat.ToNativePointer())->data.ptr != null;
            return result;
        }
        #endregion
        #endregion
        #region Dynamic/Sparse Array
        #region HDR/Type Checking
        /// <summary>
        /// Determines whether mat is Sparse Matrix Header.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SPARSE_MAT_HDR(NativeHandleObject mat)
        {
            Boolean result = mat.ToNativePointer() != null
                && (((CvSparseMat*)mat.ToNativePointer())->type & -65536) == (Int32) MatMagicValFlag.CvSparseMatMagicVal;
            return result;
        }

        /// <summary>
        /// Determines whether mat is Sparse Matrix.
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SPARSE_MAT(NativeHandleObject mat)
        {
            Boolean result = mat.ToNativePointer() != null
                && (((CvSparseMat*)mat.ToNativePointer())->type & -65536) == (Int32) MatMagicValFlag.CvSparseMatMagicVal;
            return result;
        }

        /// <summary>
        /// Value of sparse array node
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static unsafe IntPtr NODE_VAL(ManagedSparseMat mat, ManagedSparseNode node)
        {
            // valoffset is a byte offset inside the node, so the node pointer is cast to byte*
            // before it is added.
            IntPtr result = new IntPtr((byte*)node.ToCvSparseNodePointer() + mat.ToCvSparseMatPointer()->valoffset);
            return result;
        }

        /// <summary>
        /// Returns pointer to the sparse array node index field.
        /// </summary>
        /// <param name="mat"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static unsafe IntPtr NODE_IDX(ManagedSparseMat mat, ManagedSparseNode node)
        {          
            // Same byte arithmetic as NODE_VAL, using idxoffset.
            IntPtr result = new IntPtr((byte*)node.ToCvSparseNodePointer() + mat.ToCvSparseMatPointer()->idxoffset);
            return result;
        }
        #endregion
        #endregion
        #region Histogram
        #region Hist/Type Checking
        /// <summary>
        /// Determines whether hist is histgram.
        /// </summary>
        /// <param name="hist"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_HIST(NativeHandleObject hist)
        {
            CvHistogram* histPointer = (CvHistogram*) hist.ToNativePointer();
            // Requires the histogram magic in the upper 16 bits and a non-null bins pointer; null
            // is tested before any field is read.
            Boolean result = histPointer != null && (histPointer->type & -65536) == (Int32) HistMagicValFlag.CvHistMagicVal && histPointer->bins != null;
            return result;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_UNIFORM_HIST(ManagedHistogram hist)
        {
            // The flag is tested on the histogram header, which must be non-null.
            Boolean result = (hist.ToCvHistogramPointer()->type & (Int32) HistTypeFlag.Uniform) != 0;
            return result;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean HIST_HAS_RANGES(ManagedHistogram hist)
        {   
            Boolean result = (hist.ToCvHistogramPointer()->type & (Int32) HistTypeFlag.HasRanges) != 0;
            return result;
        }
        #endregion
        #endregion
        #region Dynamic Memory Storage
        #region Field Checking
        /// <summary>
        /// Determines whether storage is valid CvMemStorage-derived object.
        /// </summary>
        /// <param name="storage"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_STORAGE(NativeHandleObject storage)
        {
            // Only the upper 16 bits of the signature are compared, so storages whose lower bits
            // differ are still accepted.
            Boolean result = storage.ToNativePointer() != null && (((CvMemStorage*)storage.ToNativePointer())->signature & -65536) == (Int32) SeqSignature.SeqStorageSignatureType;
            return result;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SET_ELEM(NativeHandleObject ptr)
        {
            // Reads the first Int32 at the pointer with no null test, so the handle must point at
            // a live set element. A non-negative value counts as an occupied element.
            Boolean result = *(Int32*) ptr.ToNativePointer() >= 0;
            return result;
        }
        #endregion
        #region Sequence
        #region Structure Type Checking
        /// <summary>
        /// Determines whether seq is valid Sequence-derived object.
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ(NativeHandleObject seq)
        {
            // Sequences and sets carry different signatures in the upper 16 bits, so a set does
            // not pass IS_SEQ.
            Boolean result = seq.ToNativePointer() != null && (((CvSeq*)seq.ToNativePointer())->flags & -65536) == (Int32) SeqSignature.SeqTypeSignature;
            return result;
        }

        /// <summary>
        /// Determines whether seq is valid Set-derived object.
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SET(NativeHandleObject seq)
        {
            Boolean result = seq.ToNativePointer() != null && (((CvSeq*)seq.ToNativePointer())->flags & -65536) == (Int32) SeqSignature.SetTypeSignature;
            return result;
        }
        #endregion
        #region Sequence Type Checking
        /// <summary>
        /// Returns type of the sequence element
        /// <para>Use MAT_DEPTH to get depth of matrix element</para>
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public static unsafe SeqFlag SEQ_ELTYPE(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            // None of the SEQ_* flag readers test for null; the handle must wrap a valid CvSeq.
            SeqFlag result = (SeqFlag) (seqPointer->flags & (Int32) SeqFlag.ElemTypeMask);
            return result;
        }

        /// <summary>
        /// Returns kind of the sequence
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public static unsafe SeqFlag SEQ_KIND(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            SeqFlag result = (SeqFlag) (seqPointer->flags & (Int32) SeqFlag.KindMask);
            return result;
        }

        /// <summary>
        /// Checks whether the sequence is valid sequence header (sparse index)
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_INDEX(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            // True only for generic-kind sequences whose element type is the array-element code.
            Boolean result = ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.ArrayElem) &&
                             ((seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.Generic);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CURVE(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            Boolean result = (seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.KindCurve;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CLOSED(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            Boolean result = (seqPointer->flags & (Int32)SeqFlag.Closed) != 0;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CONVEX(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            Boolean result = (seqPointer->flags & (Int32)SeqFlag.Convex) != 0;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_HOLE(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            Boolean result = (seqPointer->flags & (Int32)SeqFlag.Hole) != 0;
            return result;
        }
        /// <summary>
        /// Checks whether the sequence is a simple point collection
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_SIMPLE(NativeHandleObject seq)
        {
            // OpenCV 4.6 has no simple flag (it is 0) and defines every sequence as simple.
            Boolean result = true;
            return result;
        }
        #region Sequence Point
        /// <summary>
        /// Checks whether the sequence is a point set
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_POINT_SET(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // Integer or float 2D points qualify (CV_32SC2 or CV_32FC2), as in OpenCV 4.6.
            Boolean result = ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.Point)
                             || ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) MatFlag.CV32FC2);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_POINT_SUBSET(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // Index sequences, or sequences of convexity defects, count as point subsets.
            Boolean result = (((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.ArrayElem)
                            && ((seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.Generic))
                             || ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.ConvexityDefect);
            return result;
        }
        #endregion
        #region Sequence Curve
        /// <summary>
        /// Check for the whether sequence is a sequence of points
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_POLYLINE(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // Needs curve kind and a CV_32SC2 or CV_32FC2 point element type; closure is not required.
            Boolean result = ((seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.KindCurve)
                && (((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.Point)
                    || ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) MatFlag.CV32FC2));
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_POLYGON(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            // Polyline conditions plus the closed flag.
            Boolean result = ((seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.KindCurve) &&
                             (((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) SeqFlag.Point) ||
                              ((seqPointer->flags & (Int32) SeqFlag.ElemTypeMask) == (Int32) MatFlag.CV32FC2)) &&
                             ((seqPointer->flags & (Int32) SeqFlag.Closed) != 0);
            return result;
        }

        /// <summary>
        /// Checks whether the sequence is a chain
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CHAIN(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // An element size of exactly 1 byte is what marks a chain here; the element type bits
            // are not checked.
            Boolean result = ((seqPointer->flags & (Int32) SeqFlag.KindMask) == (Int32) SeqFlag.KindCurve) &&
                             (seqPointer->elem_size == 1);
            return result;
        }

        /// <summary>
        /// Checks whether the sequence is a closed contour (polyline or chain)
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CONTOUR(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*) seq.ToNativePointer();
            // Closed is required for both branches; && binds tighter than ||, so the inner
            // expression is polyline-or-chain.
            Boolean result = ((seqPointer->flags & (Int32)SeqFlag.Closed) != 0) 
                             && (((seqPointer->flags & (Int32)SeqFlag.KindMask) == (Int32)SeqFlag.KindCurve) && (((seqPointer->flags & (Int32)SeqFlag.ElemTypeMask) == (Int32)SeqFlag.Point) || ((seqPointer->flags & (Int32)SeqFlag.ElemTypeMask) == (Int32)MatFlag.CV32FC2))
                                || ((seqPointer->flags & (Int32)SeqFlag.KindMask) == (Int32)SeqFlag.KindCurve) && (seqPointer->elem_size == 1));
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_CHAIN_CONTOUR(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // Chain test plus the closed flag.
            Boolean result = ((seqPointer->flags & (Int32)SeqFlag.KindMask) == (Int32)SeqFlag.KindCurve)
                && (seqPointer->elem_size == 1)
                && ((seqPointer->flags & (Int32)SeqFlag.Closed) != 0);
            return result;
        }

        #region Sequence Polygon Tree
        /// <summary>
        /// Checks whether the sequence is a valid polygon tree
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SEQ_POLYGON_TREE(NativeHandleObject seq)
        {
            CvSeq* seqPointer = (CvSeq*)seq.ToNativePointer();
            // Requires both the generic element type and tree kind.
            Boolean result = ((seqPointer->flags & (Int32)SeqFlag.ElemTypeMask) == (Int32)SeqFlag.Generic)
                && ((seqPointer->flags & (Int32)SeqFlag.KindMask) == (Int32)SeqFlag.KindTree);
            return result;
        }
        #endregion
        #endregion
        #endregion
        #region Graph
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_GRAPH(NativeHandleObject seq)
        {
            // Graphs share the set signature in the upper 16 bits, so the kind bits are what set a
            // graph apart from a plain set or a 2D subdivision.
            Boolean result = seq.ToNativePointer() != null
                && (((CvSeq*)seq.ToNativePointer())->flags & -65536) == (Int32) SeqSignature.SetTypeSignature
                && (((CvSeq*)seq.ToNativePointer())->flags & (Int32) SeqFlag.KindMask) == (Int32) GraphType.CvGraphType;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_GRAPH_ORIENTED(ManagedGraph seq)
        {
            // Reads the graph header flags directly; the graph must be non-null and valid.
            Boolean result = (seq.ToCvGraphPointer()->flags & (Int32)GraphFlag.Oriented) != 0;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe Boolean IS_SUBDIV2D(NativeHandleObject seq)
        {
            Boolean result = seq.ToNativePointer() != null
                && (((CvSeq*)seq.ToNativePointer())->flags & -65536) == (Int32) SeqSignature.SetTypeSignature
                && (((CvSeq*)seq.ToNativePointer())->flags & (Int32) SeqFlag.KindMask) == (Int32) Subdiv2DKind.Subdiv2DType;
            return result;
        }       
        #endregion
        #endregion
        #region Sequence Elements
        #region SEQ_ELEMENT
        /// <summary>
        /// returns pointer to the element by its index
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static unsafe IntPtr SEQ_ELEM(ManagedSeq seq, Int32 index)
        {
            // Index handling, including negative indices and out-of-range results, is left to
            // cvGetSeqElem.
            IntPtr result = new IntPtr(NativeMethods.cvGetSeqElem(seq.ToCvSeqPointer(), index));
            return result;
        }

        /// <summary>
        /// returns pointer to the element by its index
        /// <para>This function allows to get pointer to an arbitrary sequence element</para>
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static unsafe IntPtr GET_SEQ_ELEM(ManagedSeq seq, Int32 index)
        {
            // Same call as SEQ_ELEM; both must stay in step.
            IntPtr result = new IntPtr(NativeMethods.cvGetSeqElem(seq.ToCvSeqPointer(), index));
            return result;
        }
        #endregion
        #region NEXT_SEQ_ELEM
        /// <summary>
        /// moves iterator to the next sequence element
        /// </summary>
        /// <param name="elem_size"></param>
        /// <param name="reader"></param>
        public static unsafe void NEXT_SEQ_ELEM(Int32 elem_size, ManagedSeqReader reader)
        {
            // Steps by raw bytes within the current block; elem_size must be the sequence's
            // element size, or ptr lands mid-element.
            CvSeqReader* readerPointer = reader.ToCvSeqReaderPointer();
            readerPointer->ptr += elem_size;
            // Reaching block_max means the step left the current block, so the reader is moved to
            // the next block before ptr is used again. The increment must come first because the
            // bound is tested on the new position.
            if (readerPointer->ptr >= readerPointer->block_max)
            {
                // Direction 1 moves the reader forward one block.
                NativeMethods.cvChangeSeqBlock(readerPointer, 1);
            }
        }

        /// <summary>
        /// moves iterator to the previous sequence element
        /// </summary>
        /// <param name="elem_size"></param>
        /// <param name="reader"></param>
        public static unsafe void PREV_SEQ_ELEM(Int32 elem_size, ManagedSeqReader reader)
        {
            CvSeqReader* readerPointer = reader.ToCvSeqReaderPointer();
            // Mirror of NEXT_SEQ_ELEM: block_min is inclusive, so only a position strictly below
            // it switches to the previous block.
            readerPointer->ptr -= elem_size;
            if (readerPointer->ptr < readerPointer->block_min)
            {
                // Direction -1 moves the reader back one block.
                NativeMethods.cvChangeSeqBlock(readerPointer, -1);
            }
        }
        #endregion
        #region NEXT_GRAPH_EDGE
        /// <summary>
        /// Returns the next edge for the same vertex
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="vertex"></param>
        public static unsafe ManagedGraphEdge NEXT_GRAPH_EDGE(ManagedGraphEdge edge, ManagedGraphVtx vertex)
        {
            CvGraphEdge* edgePointer = edge.ToCvGraphEdgePointer();
            CvGraphVtx* vertexPointer = vertex.ToCvGraphVtxPointer();
            return new ManagedGraphEdge((CvGraphEdge*)(edgePointer->vtx1 == (IntPtr)vertexPointer ? edgePointer->next1 : edgePointer->next0));
        }
        #endregion
        #endregion
        #region File Storage
        /// <summary>
        /// Returns the type of the file node
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static FileNodeFlag NODE_TYPE(FileNodeFlag flags)
        {
            // Masking drops the extra node flags and leaves only the basic type.
            FileNodeFlag result = flags & FileNodeFlag.TypeMask;
            return result;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
