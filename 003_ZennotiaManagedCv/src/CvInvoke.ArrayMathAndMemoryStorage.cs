/*
 * Exposes OpenCV's C-level array arithmetic, math, sorting, linear algebra, statistics, spectral
 * transforms and memory-storage functions as static methods that take native handles as IntPtr.
 * Each pointer-taking wrapper converts its IntPtr arguments to raw pointers inside an unsafe block
 * and makes one native call, so no size, type or null checks happen on the managed side. Shorter
 * overloads fill the omitted native arguments with IntPtr.Zero or fixed numbers, and several names
 * are aliases over the same call (GEMM and MatMulAddEx, Transpose and T, Flip and Mirror, Invert
 * and Inv, DFT and FFT). No managed state is shared; the native memory storage is the shared state
 * instead: it is created first, then sequences and raw blocks are carved from it, and it is
 * cleared or released last.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    public static partial class CvInvoke
    {
        #region Element-wise arithmetic

        #region int cvDiv

        /// <summary>
        /// cvDiv writes scale * src1 / src2 element by element into dst; for example scale 2 with
        /// elements 6 and 3 gives 4. OpenCV writes 0 where the src2 element is 0.
        /// </summary>
        public static void Div(IntPtr src1, IntPtr src2, IntPtr dst, double scale)
        {
            unsafe
            {
                NativeMethods.cvDiv(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), scale);
            }
        }
        #endregion

        #region int cvScaleAdd

        /// <summary>
        /// cvScaleAdd takes a CvScalar rather than a double, so the factor is wrapped with
        /// cvRealScalar first, which sets only the first component and zeroes the rest. dst = src1
        /// * factor + src2; src1 element 3, real_scalar 2 and src2 element 1 give 7.
        /// </summary>
        public static void AXPY(IntPtr src1, double real_scalar, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                CvScalar scalar = NativeMethods.cvRealScalar(real_scalar);
                NativeMethods.cvScaleAdd(src1.ToPointer(), scalar, src2.ToPointer(), dst.ToPointer());
            }
        }

        #endregion

        #region int cvAddWeighted

        /// <summary>
        /// dst = src1 * alpha + src2 * beta + gamma per element; 100 * 0.5 + 200 * 0.5 + 10 gives
        /// 160. Integer results are saturated to the range of dst's element type.
        /// </summary>
        public static void AddWeighted(IntPtr src1, double alpha, IntPtr src2, double beta, double gamma, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvAddWeighted(src1.ToPointer(), alpha, src2.ToPointer(), beta, gamma, dst.ToPointer());
            }
        }
        #endregion

        #region double cvDotProduct

        /// <summary>
        /// Treats both arrays as flat vectors of the same size and type and sums the products of
        /// matching elements; [1,2,3] and [4,5,6] give 32.
        /// </summary>
        public static double DotProduct(IntPtr src1, IntPtr src2)
        {
            unsafe
            {
                return NativeMethods.cvDotProduct(src1.ToPointer(), src2.ToPointer());
            }
        }
        #endregion

        #region int cvAnd

        /// <summary>
        /// IntPtr.Zero goes in as the mask, so every element of dst receives the bitwise AND; 12
        /// AND 10 gives 8.
        /// </summary>
        public static void And(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvAnd(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only elements where mask is nonzero are written; the rest of dst keeps what it held, so
        /// dst should be filled before a masked call.
        /// </summary>
        public static void And(IntPtr src1, IntPtr src2, IntPtr dst, IntPtr mask)
        {
            unsafe
            {
                NativeMethods.cvAnd(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), mask.ToPointer());
            }
        }
        #endregion

        #region int cvOr

        /// <summary>
        /// No mask, so every element is written; 12 OR 10 gives 14.
        /// </summary>
        public static void Or(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvOr(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Masked like the four-argument And: unmasked elements of dst are left unchanged.
        /// </summary>
        public static void Or(IntPtr src1, IntPtr src2, IntPtr dst, IntPtr mask)
        {
            unsafe
            {
                NativeMethods.cvOr(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), mask.ToPointer());
            }
        }
        #endregion

        #region int cvXor

        /// <summary>
        /// No mask, so every element is written; 12 XOR 10 gives 6.
        /// </summary>
        public static void Xor(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvXor(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (void*)IntPtr.Zero);
            }
        }


        /// <summary>
        /// Masked like the four-argument And: unmasked elements of dst are left unchanged.
        /// </summary>
        public static void Xor(IntPtr src1, IntPtr src2, IntPtr dst, IntPtr mask)
        {
            unsafe
            {
                NativeMethods.cvXor(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), mask.ToPointer());
            }
        }
        #endregion

        #region int cvNot

        /// <summary>
        /// Inverts every bit; for 8-bit unsigned data 0 becomes 255 and 200 becomes 55.
        /// </summary>
        public static void Not(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvNot(src.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvInRange

        /// <summary>
        /// lower and upper are arrays matching src, giving a bound per element; dst gets 255 where
        /// lower &lt;= src &lt; upper and 0 elsewhere, so with bounds 10 and 20 the value 10 passes
        /// and 20 does not.
        /// </summary>
        public static void InRange(IntPtr src, IntPtr lower, IntPtr upper, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvInRange(src.ToPointer(), lower.ToPointer(), upper.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvCmp

        /// <summary>
        /// The enum is cast to the native int code; dst becomes a mask with 255 where the
        /// comparison holds and 0 where it does not.
        /// </summary>
        public static void Cmp(IntPtr src1, IntPtr src2, IntPtr dst, ArrCmpOption cmp_op)
        {
            unsafe
            {
                NativeMethods.cvCmp(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (int)cmp_op);
            }
        }
        #endregion

        #region int cvCmpS

        /// <summary>
        /// Compares every element against the single value; with a greater-than option and value 5,
        /// elements 3 and 8 give 0 and 255.
        /// </summary>
        public static void CmpS(IntPtr src, double value, IntPtr dst, ArrCmpOption cmp_op)
        {
            unsafe
            {
                NativeMethods.cvCmpS(src.ToPointer(), value, dst.ToPointer(), (int)cmp_op);
            }
        }
        #endregion

        #region int cvMin

        /// <summary>
        /// Keeps the smaller of each pair of matching elements.
        /// </summary>
        public static void Min(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvMin(src1.ToPointer(), src2.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvMax

        /// <summary>
        /// Keeps the larger of each pair of matching elements.
        /// </summary>
        public static void Max(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvMax(src1.ToPointer(), src2.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvMinS

        /// <summary>
        /// Clamps from above: with value 100, element 150 becomes 100 and 40 stays 40.
        /// </summary>
        public static void MinS(IntPtr src, double value, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvMinS(src.ToPointer(), value, dst.ToPointer());
            }
        }
        #endregion

        #region int cvMaxS

        /// <summary>
        /// Clamps from below: with value 100, element 40 becomes 100 and 150 stays 150.
        /// </summary>
        public static void MaxS(IntPtr src, double value, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvMaxS(src.ToPointer(), value, dst.ToPointer());
            }
        }
        #endregion

        #region int cvAbsDiff

        /// <summary>
        /// dst = |src1 - src2| per element; 3 and 8 give 5.
        /// </summary>
        public static void AbsDiff(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvAbsDiff(src1.ToPointer(), src2.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvAbsDiffS

        /// <summary>
        /// Absolute value is obtained by taking the absolute difference against a scalar of all
        /// zeros, so -3 becomes 3. cvAbsDiffS takes dst before the scalar, unlike most calls here.
        /// </summary>
        public static void Abs(IntPtr src, IntPtr dst) {
            unsafe
            {
                CvScalar s = NativeMethods.cvScalarAll(0);
                NativeMethods.cvAbsDiffS(src.ToPointer(), dst.ToPointer(), s);
            }
        }
        #endregion

        #endregion


        #region Intensity transformation functions

        #region int cvCartToPolar

        /// <summary>
        /// IntPtr.Zero for the angle array makes the native call compute only magnitudes, and 0 for
        /// the degrees flag keeps angles in radians; x 3 and y 4 give magnitude 5.
        /// </summary>
        public static void CartToPolar(IntPtr x, IntPtr y, IntPtr magnitude)
        {
            unsafe
            {
                NativeMethods.cvCartToPolar(x.ToPointer(), y.ToPointer(), magnitude.ToPointer(), (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// Angles are written in radians because the flag stays 0.
        /// </summary>
        public static void CartToPolar(IntPtr x, IntPtr y, IntPtr magnitude, IntPtr angle)
        {
            unsafe
            {
                NativeMethods.cvCartToPolar(x.ToPointer(), y.ToPointer(), magnitude.ToPointer(), angle.ToPointer(), 0);
            }
        }

        /// <summary>
        /// The bool is turned into 1 or 0 for the native int flag; with degrees requested, x 0 and
        /// y 1 give angle 90.
        /// </summary>
        public static void CartToPolar(IntPtr x, IntPtr y, IntPtr magnitude, IntPtr angle, [MarshalAs(UnmanagedType.U1)]bool angle_in_degrees)
        {
            unsafe
            {
                int _angle_in_degrees = angle_in_degrees ? 1 : 0;
                NativeMethods.cvCartToPolar(x.ToPointer(), y.ToPointer(), magnitude.ToPointer(), angle.ToPointer(), _angle_in_degrees);
            }
        }
        #endregion

        #region int cvPolarToCart

        /// <summary>
        /// angle is read as radians because the flag is 0; x or y may be IntPtr.Zero to skip that
        /// output.
        /// </summary>
        public static void PolarToCart(IntPtr magnitude, IntPtr angle, IntPtr x, IntPtr y)
        {
            unsafe
            {
                NativeMethods.cvPolarToCart(magnitude.ToPointer(), angle.ToPointer(), x.ToPointer(), y.ToPointer(), 0);
            }
        }

        /// <summary>
        /// With degrees requested, magnitude 2 and angle 90 give x of about 0 and y of 2.
        /// </summary>
        public static void PolarToCart(IntPtr magnitude, IntPtr angle, IntPtr x, IntPtr y, [MarshalAs(UnmanagedType.U1)]bool angle_in_degrees)
        {
            unsafe
            {
                int _angle_in_degrees = angle_in_degrees ? 1 : 0;
                NativeMethods.cvPolarToCart(magnitude.ToPointer(), angle.ToPointer(), x.ToPointer(), y.ToPointer(), _angle_in_degrees);
            }
        }
        #endregion

        #region int cvPow

        /// <summary>
        /// Raises every element to power; power 0.5 gives square roots and 2 gives squares.
        /// </summary>
        public static void Pow(IntPtr src, IntPtr dst, double power)
        {
            unsafe
            {
                NativeMethods.cvPow(src.ToPointer(), dst.ToPointer(), power);
            }
        }
        #endregion

        #region int cvExp

        /// <summary>
        /// Writes e raised to each element into dst.
        /// </summary>
        public static void Exp(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvExp(src.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region int cvLog

        /// <summary>
        /// Writes the natural logarithm of each element into dst.
        /// </summary>
        public static void Log(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvLog(src.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region float cvFastArctan

        /// <summary>
        /// Takes y before x and returns the vector's angle in degrees, from 0 up to 360; (x 1, y 1)
        /// gives about 45.
        /// </summary>
        public static float FastArctan(float y, float x)
        {
            return NativeMethods.cvFastArctan(y, x);
        }
        #endregion

        #region float cvCbrt

        /// <summary>
        /// Returns an approximate cube root; 27 gives about 3.
        /// </summary>
        public static float Cbrt(float value)
        {
            return NativeMethods.cvCbrt(value);
        }
        #endregion

        #region int cvCheckArr

        /// <summary>
        /// Returns nonzero when every element passes the check. Both bounds are 0 because they are
        /// read only when flags ask for a range check.
        /// </summary>
        public static int CheckArr(IntPtr arr)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), 0, 0, 0);
            }
        }

        /// <summary>
        /// Bounds stay 0, so a range check requested through flags uses 0 for both ends.
        /// </summary>
        public static int CheckArr(IntPtr arr, CheckArrFlag flags) {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, 0, 0);
            }
        }

        /// <summary>
        /// max_val is passed as 0, so a range check made here uses 0 as its upper bound.
        /// </summary>
        public static int CheckArr(IntPtr arr, CheckArrFlag flags, double min_val) {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, min_val, 0);
            }
        }

        /// <summary>
        /// A range check accepts elements with min_val &lt;= value &lt; max_val.
        /// </summary>
        public static int CheckArr(IntPtr arr, CheckArrFlag flags, double min_val, double max_val)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, min_val, max_val);
            }
        }

        /// <summary>
        /// CheckArray makes the same native call with the same fixed arguments as CheckArr,
        /// overload for overload.
        /// </summary>
        public static int CheckArray(IntPtr arr)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), 0, 0, 0);
            }
        }

        public static int CheckArray(IntPtr arr, CheckArrFlag flags)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, 0, 0);
            }
        }

        public static int CheckArray(IntPtr arr, CheckArrFlag flags, double min_val)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, min_val, 0);
            }
        }

        public static int CheckArray(IntPtr arr, CheckArrFlag flags, double min_val, double max_val)
        {
            unsafe
            {
                return NativeMethods.cvCheckArr(arr.ToPointer(), (int)flags, min_val, max_val);
            }
        }
        #endregion

        #endregion


        #region Sorting and searching functions

        #region cvRandShuffle

        /// <summary>
        /// rng is reinterpreted as a pointer to the 64-bit generator state, which the native call
        /// advances, so reusing one state variable gives a different order each call. iter_factor
        /// 1.0 makes the number of swaps about equal to the element count, 10 swaps for 10
        /// elements.
        /// </summary>
        public static void RandShuffle(IntPtr mat, IntPtr rng)
        {
            unsafe
            {
                NativeMethods.cvRandShuffle(mat.ToPointer(), (ulong*)rng.ToPointer(), 1.0);
            }
        }

        /// <summary>
        /// A larger iter_factor performs more random swaps, for example 20 swaps for 10 elements at
        /// 2.0.
        /// </summary>
        public static void RandShuffle(IntPtr mat, IntPtr rng, double iter_factor)
        {
            unsafe
            {
                NativeMethods.cvRandShuffle(mat.ToPointer(), (ulong*)rng.ToPointer(), iter_factor);
            }
        }
        #endregion

        #region cvSort

        public static void Sort(IntPtr src)
        {
            unsafe
            {
                // With dst and idxmat both null, as cvSort's defaults, OpenCV writes nothing: src is
                // const and is never sorted in place.
                NativeMethods.cvSort(src.ToPointer(), (void*)IntPtr.Zero, (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// dst receives a sorted copy of src; no index array is produced and the flags are 0, as in
        /// the one-argument overload.
        /// </summary>
        public static void Sort(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvSort(src.ToPointer(), dst.ToPointer(), (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// idxmat receives, for each output position, the index of the source element placed there;
        /// sorting [30,10,20] ascending gives dst [10,20,30] and idxmat [1,2,0].
        /// </summary>
        public static void Sort(IntPtr src, IntPtr dst, IntPtr idxmat)
        {
            unsafe
            {
                NativeMethods.cvSort(src.ToPointer(), dst.ToPointer(), idxmat.ToPointer(), 0);
            }
        }

        /// <summary>
        /// The flags choose row-wise or column-wise sorting and the sort direction.
        /// </summary>
        public static void Sort(IntPtr src, IntPtr dst, IntPtr idxmat, SortFlag flags)
        {
            unsafe
            {
                NativeMethods.cvSort(src.ToPointer(), dst.ToPointer(), idxmat.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvSolveCubic

        /// <summary>
        /// coeffs holds the cubic's coefficients and roots receives the real roots; the return
        /// value is the number of roots found. Coefficients [1,-6,11,-6] give roots 1, 2 and 3 and
        /// a return of 3.
        /// </summary>
        public static int SolveCubic(IntPtr coeffs, IntPtr roots)
        {
            unsafe
            {
                return NativeMethods.cvSolveCubic((CvMat*)coeffs.ToPointer(), (CvMat*)roots.ToPointer());
            }
        }
        #endregion

        #region cvSolvePoly

        /// <summary>
        /// roots2 receives complex roots, one per degree; a polynomial with n+1 coefficients gives
        /// n roots. The iteration limit 20 and the value 100 for fig are fixed here.
        /// </summary>
        public static void SolvePoly(IntPtr coeffs, IntPtr roots2)
        {
            unsafe
            {
                NativeMethods.cvSolvePoly((CvMat*)coeffs.ToPointer(), (CvMat*)roots2.ToPointer(), 20, 100);
            }
        }

        /// <summary>
        /// Only the iteration limit is chosen; fig stays 100.
        /// </summary>
        public static void SolvePoly(IntPtr coeffs, IntPtr roots2, int maxiter)
        {
            unsafe
            {
                NativeMethods.cvSolvePoly((CvMat*)coeffs.ToPointer(), (CvMat*)roots2.ToPointer(), maxiter, 100);
            }
        }

        /// <summary>
        /// Passes both the iteration limit and fig through unchanged.
        /// </summary>
        public static void SolvePoly(IntPtr coeffs, IntPtr roots2, int maxiter, int fig)
        {
            unsafe
            {
                NativeMethods.cvSolvePoly((CvMat*)coeffs.ToPointer(), (CvMat*)roots2.ToPointer(), maxiter, fig);
            }
        }
        #endregion


        #endregion

        #region Matrix operations

        #region cvCrossProduct

        /// <summary>
        /// Works on 3-element vectors; (1,0,0) and (0,1,0) give (0,0,1).
        /// </summary>
        public static void CrossProduct(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvCrossProduct(src1.ToPointer(), src2.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region cvGEMM

        /// <summary>
        /// dst = alpha * src1 * src2 + beta * src3 with no transpose bit set; a 2x3 times a 3x4
        /// gives a 2x4, so src3 and dst must be 2x4.
        /// </summary>
        public static void GEMM(IntPtr src1, IntPtr src2, double alpha, IntPtr src3, double beta, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), alpha, src3.ToPointer(), beta, dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// Bits in tABC transpose src1, src2 or src3 before multiplying, so the shape rules apply
        /// to the transposed operands.
        /// </summary>
        public static void GEMM(IntPtr src1, IntPtr src2, double alpha, IntPtr src3, double beta, IntPtr dst, GEMMOpFlag tABC)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), alpha, src3.ToPointer(), beta, dst.ToPointer(), (int)tABC);
            }
        }
        #endregion

        #region cvMatMulAdd

        /// <summary>
        /// Identical to GEMM, with the same fixed flag of 0.
        /// </summary>
        public static void MatMulAddEx(IntPtr src1, IntPtr src2, double alpha, IntPtr src3, double beta, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), alpha, src3.ToPointer(), beta, dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// Identical to the flagged GEMM overload.
        /// </summary>
        public static void MatMulAddEx(IntPtr src1, IntPtr src2, double alpha, IntPtr src3, double beta, IntPtr dst, GEMMOpFlag tABC)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), alpha, src3.ToPointer(), beta, dst.ToPointer(), (int)tABC);
            }
        }
        #endregion

        #region cvMatMulAdd

        /// <summary>
        /// Both weights are 1.0, so dst = src1 * src2 + src3.
        /// </summary>
        public static void MatMulAdd(IntPtr src1, IntPtr src2, IntPtr src3, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), 1.0, src3.ToPointer(), 1.0, dst.ToPointer(), 0);
            }
        }
        #endregion

        #region cvMatMul

        /// <summary>
        /// src3 is IntPtr.Zero, so nothing is added even with beta 1.0 and dst is the plain product
        /// src1 * src2.
        /// </summary>
        public static void MatMul(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvGEMM(src1.ToPointer(), src2.ToPointer(), 1.0, IntPtr.Zero.ToPointer(), 1.0, dst.ToPointer(), 0);
            }
        }
        #endregion

        #region cvTransform

        /// <summary>
        /// Treats each element's channels as a vector and multiplies it by transmat; IntPtr.Zero
        /// for shiftvec adds no offset. The 2-channel point (1,2) with transmat [[0,-1],[1,0]]
        /// becomes (-2,1).
        /// </summary>
        public static void Transform(IntPtr src, IntPtr dst, IntPtr transmat)
        {
            unsafe
            {
                NativeMethods.cvTransform(src.ToPointer(), dst.ToPointer(), (CvMat*)transmat.ToPointer(), (CvMat*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// shiftvec is added to each transformed vector, so the same point with shift (5,5) becomes
        /// (3,6).
        /// </summary>
        public static void Transform(IntPtr src, IntPtr dst, IntPtr transmat, IntPtr shiftvec)
        {
            unsafe
            {
                NativeMethods.cvTransform(src.ToPointer(), dst.ToPointer(), (CvMat*)transmat.ToPointer(), (CvMat*)shiftvec.ToPointer());
            }
        }
        #endregion

        #region cvMatMulAddS

        /// <summary>
        /// MatMulAddS makes the same cvTransform calls as the two Transform overloads.
        /// </summary>
        public static void MatMulAddS(IntPtr src, IntPtr dst, IntPtr transmat)
        {
            unsafe
            {
                NativeMethods.cvTransform(src.ToPointer(), dst.ToPointer(), (CvMat*)transmat.ToPointer(), (CvMat*)IntPtr.Zero);
            }
        }

        public static void MatMulAddS(IntPtr src, IntPtr dst, IntPtr transmat, IntPtr shiftvec)
        {
            unsafe
            {
                NativeMethods.cvTransform(src.ToPointer(), dst.ToPointer(), (CvMat*)transmat.ToPointer(), (CvMat*)shiftvec.ToPointer());
            }
        }
        #endregion

        #region cvPerspectiveTransform

        /// <summary>
        /// Each point is extended with a 1, multiplied by mat and divided by its last coordinate: a
        /// 3x3 mat turns (x,y) into (x'/w, y'/w), a 4x4 mat does the same for 3D points.
        /// </summary>
        public static void PerspectiveTransform(IntPtr src, IntPtr dst, IntPtr mat) {
            unsafe
            {
                NativeMethods.cvPerspectiveTransform(src.ToPointer(), dst.ToPointer(), (CvMat*)mat.ToPointer());
            }
        }
        #endregion

        #region cvMulTransposed

        /// <summary>
        /// order selects src * transpose(src) or transpose(src) * src, so a 2x3 src gives a 2x2 or
        /// 3x3 dst. IntPtr.Zero for delta subtracts nothing and the scale is 1.0.
        /// </summary>
        public static void MulTransposed(IntPtr src, IntPtr dst, MulTransOrder order)
        {
            unsafe
            {
                NativeMethods.cvMulTransposed(src.ToPointer(), dst.ToPointer(), (int)order, (void*)IntPtr.Zero, 1.0);
            }
        }

        /// <summary>
        /// delta is subtracted from src before the product.
        /// </summary>
        public static void MulTransposed(IntPtr src, IntPtr dst, MulTransOrder order, IntPtr delta)
        {
            unsafe
            {
                NativeMethods.cvMulTransposed(src.ToPointer(), dst.ToPointer(), (int)order, delta.ToPointer(), 1.0);
            }
        }

        /// <summary>
        /// The product of the delta-shifted src is also multiplied by scale.
        /// </summary>
        public static void MulTransposed(IntPtr src, IntPtr dst, MulTransOrder order, IntPtr delta, double scale)
        {
            unsafe
            {
                NativeMethods.cvMulTransposed(src.ToPointer(), dst.ToPointer(), (int)order, delta.ToPointer(), scale);
            }
        }
        #endregion

        #region cvTranspose

        /// <summary>
        /// dst receives src with rows and columns swapped, so a 2x3 src needs a 3x2 dst.
        /// </summary>
        public static void Transpose(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvTranspose(src.ToPointer(), dst.ToPointer());
            }
        }

        /// <summary>
        /// T is the same call as Transpose.
        /// </summary>
        public static void T(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvTranspose(src.ToPointer(), dst.ToPointer());
            }
        }
        #endregion

        #region cvCompleteSymm

        /// <summary>
        /// Copies one triangle of the square matrix over the other in place so it becomes
        /// symmetric; 0 picks the default direction.
        /// </summary>
        public static void CompleteSymm(IntPtr matrix) {
            unsafe
            {
                NativeMethods.cvCompleteSymm((CvMat*)matrix.ToPointer(), 0);
            }
        }

        /// <summary>
        /// LtoR picks which triangle is the source of the copy.
        /// </summary>
        public static void CompleteSymm(IntPtr matrix, CompleteSymmOp LtoR) {
            unsafe
            {
                NativeMethods.cvCompleteSymm((CvMat*)matrix.ToPointer(), (int)LtoR);
            }
        }
        #endregion

        #region cvFlip

        /// <summary>
        /// With IntPtr.Zero as dst OpenCV flips src in place; mode 0 is used, as in the
        /// two-argument overload.
        /// </summary>
        public static void Flip(IntPtr src)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), (void*)IntPtr.Zero, 0);
            }
        }

        public static void Flip(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// flip_mode selects the axis, passed as its int code.
        /// </summary>
        public static void Flip(IntPtr src, IntPtr dst, FlipMode flip_mode)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), dst.ToPointer(), (int)flip_mode);
            }
        }

        /// <summary>
        /// Mirror is the same call as Flip(src), flipping in place with mode 0.
        /// </summary>
        public static void Mirror(IntPtr src)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// Same call as Flip(src, dst).
        /// </summary>
        public static void Mirror(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// Same call as Flip(src, dst, flip_mode).
        /// </summary>
        public static void Mirror(IntPtr src, IntPtr dst, FlipMode flip_mode)
        {
            unsafe
            {
                NativeMethods.cvFlip(src.ToPointer(), dst.ToPointer(), (int)flip_mode);
            }
        }
        #endregion

        #region cvSVD

        /// <summary>
        /// W receives the singular values of A; IntPtr.Zero for U and V skips computing those
        /// matrices, and flags are 0.
        /// </summary>
        public static void SVD(IntPtr A, IntPtr W)
        {
            unsafe
            {
                NativeMethods.cvSVD(A.ToPointer(), W.ToPointer(), (void*)IntPtr.Zero, (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// U is also filled; V is still skipped.
        /// </summary>
        public static void SVD(IntPtr A, IntPtr W, IntPtr U)
        {
            unsafe
            {
                NativeMethods.cvSVD(A.ToPointer(), W.ToPointer(), U.ToPointer(), (void*)IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// Fills W, U and V, so A can be rebuilt as U * W * transpose(V).
        /// </summary>
        public static void SVD(IntPtr A, IntPtr W, IntPtr U, IntPtr V)
        {
            unsafe
            {
                NativeMethods.cvSVD(A.ToPointer(), W.ToPointer(), U.ToPointer(), V.ToPointer(), 0);
            }
        }

        /// <summary>
        /// flags can ask for U or V to be stored transposed, or for A to be overwritten during the
        /// computation.
        /// </summary>
        public static void SVD(IntPtr A, IntPtr W, IntPtr U, IntPtr V, SVDFlag flags)
        {
            unsafe
            {
                NativeMethods.cvSVD(A.ToPointer(), W.ToPointer(), U.ToPointer(), V.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvSVBkSb

        //Singular value back substitution procedure
        public static void SVBkSb(IntPtr W, IntPtr U, IntPtr V, IntPtr B, IntPtr X, SVDFlag flags)
        {
            unsafe
            {
                // W, U and V are expected as SVD produced them, and flags must describe how U and
                // V were stored there so they are read the same way; X receives the solution of A
                // * X = B.
                NativeMethods.cvSVBkSb(W.ToPointer(), U.ToPointer(), V.ToPointer(), B.ToPointer(), X.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvInvert

        /// <summary>
        /// Returns 0 when the matrix is found singular, in which case dst should not be trusted;
        /// method value 0 is passed.
        /// </summary>
        public static double Invert(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                return NativeMethods.cvInvert(src.ToPointer(), dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// The meaning of the nonzero return depends on the method; for the SVD-based methods it is
        /// the inverse condition number.
        /// </summary>
        public static double Invert(IntPtr src, IntPtr dst, MatrixMethod method)
        {
            unsafe
            {
                return NativeMethods.cvInvert(src.ToPointer(), dst.ToPointer(), (int)method);
            }
        }

        /// <summary>
        /// Inv is the same call as Invert.
        /// </summary>
        public static double Inv(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                return NativeMethods.cvInvert(src.ToPointer(), dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// Same call as the three-argument Invert.
        /// </summary>
        public static double Inv(IntPtr src, IntPtr dst, MatrixMethod method)
        {
            unsafe
            {
                return NativeMethods.cvInvert(src.ToPointer(), dst.ToPointer(), (int)method);
            }
        }
        #endregion

        #region cvSolve

        /// <summary>
        /// Solves src1 * dst = src2 and returns 0 when src1 is singular for the method in use, here
        /// 0.
        /// </summary>
        public static int Solve(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            unsafe
            {
                return NativeMethods.cvSolve(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), 0);
            }
        }

        /// <summary>
        /// Methods other than the default also handle non-square src1 in the least-squares sense.
        /// </summary>
        public static int Solve(IntPtr src1, IntPtr src2, IntPtr dst, MatrixMethod method)
        {
            unsafe
            {
                return NativeMethods.cvSolve(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (int)method);
            }
        }
        #endregion

        #region double cvDet

        /// <summary>
        /// Returns the determinant of a square matrix; [[1,2],[3,4]] gives -2.
        /// </summary>
        public static double Det(IntPtr mat)
        {
            unsafe
            {
                return NativeMethods.cvDet(mat.ToPointer());
            }
        }
        #endregion

        #region int cvEigenVV

        // Finds eigen values and vectors of a matrix
        public static void EigenVV(IntPtr mat, IntPtr evects, IntPtr evals)
        {
            unsafe
            {
                // eps 0 and -1 for both index bounds leave the number of returned eigenpairs
                // unrestricted; evects receives eigenvectors as rows and evals the matching
                // values.
                NativeMethods.cvEigenVV(mat.ToPointer(), evects.ToPointer(), evals.ToPointer(), 0, -1, -1);
            }
        }

        public static void EigenVV(IntPtr mat, IntPtr evects, IntPtr evals, double eps)
        {
            unsafe
            {
                // eps is the accuracy the native computation aims for.
                NativeMethods.cvEigenVV(mat.ToPointer(), evects.ToPointer(), evals.ToPointer(), eps, -1, -1);
            }
        }

        public static void EigenVV(IntPtr mat, IntPtr evects, IntPtr evals, double eps, int lowindex)
        {
            unsafe
            {
                // lowindex limits the first eigenpair returned; highindex stays -1.
                NativeMethods.cvEigenVV(mat.ToPointer(), evects.ToPointer(), evals.ToPointer(), eps, lowindex, -1);
            }
        }

        public static void EigenVV(IntPtr mat, IntPtr evects, IntPtr evals, double eps, int lowindex, int highindex)
        {
            unsafe
            {
                // lowindex and highindex together select a contiguous range of eigenpairs.
                NativeMethods.cvEigenVV(mat.ToPointer(), evects.ToPointer(), evals.ToPointer(), eps, lowindex, highindex);
            }
        }
        #endregion

        #region cvSetIdentity

        /// <summary>
        /// cvRealScalar(1) places 1 on the main diagonal and 0 everywhere else; a 2x3 matrix
        /// becomes [[1,0,0],[0,1,0]].
        /// </summary>
        public static void SetIdentity(IntPtr mat)
        {
            unsafe
            {
                CvScalar scalar = NativeMethods.cvRealScalar(1);
                NativeMethods.cvSetIdentity(mat.ToPointer(), scalar);
            }
        }
        #endregion

        #region cvRange

        /// <summary>
        /// Fills mat with evenly spaced values from start toward end, excluding end, and returns
        /// mat's own pointer; a 1x4 mat with 0 and 4 becomes 0, 1, 2, 3.
        /// </summary>
        public static IntPtr Range(IntPtr mat, double start, double end)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvRange(mat.ToPointer(), start, end));
            }
        }
        #endregion

        #region cvCalcCovarMatrix

        /// <summary>
        /// vects is reinterpreted as a pointer to an array of count input pointers; avg is read as
        /// the mean or written with it depending on flags, and cov_mat receives the covariance.
        /// </summary>
        public static void CalcCovarMatrix(IntPtr vects, int count, IntPtr cov_mat, IntPtr avg, CovarFlag flags)
        {
            unsafe
            {
                NativeMethods.cvCalcCovarMatrix((void**)vects.ToPointer(), count, cov_mat.ToPointer(), avg.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvCalcPCA

        /// <summary>
        /// Fills mean, eigenvals and eigenvects from data, whose samples are rows or columns
        /// according to flags; these outputs feed ProjectPCA and BackProjectPCA.
        /// </summary>
        public static void CalcPCA(IntPtr data, IntPtr mean, IntPtr eigenvals, IntPtr eigenvects, CalPCAFlag flags)
        {
            unsafe
            {
                NativeMethods.cvCalcPCA(data.ToPointer(), mean.ToPointer(), eigenvals.ToPointer(), eigenvects.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvProjectPCA

        /// <summary>
        /// Subtracts mean from each sample and projects it onto the eigenvectors, writing one
        /// coefficient per eigenvector into result.
        /// </summary>
        public static void ProjectPCA(IntPtr data, IntPtr mean, IntPtr eigenvects, IntPtr result)
        {
            unsafe
            {
                NativeMethods.cvProjectPCA(data.ToPointer(), mean.ToPointer(), eigenvects.ToPointer(), result.ToPointer());
            }
        }
        #endregion

        #region cvBackProjectPCA

        /// <summary>
        /// Reverses ProjectPCA: multiplies the coefficients by the eigenvectors and adds mean back;
        /// with all eigenvectors kept the samples are restored up to rounding.
        /// </summary>
        public static void BackProjectPCA(IntPtr proj, IntPtr mean, IntPtr eigenvects, IntPtr result)
        {
            unsafe
            {
                NativeMethods.cvBackProjectPCA(proj.ToPointer(), mean.ToPointer(), eigenvects.ToPointer(), result.ToPointer());
            }
        }
        #endregion

        #region cvMahalanobis

        /// <summary>
        /// mat must be the inverse covariance matrix; with the identity it equals the Euclidean
        /// distance, so (0,0) and (3,4) give 5.
        /// </summary>
        public static double Mahalanobis(IntPtr vec1, IntPtr vec2, IntPtr mat)
        {
            unsafe
            {
                return NativeMethods.cvMahalanobis(vec1.ToPointer(), vec2.ToPointer(), mat.ToPointer());
            }
        }

        /// <summary>
        /// Mahalonobis is the same call as Mahalanobis.
        /// </summary>
        public static double Mahalonobis(IntPtr vec1, IntPtr vec2, IntPtr mat)
        {
            unsafe
            {
                return NativeMethods.cvMahalanobis(vec1.ToPointer(), vec2.ToPointer(), mat.ToPointer());
            }
        }
        #endregion

        #endregion

        #region Statistics

        #region cvCountNonZero

        /// <summary>
        /// Counts elements that are not zero in a single-channel array; [0,5,0,7] gives 2.
        /// </summary>
        public static int CountNonZero(IntPtr arr)
        {
            unsafe
            {
                return NativeMethods.cvCountNonZero(arr.ToPointer());
            }
        }
        #endregion

        #region cvAvgSdv

        /// <summary>
        /// mean and std_dev must point at caller-owned CvScalar memory, one component per channel;
        /// values 2,4,4,4,5,5,7,9 give mean 5 and standard deviation 2. No mask is used.
        /// </summary>
        public static void AvgSdv(IntPtr arr, IntPtr mean, IntPtr std_dev)
        {
            unsafe
            {
                NativeMethods.cvAvgSdv(arr.ToPointer(), (CvScalar*)mean.ToPointer(), (CvScalar*)std_dev.ToPointer(), (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only elements where mask is nonzero enter the statistics.
        /// </summary>
        public static void AvgSdv(IntPtr arr, IntPtr mean, IntPtr std_dev, IntPtr mask)
        {
            unsafe
            {
                NativeMethods.cvAvgSdv(arr.ToPointer(), (CvScalar*)mean.ToPointer(), (CvScalar*)std_dev.ToPointer(), mask.ToPointer());
            }
        }
        #endregion

        #region cvMinMaxLoc

        /// <summary>
        /// min_val and max_val must point at double slots the native call writes to; IntPtr.Zero
        /// for both locations and the mask skips those parts. The array must be single-channel.
        /// </summary>
        public static void MinMaxLoc(IntPtr arr, IntPtr min_val, IntPtr max_val)
        {
            unsafe
            {
                NativeMethods.cvMinMaxLoc(arr.ToPointer(), (double*)min_val.ToPointer(), (double*)max_val.ToPointer(), (CvPoint*)IntPtr.Zero, (CvPoint*)IntPtr.Zero, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// min_loc must point at a CvPoint slot; IntPtr.Zero.ToPointer() is the same null as the
        /// casts in the other overloads.
        /// </summary>
        public static void MinMaxLoc(IntPtr arr, IntPtr min_val, IntPtr max_val, IntPtr min_loc)
        {
            unsafe
            {
                NativeMethods.cvMinMaxLoc(arr.ToPointer(), (double*)min_val.ToPointer(), (double*)max_val.ToPointer(), (CvPoint*)min_loc.ToPointer(), (CvPoint*)IntPtr.Zero.ToPointer(), (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Both locations are written; when a value repeats, the first occurrence is reported.
        /// </summary>
        public static void MinMaxLoc(IntPtr arr, IntPtr min_val, IntPtr max_val, IntPtr min_loc, IntPtr max_loc)
        {
            unsafe
            {
                NativeMethods.cvMinMaxLoc(arr.ToPointer(), (double*)min_val.ToPointer(), (double*)max_val.ToPointer(), (CvPoint*)min_loc.ToPointer(), (CvPoint*)max_loc.ToPointer(), (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only elements under a nonzero mask are searched.
        /// </summary>
        public static void MinMaxLoc(IntPtr arr, IntPtr min_val, IntPtr max_val, IntPtr min_loc, IntPtr max_loc, IntPtr mask)
        {
            unsafe
            {
                NativeMethods.cvMinMaxLoc(arr.ToPointer(), (double*)min_val.ToPointer(), (double*)max_val.ToPointer(), (CvPoint*)min_loc.ToPointer(), (CvPoint*)max_loc.ToPointer(), mask.ToPointer());
            }
        }
        #endregion

        #region cvNorm

        /// <summary>
        /// IntPtr.Zero as arr2 makes this the norm of arr1 alone; the norm type is the literal 4,
        /// the same one the Normalize overloads without norm_type use.
        /// </summary>
        public static double Norm(IntPtr arr1) {
            unsafe
            {
                return NativeMethods.cvNorm(arr1.ToPointer(), (void*)IntPtr.Zero, 4, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// With arr2 given, the norm is taken of the difference arr1 - arr2, with the same literal
        /// 4.
        /// </summary>
        public static double Norm(IntPtr arr1, IntPtr arr2) {
            unsafe
            {
                return NativeMethods.cvNorm(arr1.ToPointer(), arr2.ToPointer(), 4, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// norm_type is passed as its int code and can also request a relative difference.
        /// </summary>
        public static double Norm(IntPtr arr1, IntPtr arr2, NormType norm_type) {
            unsafe
            {
                return NativeMethods.cvNorm(arr1.ToPointer(), arr2.ToPointer(), (int)norm_type, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only elements under a nonzero mask contribute.
        /// </summary>
        public static double Norm(IntPtr arr1, IntPtr arr2, NormType norm_type, IntPtr mask) {
            unsafe
            {
                return NativeMethods.cvNorm(arr1.ToPointer(), arr2.ToPointer(), (int)norm_type, mask.ToPointer());
            }
        }
        #endregion

        #region cvNormalize

        /// <summary>
        /// Passes a of 1.0, b of 0.0, the literal 4 as norm type and no mask.
        /// </summary>
        public static void Normalize(IntPtr src, IntPtr dst) {
            unsafe
            {
                NativeMethods.cvNormalize(src.ToPointer(), dst.ToPointer(), 1.0, 0.0, 4, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// a sets the target norm value; b stays 0.0.
        /// </summary>
        public static void Normalize(IntPtr src, IntPtr dst, double a) {
            unsafe
            {
                NativeMethods.cvNormalize(src.ToPointer(), dst.ToPointer(), a, 0.0, 4, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// b is the second bound, used when the norm type requests a range.
        /// </summary>
        public static void Normalize(IntPtr src, IntPtr dst, double a, double b) {
            unsafe
            {
                NativeMethods.cvNormalize(src.ToPointer(), dst.ToPointer(), a, b, 4, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// With a range type, a 0 and b 255 stretch the values 10..20 to 0..255.
        /// </summary>
        public static void Normalize(IntPtr src, IntPtr dst, double a, double b, NormType norm_type) {
            unsafe
            {
                NativeMethods.cvNormalize(src.ToPointer(), dst.ToPointer(), a, b, (int)norm_type, (void*)IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only elements under a nonzero mask are normalised.
        /// </summary>
        public static void Normalize(IntPtr src, IntPtr dst, double a, double b, NormType norm_type, IntPtr mask) {
            unsafe
            {
                NativeMethods.cvNormalize(src.ToPointer(), dst.ToPointer(), a, b, (int)norm_type, mask.ToPointer());
            }
        }
        #endregion

        #region cvReduce

        /// <summary>
        /// dim -1 lets the native call choose the direction from dst's shape; op 0 is used.
        /// </summary>
        public static void Reduce(IntPtr src, IntPtr dst)
        {
            unsafe
            {
                NativeMethods.cvReduce(src.ToPointer(), dst.ToPointer(), -1, 0);
            }
        }

        /// <summary>
        /// dim 0 reduces to a single row and 1 to a single column; [[1,2],[3,4]] summed with dim 0
        /// gives [4,6].
        /// </summary>
        public static void Reduce(IntPtr src, IntPtr dst, int dim)
        {
            unsafe
            {
                NativeMethods.cvReduce(src.ToPointer(), dst.ToPointer(), dim, 0);
            }
        }

        /// <summary>
        /// op selects the reduction, passed as its int code.
        /// </summary>
        public static void Reduce(IntPtr src, IntPtr dst, int dim, ReduceType op)
        {
            unsafe
            {
                NativeMethods.cvReduce(src.ToPointer(), dst.ToPointer(), dim, (int)op);
            }
        }
        #endregion

        #region cvDFT

        /// <summary>
        /// nonzero_rows 0 makes every row of the input count.
        /// </summary>
        public static void DFT(IntPtr src, IntPtr dst, DxtFlag flags)
        {
            unsafe
            {
                NativeMethods.cvDFT(src.ToPointer(), dst.ToPointer(), (int)flags, 0);
            }
        }

        /// <summary>
        /// A positive nonzero_rows says only that many leading rows hold nonzero data, letting the
        /// native call skip the rest.
        /// </summary>
        public static void DFT(IntPtr src, IntPtr dst, DxtFlag flags, int nonzero_rows)
        {
            unsafe
            {
                NativeMethods.cvDFT(src.ToPointer(), dst.ToPointer(), (int)flags, nonzero_rows);
            }
        }

        /// <summary>
        /// FFT is the same call as DFT.
        /// </summary>
        public static void FFT(IntPtr src, IntPtr dst, DxtFlag flags)
        {
            unsafe
            {
                NativeMethods.cvDFT(src.ToPointer(), dst.ToPointer(), (int)flags, 0);
            }
        }

        /// <summary>
        /// Same call as the four-argument DFT.
        /// </summary>
        public static void FFT(IntPtr src, IntPtr dst, DxtFlag flags, int nonzero_rows)
        {
            unsafe
            {
                NativeMethods.cvDFT(src.ToPointer(), dst.ToPointer(), (int)flags, nonzero_rows);
            }
        }
        #endregion

        #region cvMulSpectrums

        /// <summary>
        /// Multiplies two spectra from DFT element by element; flags can request conjugating src2,
        /// which turns the product into correlation.
        /// </summary>
        public static void MulSpectrums(IntPtr src1, IntPtr src2, IntPtr dst, DxtFlag flags)
        {
            unsafe
            {
                NativeMethods.cvMulSpectrums(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), (int)flags);
            }
        }
        #endregion

        #region cvGetOptimalDFTSize

        /// <summary>
        /// Returns the smallest size at or above size0 that the native DFT handles efficiently; 101
        /// gives 108, which is 2 * 2 * 3 * 3 * 3.
        /// </summary>
        public static int GetOptimalDFTSize(int size0)
        {
            return NativeMethods.cvGetOptimalDFTSize(size0);
        }
        #endregion

        #region cvDCT

        /// <summary>
        /// flags choose forward or inverse and row-wise operation, passed as the native int code.
        /// </summary>
        public static void DCT(IntPtr src, IntPtr dst, DxtFlag flags)
        {
            unsafe
            {
                NativeMethods.cvDCT(src.ToPointer(), dst.ToPointer(), (int)flags);
            }
        }
        #endregion

        #endregion

        #region Operations On Dynamic Structures

        #region cvCreateMemStorage

        /// <summary>
        /// The IntPtr wraps the new storage; CreateSeq and MemStorageAlloc take their memory from
        /// it.
        /// </summary>
        public static IntPtr CreateMemStorage()
        {
            unsafe
            {
                // A block size of 0 makes OpenCV use its default block size. The returned storage
                // must later be released through ReleaseMemStorage, given the address of the
                // variable that holds it.
                return new IntPtr(NativeMethods.cvCreateMemStorage(0));
            }
        }

        /// <summary>
        /// block_size is in bytes; larger blocks mean fewer native allocations as sequences grow.
        /// </summary>
        public static IntPtr CreateMemStorage(int block_size)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvCreateMemStorage(block_size));
            }
        }
        #endregion

        #region cvCreateChildMemStorage

        /// <summary>
        /// The child takes its blocks from parent, and clearing or releasing the child returns them
        /// to parent instead of to the system.
        /// </summary>
        public static IntPtr CreateChildMemStorage(IntPtr parent)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvCreateChildMemStorage((CvMemStorage*)parent.ToPointer()));
            }
        }
        #endregion

        #region cvReleaseMemStorage

        /// <summary>
        /// storage is reinterpreted as a pointer to a storage pointer; the native call frees the
        /// storage and nulls that slot, and every sequence or block allocated from it is invalid
        /// afterwards.
        /// </summary>
        public static void ReleaseMemStorage(IntPtr storage)
        {
            unsafe
            {
                NativeMethods.cvReleaseMemStorage((CvMemStorage**)storage.ToPointer());
            }
        }
        #endregion

        #region cvClearMemStorage

        /// <summary>
        /// Returns all blocks to the storage for reuse without giving them back to the system, so
        /// existing sequences in it become invalid.
        /// </summary>
        public static void ClearMemStorage(IntPtr storage)
        {
            unsafe
            {
                NativeMethods.cvClearMemStorage((CvMemStorage*)storage.ToPointer());
            }
        }
        #endregion

        #region cvSaveMemStoragePos

        /// <summary>
        /// pos must point at caller-owned memory laid out as CvMemStoragePos; it records the
        /// storage's current top so it can be passed to RestoreMemStoragePos later.
        /// </summary>
        public static void SaveMemStoragePos(IntPtr storage, IntPtr pos)
        {
            unsafe
            {
                NativeMethods.cvSaveMemStoragePos((CvMemStorage*)storage.ToPointer(), (CvMemStoragePos*)pos.ToPointer());
            }
        }
        #endregion

        #region cvRestoreMemStoragePos

        /// <summary>
        /// Discards everything allocated from storage after the position saved in pos, which must
        /// come from an earlier SaveMemStoragePos on the same storage.
        /// </summary>
        public static void RestoreMemStoragePos(IntPtr storage, IntPtr pos)
        {
            unsafe
            {
                NativeMethods.cvRestoreMemStoragePos((CvMemStorage*)storage.ToPointer(), (CvMemStoragePos*)pos.ToPointer());
            }
        }
        #endregion

        #region cvMemStorageAlloc

        /// <summary>
        /// Returns size bytes from the storage; the block is not freed on its own and lives until
        /// the storage is cleared, restored below it or released.
        /// </summary>
        public static IntPtr MemStorageAlloc(IntPtr storage, uint size)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvMemStorageAlloc((CvMemStorage*)storage.ToPointer(), size));
            }
        }
        #endregion

        #region cvCreateSeq

        /// <summary>
        /// The sequence header is allocated inside storage and lives with it; header_size must
        /// cover the sequence header and elem_size must match the element type in seq_flags.
        /// </summary>
        public static IntPtr CreateSeq(SeqFlag seq_flags, int header_size, int elem_size, IntPtr storage)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvCreateSeq((int)seq_flags, header_size, elem_size, (CvMemStorage*)storage.ToPointer()));
            }
        }
        #endregion

        #region cvSetSeqBlockSize

        /// <summary>
        /// delta_elems sets how many elements each new block of the sequence holds as it grows.
        /// </summary>
        public static void SetSeqBlockSize(IntPtr seq, int delta_elems)
        {
            unsafe
            {
                NativeMethods.cvSetSeqBlockSize((CvSeq*)seq.ToPointer(), delta_elems);
            }
        }
        #endregion


        #region cvSeqPush

        /// <summary>
        /// With IntPtr.Zero as element nothing is copied: the sequence gains one element slot and
        /// the returned pointer lets the caller fill it in.
        /// </summary>
        public static IntPtr SeqPush(IntPtr seq)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvSeqPush((CvSeq*)seq.ToPointer(), (void*)IntPtr.Zero));
            }
        }

        /// <summary>
        /// Copies one element of the sequence's element size from element and returns the address
        /// of the new slot inside the sequence.
        /// </summary>
        public static IntPtr SeqPush(IntPtr seq, IntPtr element)
        {
            unsafe
            {
                return new IntPtr(NativeMethods.cvSeqPush((CvSeq*)seq.ToPointer(), element.ToPointer()));
            }
        }
        #endregion

        #endregion


    }
}
