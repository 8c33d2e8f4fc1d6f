/*
 * Exposes the native OpenCV C array routines (range checks, sorting, polynomial roots, matrix
 * products and transforms, decompositions, PCA, norms, reductions and spectral transforms) and its
 * dynamic-structure routines (memory storages, sequences, sets and graphs) as static methods. Most
 * methods turn their managed arguments into native pointers through the matching ToCv...Pointer
 * call. Overloads that leave arguments out fill in fixed defaults. The native result comes back as
 * an int, double, IntPtr or a newly built managed wrapper. Sequences, sets and graphs are carved
 * out of a memory storage, so that storage must exist first and outlive them, and clearing or
 * restoring it invalidates what was allocated there. Sequence writers and readers follow a start,
 * write or read, then end or reposition order.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable CS8603

#pragma warning disable CS0809
using EArray = Zennotia.ManagedCv.ManagedArr;
using EMat = Zennotia.ManagedCv.ManagedMat;
using StorageT = Zennotia.ManagedCv.ManagedMemStorage;
using SeqT = Zennotia.ManagedCv.ManagedSeq;


namespace Zennotia.ManagedCv
{
    public static partial class ManagedCvInvoke
    {

        // #1 Operation with arrays
        public static unsafe int CheckArray(
            ManagedArr arr,
            CheckArrFlag flags,
            double min_val)
        {
            // max_val is passed as 0 here. It is only read when flags ask for a range test, where
            // an element passes if min_val <= x < max_val.
            int result = NativeMethods.cvCheckArr(
                arr.ToCvArrPointer(),
                (int)flags,
                min_val,
                0);
            return result;
        }

        /// <summary>
        /// With a range test, min_val 0 and max_val 10, the value 5 passes while 10 fails, because
        /// the upper bound is exclusive.
        /// </summary>
        public static unsafe int CheckArray(
            ManagedArr arr,
            CheckArrFlag flags,
            double min_val,
            double max_val)
        {
            // The result is the native int as is. OpenCV returns nonzero when every element
            // passes the checks.
            int result = NativeMethods.cvCheckArr(
                arr.ToCvArrPointer(),
                (int)flags,
                min_val,
                max_val);
            return result;
        }


        public static unsafe void Sort(
             EArray src)
        {

            // Null destination and null index matrix, as cvSort's defaults: OpenCV never writes
            // to src (it is const), so this call produces no output.
            NativeMethods.cvSort(src.ToCvArrPointer(), null, null, 0);
            return;
        }

        public static unsafe void Sort(
            EArray src,
            EArray dst)
        {

            // Flag 0 sorts each row on its own in ascending order, and no index matrix is
            // produced. Row (3,1,2) becomes (1,2,3) in dst.
            NativeMethods.cvSort(src.ToCvArrPointer(), dst.ToCvArrPointer(), null, 0);
            return;
        }

        public static unsafe void Sort(
            EArray src,
            EArray dst,
            EArray idxmat)
        {

            // idxmat receives, for each output position, the source column of that value: row
            // (3,1,2) gives dst (1,2,3) and idxmat (1,2,0).
            NativeMethods.cvSort(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                idxmat.ToCvArrPointer(),
                0);
            return;
        }

        public static unsafe void Sort(
            EArray src,
            EArray dst,
            EArray idxmat,
            SortFlag flags)
        {

            // flags can switch to column-wise or descending sorting; descending turns row (3,1,2)
            // into (3,2,1).
            NativeMethods.cvSort(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                idxmat.ToCvArrPointer(),
                (int)flags);
            return;
        }


        public static unsafe int SolveCubic(
            EMat coeffs,
            EMat roots)
        {

            // coeffs holds 4 coefficients of a cubic, or 3 with a leading 1 implied. The returned
            // int is the number of real roots written to roots: (1,-6,11,-6) gives 3, with roots
            // 1, 2 and 3.
            int result = NativeMethods.cvSolveCubic(
                coeffs.ToCvMatPointer(),
                roots.ToCvMatPointer());
            return result;
        }

        public static unsafe void SolvePoly(
            EMat coeffs,
            EMat roots2)
        {
            // Defaults of 20 iterations and 100 significant figures. roots2 receives complex
            // roots, two values per root, one root per degree of the polynomial.
            NativeMethods.cvSolvePoly(
                coeffs.ToCvMatPointer(),
                roots2.ToCvMatPointer(),
                20,
                100);
            return;
        }

        public static unsafe void SolvePoly(
            EMat coeffs,
            EMat roots2,
            int maxiter
            )
        {
            // Only fig keeps its default of 100; maxiter bounds how long the root search may
            // iterate.
            NativeMethods.cvSolvePoly(
                coeffs.ToCvMatPointer(),
                roots2.ToCvMatPointer(),
                maxiter,
                100);
            return;
        }

        public static unsafe void SolvePoly(
            EMat coeffs,
            EMat roots2,
            int maxiter,
            int fig)
        {
            NativeMethods.cvSolvePoly(
                coeffs.ToCvMatPointer(),
                roots2.ToCvMatPointer(),
                maxiter,
                fig);
            return;
        }


        public static unsafe void CrossProduct(
            EArray src1,
            EArray src2,
            EArray dst)
        {
            // Both inputs and dst are three-element vectors; (1,0,0) x (0,1,0) gives (0,0,1).
            NativeMethods.cvCrossProduct(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                dst.ToCvArrPointer());
            return;
        }


        public static unsafe void GEMM(
            EArray src1,
            EArray src2,
            double alpha,
            EArray src3,
            double beta,
            EArray dst)
        {
            // Computes dst = alpha*src1*src2 + beta*src3 with flag 0, so nothing is transposed. A
            // 2x3 src1 times a 3x4 src2 gives a 2x4 product, so src3 and dst must be 2x4.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                alpha,
                src3.ToCvArrPointer(),
                beta,
                dst.ToCvArrPointer(),
                0);
            return;
        }

        public static unsafe void GEMM(
            EArray src1,
            EArray src2,
            double alpha,
            EArray src3,
            double beta,
            EArray dst,
            GEMMOpFlag tABC)
        {
            // tABC transposes any of the three inputs before use. A transposed 3x2 src1 acts as
            // 2x3, so the product with a 3x4 src2 is again 2x4.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                alpha,
                src3.ToCvArrPointer(),
                beta,
                dst.ToCvArrPointer(),
                (int)tABC);
            return;
        }

        public static unsafe void MatMulAddEx(
            EArray src1,
            EArray src2,
            double alpha,
            EArray src3,
            double beta,
            EArray dst)
        {
            // Same native call and defaults as the GEMM overload without flags.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                alpha,
                src3.ToCvArrPointer(),
                beta,
                dst.ToCvArrPointer(),
                0);
            return;
        }

        public static unsafe void MatMulAddEx(
            EArray src1,
            EArray src2,
            double alpha,
            EArray src3,
            double beta,
            EArray dst,
            GEMMOpFlag tABC)
        {
            // Same as the flagged GEMM overload; tABC selects which inputs are transposed.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                alpha,
                src3.ToCvArrPointer(),
                beta,
                dst.ToCvArrPointer(),
                (int)tABC);
            return;
        }

        public static unsafe void MatMulAdd(
            EArray src1,
            EArray src2,
            EArray src3,
            EArray dst)
        {
            // alpha and beta are fixed at 1, so dst = src1*src2 + src3.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                1,
                src3.ToCvArrPointer(),
                1,
                dst.ToCvArrPointer(),
                0);
            return;
        }

        public static unsafe void MatMul(
            EArray src1,
            EArray src2,
            EArray dst)
        {
            // A null src3 drops the added term, so dst is just src1*src2 and the beta of 1 has no
            // effect.
            NativeMethods.cvGEMM(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                1,
                null,
                1,
                dst.ToCvArrPointer(),
                0);
            return;
        }


        public static unsafe void Transform(
            EArray src,
            EArray dst,
            EMat transmat)
        {
            // Each element of src, read as a vector of its channels, is multiplied by transmat,
            // and a null shiftvec adds nothing. The 2-channel point (1,2) with transmat
            // [[0,1],[1,0]] gives (2,1).
            NativeMethods.cvTransform(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                transmat.ToCvMatPointer(),
                null);
            return;
        }

        public static unsafe void Transform(
            EArray src,
            EArray dst,
            EMat transmat,
            EMat shiftvec)
        {
            // shiftvec is added after the multiply: point (1,2) with the swap matrix and shift
            // (10,0) gives (12,1).
            NativeMethods.cvTransform(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                transmat.ToCvMatPointer(),
                shiftvec.ToCvMatPointer());
            return;
        }


        public static unsafe void MatMulAddS(
            EArray src,
            EArray dst,
            EMat transmat)
        {
            // Same native transform as Transform without a shift vector.
            NativeMethods.cvTransform(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                transmat.ToCvMatPointer(),
                null);
            return;
        }

        public static unsafe void MatMulAddS(
            EArray src,
            EArray dst,
            EMat transmat,
            EMat shiftvec)
        {
            // Same native transform as Transform with a shift vector.
            NativeMethods.cvTransform(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                transmat.ToCvMatPointer(),
                shiftvec.ToCvMatPointer());
            return;
        }


        public static unsafe void PerspectiveTransform(
            EArray src,
            EArray dst,
            EMat mat)
        {
            // mat is 3x3 for 2-channel points and 4x4 for 3-channel points, and each result is
            // divided by its homogeneous coordinate. The identity with last row (0,0,2) maps
            // (x,y,1) to (x,y,2), which halves every point.
            NativeMethods.cvPerspectiveTransform(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                mat.ToCvMatPointer());
            return;
        }


        public static unsafe void MulTransposed(
            EArray src,
            EArray dst,
            MulTransOrder order)
        {
            // With no delta and scale 1, order 0 gives dst = src*src^T and order 1 gives
            // src^T*src. A 3x5 src yields a 3x3 or a 5x5 dst.
            NativeMethods.cvMulTransposed(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)order,
                null,
                1);
            return;
        }


        public static unsafe void MulTransposed(
            EArray src,
            EArray dst,
            MulTransOrder order,
            EArray delta)
        {
            // delta is subtracted from src before the product; passing a mean row turns the
            // product into a scatter matrix.
            NativeMethods.cvMulTransposed(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)order,
                delta.ToCvArrPointer(),
                1);
            return;
        }


        public static unsafe void MulTransposed(
            EArray src,
            EArray dst,
            MulTransOrder order,
            EArray delta,
            double scale)
        {
            // scale multiplies the whole product, for example one over the sample count.
            NativeMethods.cvMulTransposed(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)order,
                delta.ToCvArrPointer(),
                scale);
            return;
        }


        public static unsafe void Transpose(
            EArray src,
            EArray dst)
        {
            // dst must have the transposed shape of src, such as 2x3 into 3x2.
            NativeMethods.cvTranspose(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer());
            return;
        }


        public static unsafe void TransposeTo(
            EArray src,
            EArray dst)
        {
            // Same native call as Transpose.
            NativeMethods.cvTranspose(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer());
            return;
        }


        public static unsafe void CompleteSymm(
            EMat matrix)
        {
            // Mode 0 copies the upper half over the lower half; the CompleteSymmOp overload can
            // reverse the direction.
            NativeMethods.cvCompleteSymm(
                matrix.ToCvMatPointer(),
                0);
            return;
        }


        public static unsafe void CompleteSymm(
            EMat matrix,
            CompleteSymmOp LtoR)
        {
            // LtoR picks the copy direction; a nonzero value copies the lower half into the upper.
            NativeMethods.cvCompleteSymm(
                matrix.ToCvMatPointer(),
                (int)LtoR);
            return;
        }


        public static unsafe void Flip(
            EArray src)
        {

            // A null dst flips src in place. Mode 0 flips around the x-axis, reversing the order
            // of the rows.
            NativeMethods.cvFlip(src.ToCvArrPointer(), null, 0);
            return;
        }


        public static unsafe void Flip(
            EArray src,
            EArray dst)
        {
            // Mode 0 reverses the rows: top-to-bottom rows (a,b,c) become (c,b,a) in dst.
            NativeMethods.cvFlip(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                0);
            return;
        }


        public static unsafe void Flip(
            EArray src,
            EArray dst,
            FlipMode flip_mode)
        {
            // flip_mode 0 flips rows, a positive value flips columns, and a negative value flips
            // both.
            NativeMethods.cvFlip(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flip_mode);
            return;
        }


        public static unsafe void Mirror(
            EArray src)
        {

            // Same in-place row flip as Flip(src).
            NativeMethods.cvFlip(src.ToCvArrPointer(), null, 0);
            return;
        }


        public static unsafe void Mirror(
            EArray src,
            EArray dst)
        {
            // Same row flip into dst as Flip(src, dst).
            NativeMethods.cvFlip(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                0);
            return;
        }


        public static unsafe void Mirror(
            EArray src,
            EArray dst,
            FlipMode flip_mode)
        {
            NativeMethods.cvFlip(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flip_mode);
            return;
        }


        public static unsafe void SVD(
            EArray A,
            EArray W)
        {
            // Only the singular values go to W; null U and V tell the native routine not to
            // compute those factors.
            NativeMethods.cvSVD(
                A.ToCvArrPointer(),
                W.ToCvArrPointer(),
                null,
                null,
                0);
            return;
        }


        public static unsafe void SVD(
            EArray A,
            EArray W,
            EArray U)
        {
            // U is filled as well, while V stays uncomputed.
            NativeMethods.cvSVD(
                A.ToCvArrPointer(),
                W.ToCvArrPointer(),
                U.ToCvArrPointer(),
                null,
                0);
            return;
        }


        public static unsafe void SVD(
            EArray A,
            EArray W,
            EArray U,
            EArray V)
        {
            // All three factors are produced, so with flags 0, A = U*W*V^T.
            NativeMethods.cvSVD(
                A.ToCvArrPointer(),
                W.ToCvArrPointer(),
                U.ToCvArrPointer(),
                V.ToCvArrPointer(),
                0);
            return;
        }


        public static unsafe void SVD(
            EArray A,
            EArray W,
            EArray U,
            EArray V,
            SVDFlag flags)
        {
            // flags can ask for the factors transposed or let A be modified during the
            // decomposition.
            NativeMethods.cvSVD(
                A.ToCvArrPointer(),
                W.ToCvArrPointer(),
                U.ToCvArrPointer(),
                V.ToCvArrPointer(),
                (int)flags);
            return;
        }


        public static unsafe void SVBkSb(
            EArray W,
            EArray U,
            EArray V,
            EArray B,
            EArray X,
            SVDFlag flags)
        {
            // Uses an earlier SVD to solve A*X = B by back substitution. W, U, V and flags must
            // match how that decomposition was produced.
            NativeMethods.cvSVBkSb(
                W.ToCvArrPointer(),
                U.ToCvArrPointer(),
                V.ToCvArrPointer(),
                B.ToCvArrPointer(),
                X.ToCvArrPointer(),
                (int)flags);
            return;
        }


        public static unsafe double Invert(
            EArray src,
            EArray dst)
        {

            // Method 0 is LU. A zero result means src is singular and dst does not hold a valid
            // inverse. For [[2,0],[0,4]], dst becomes [[0.5,0],[0,0.25]].
            double result = NativeMethods.cvInvert(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                0);
            return result;
        }


        public static unsafe double Invert(
            EArray src,
            EArray dst,
            MatrixMethod method)
        {

            // With the SVD method the result is the inverse condition number, and a pseudo-inverse
            // is written even for singular input.
            double result = NativeMethods.cvInvert(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)method);
            return result;
        }


        public static unsafe double Inv(
            EArray src,
            EArray dst)
        {
            // Same native inversion with method 0 as Invert(src, dst).
            double result = NativeMethods.cvInvert(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                0);
            return result;
        }


        public static unsafe double Inv(
            EArray src,
            EArray dst,
            MatrixMethod method)
        {
            // Same native inversion as Invert with a chosen method.
            double result = NativeMethods.cvInvert(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)method);
            return result;
        }


        public static unsafe int Solve(
            EArray src1,
            EArray src2,
            EArray dst)
        {
            // Method 0 solves src1*dst = src2 by LU; the result is 0 when src1 is singular.
            int result = NativeMethods.cvSolve(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                0);
            return result;
        }


        public static unsafe int Solve(
            EArray src1,
            EArray src2,
            EArray dst,
            MatrixMethod method)
        {

            // QR or SVD methods also accept non-square src1 and solve over-determined systems in
            // the least-squares sense.
            int result = NativeMethods.cvSolve(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)method);
            return result;
        }


        public static unsafe double Det(
            EArray mat)
        {
            // For [[1,2],[3,4]] this gives 1*4 - 2*3 = -2.
            double result = NativeMethods.cvDet(
                mat.ToCvArrPointer());
            return result;
        }


        public static unsafe void EigenVV(
            EArray mat,
            EArray evects,
            EArray evals)
        {
            // eps 0 and both indices -1 ask for every eigenvalue and eigenvector of the symmetric
            // mat. Eigenvectors are stored as rows of evects, in the descending order of evals.
            NativeMethods.cvEigenVV(
                mat.ToCvArrPointer(),
                evects.ToCvArrPointer(),
                evals.ToCvArrPointer(),
                0,
                -1,
                -1);
            return;
        }


        public static unsafe void EigenVV(
            EArray mat,
            EArray evects,
            EArray evals,
            double eps)
        {
            // eps sets the accuracy threshold of the iteration.
            NativeMethods.cvEigenVV(
                mat.ToCvArrPointer(),
                evects.ToCvArrPointer(),
                evals.ToCvArrPointer(),
                eps,
                -1,
                -1);
            return;
        }


        public static unsafe void EigenVV(
            EArray mat,
            EArray evects,
            EArray evals,
            double eps,
            int lowindex)
        {
            NativeMethods.cvEigenVV(
                mat.ToCvArrPointer(),
                evects.ToCvArrPointer(),
                evals.ToCvArrPointer(),
                eps,
                lowindex,
                -1);
            return;
        }
        public static unsafe void EigenVV(
            EArray mat,
            EArray evects,
            EArray evals,
            double eps,
            int lowindex,
            int highindex)
        {
            NativeMethods.cvEigenVV(
                mat.ToCvArrPointer(),
                evects.ToCvArrPointer(),
                evals.ToCvArrPointer(),
                eps,
                lowindex,
                highindex);
            return;
        }


        public static unsafe void SetIdentity(
            EArray mat)
        {
            // cvRealScalar(1) puts 1 in the first channel only, so the diagonal becomes 1 and
            // every other element 0. A 2x3 matrix becomes [[1,0,0],[0,1,0]].
            var value = NativeMethods.cvRealScalar(1);
            NativeMethods.cvSetIdentity(
                mat.ToCvArrPointer(),
                value);
            return;
        }


        public static unsafe EArray Range(
            EArray mat,
            double start,
            double end)
        {
            // Fills mat with start, start+d, start+2d and so on, where d = (end-start)/element
            // count; a 1x4 mat with 0 and 4 gets 0,1,2,3. The same mat object is returned when the
            // native call gives back a pointer, and null otherwise.
            EArray result = NativeMethods.cvRange(
                mat.ToCvArrPointer(),
                start,
                end) == null ? null : mat;
            return result;
        }


        public static unsafe void CalcPCA(
            EArray data,
            EArray mean,
            EArray eigenvals,
            EArray eigenvects,
            CalPCAFlag flags)
        {
            // flags select whether samples are rows or columns of data and whether mean is
            // computed or supplied. Eigenvectors come out as rows, strongest first.
            NativeMethods.cvCalcPCA(
                data.ToCvArrPointer(),
                mean.ToCvArrPointer(),
                eigenvals.ToCvArrPointer(),
                eigenvects.ToCvArrPointer(),
                (int)flags);
            return;
        }


        public static unsafe void ProjectPCA(
            EArray data,
            EArray mean,
            EArray eigenvects,
            EArray result)
        {
            // Subtracts mean from each sample and multiplies by eigenvects, so result holds one
            // coefficient per kept eigenvector.
            NativeMethods.cvProjectPCA(data.ToCvArrPointer(),
                mean.ToCvArrPointer(),
                eigenvects.ToCvArrPointer(),
                result.ToCvArrPointer());
            return;
        }


        public static unsafe void BackProjectPCA(
            EArray proj,
            EArray mean,
            EArray eigenvects,
            EArray result)
        {
            // Reverses ProjectPCA: coefficients times eigenvects plus mean rebuild approximations
            // of the original samples.
            NativeMethods.cvBackProjectPCA(
                proj.ToCvArrPointer(),
                mean.ToCvArrPointer(),
                eigenvects.ToCvArrPointer(),
                result.ToCvArrPointer());
            return;
        }


        public static unsafe double Mahalanobis(
            EArray vec1,
            EArray vec2,
            EArray mat)
        {

            // mat is the inverse covariance, and the result is sqrt((vec1-vec2)^T * mat *
            // (vec1-vec2)). With the identity this is the Euclidean distance, so (0,0) and (3,4)
            // give 5.
            double result = NativeMethods.cvMahalanobis(
                vec1.ToCvArrPointer(),
                vec2.ToCvArrPointer(),
                mat.ToCvArrPointer());
            return result;
        }


        public static unsafe double Mahalonobis(
            EArray vec1,
            EArray vec2,
            EArray mat)
        {

            // Same computation as Mahalanobis.
            double result = NativeMethods.cvMahalanobis(
                vec1.ToCvArrPointer(),
                vec2.ToCvArrPointer(),
                mat.ToCvArrPointer());
            return result;
        }



        public static unsafe int CountNonZero(
            EArray arr)
        {
            // Expects a single-channel array; (0,2,0,5) gives 2.
            int result = NativeMethods.cvCountNonZero(
                arr.ToCvArrPointer());
            return result;
        }


        public static unsafe double Norm(
            EArray arr1)
        {

            // A null arr2 gives the absolute L2 norm of arr1: (3,4) gives 5.
            double result = NativeMethods.cvNorm(
                arr1.ToCvArrPointer(),
                null,
                (int)NormType.L2,
                null);
            return result;
        }


        public static unsafe double Norm(
            EArray arr1,
            EArray arr2)
        {

            // With arr2 the L2 norm is taken of the difference. (3,4) against (0,0) gives 5, and
            // against itself gives 0.
            double result = NativeMethods.cvNorm(
                arr1.ToCvArrPointer(),
                arr2.ToCvArrPointer(),
                (int)NormType.L2,
                null);
            return result;
        }


        public static unsafe double Norm(
            EArray arr1,
            EArray arr2,
            NormType norm_type)
        {

            // norm_type can also carry a relative flag, which divides the difference norm by the
            // norm of arr2.
            double result = NativeMethods.cvNorm(
                arr1.ToCvArrPointer(),
                arr2.ToCvArrPointer(),
                (int)norm_type,
                null);
            return result;
        }


        public static unsafe double Norm(
            EArray arr1,
            EArray arr2,
            NormType norm_type,
            EArray mask)
        {

            // Only elements where mask is nonzero take part.
            double result = NativeMethods.cvNorm(
                arr1.ToCvArrPointer(),
                arr2.ToCvArrPointer(),
                (int)norm_type,
                mask.ToCvArrPointer());
            return result;
        }


        public static unsafe void Normalize(
            EArray src,
            EArray dst)
        {
            // With a = 1, b = 0 and L2, dst is src scaled to unit length, so (3,4) becomes
            // (0.6,0.8).
            NativeMethods.cvNormalize(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                1, 0,
                (int)NormType.L2,
                null);
            return;
        }


        public static unsafe void Normalize(
            EArray src,
            EArray dst,
            double arg3)
        {
            // arg3 becomes the target norm: with 10, (3,4) becomes (6,8).
            NativeMethods.cvNormalize(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                arg3, 0,
                (int)NormType.L2,
                null);
            return;
        }


        public static unsafe void Normalize(
            EArray src,
            EArray dst,
            double arg3,
            double arg4)
        {
            // arg4 only takes effect for min-max normalisation, where arg3 and arg4 are the range
            // bounds.
            NativeMethods.cvNormalize(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                arg3, arg4,
                (int)NormType.L2,
                null);
            return;
        }


        public static unsafe void Normalize(
            EArray src,
            EArray dst,
            double arg3,
            double arg4,
            NormType norm_type)
        {
            // With the min-max norm type, arg3 0 and arg4 1, (1,2,3) becomes (0,0.5,1).
            NativeMethods.cvNormalize(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                arg3, arg4,
                (int)norm_type,
                null);
            return;
        }


        public static unsafe void Normalize(
            EArray src,
            EArray dst,
            double arg3,
            double arg4,
            NormType norm_type,
            EArray mask)
        {
            // mask limits which elements are measured and written.
            NativeMethods.cvNormalize(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                arg3, arg4,
                (int)norm_type,
                mask.ToCvArrPointer());
            return;
        }


        public static unsafe void Reduce(
            EArray src,
            EArray dst)
        {
            // dim -1 lets the native routine choose the direction from dst's shape, and op 0 sums.
            // A 2x3 src into a 1x3 dst gives the column sums.
            NativeMethods.cvReduce(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                -1,
                0);
            return;
        }


        public static unsafe void Reduce(
            EArray src,
            EArray dst,
            int dim)
        {
            // dim 0 reduces to a single row, and 1 reduces to a single column.
            NativeMethods.cvReduce(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                dim,
                0);
            return;
        }


        public static unsafe void Reduce(
            EArray src,
            EArray dst,
            int dim,
            ReduceType op)
        {
            // op selects sum, average, maximum or minimum; averaging [[1,2],[3,4]] with dim 0
            // gives (2,3).
            NativeMethods.cvReduce(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                dim,
                (int)op);
            return;
        }


        public static unsafe void DFT(
            EArray src,
            EArray dst,
            DxtFlag flags)
        {
            // nonzero_rows 0 means every row is transformed.
            NativeMethods.cvDFT(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags,
                0);
            return;
        }


        public static unsafe void DFT(
            EArray src,
            EArray dst,
            DxtFlag flags,
            int nonzero_rows)
        {
            // A positive nonzero_rows says only that many leading rows are nonzero, which lets the
            // routine skip work on the rest.
            NativeMethods.cvDFT(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags,
                nonzero_rows);
            return;
        }


        public static unsafe void FFT(
            EArray src,
            EArray dst,
            DxtFlag flags)
        {
            // Same native transform and default as DFT.
            NativeMethods.cvDFT(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags,
                0);
            return;
        }


        public static unsafe void FFT(
            EArray src,
            EArray dst,
            DxtFlag flags,
            int nonzero_rows)
        {
            NativeMethods.cvDFT(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags,
                nonzero_rows);
            return;
        }


        public static unsafe void MulSpectrums(
            EArray src1,
            EArray src2,
            EArray dst,
            DxtFlag flags)
        {
            // Multiplies two spectra produced by DFT element by element. flags can ask for src2 to
            // be conjugated first, as used for correlation.
            NativeMethods.cvMulSpectrums(
                src1.ToCvArrPointer(),
                src2.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags);
            return;
        }


        public static unsafe int GetOptimalDFTSize(
            int size0)
        {

            // Returns the smallest size >= size0 whose only prime factors are 2, 3 and 5: 7 gives
            // 8, and 11 gives 12.
            int result = NativeMethods.cvGetOptimalDFTSize(size0);
            return result;
        }


        public static unsafe void DCT(
            EArray src,
            EArray dst,
            DxtFlag flags)
        {
            // flags choose forward or inverse and row-wise operation as for DFT; the transformed
            // length is expected to be even.
            NativeMethods.cvDCT(
                src.ToCvArrPointer(),
                dst.ToCvArrPointer(),
                (int)flags);
            return;
        }




        // #3 Dynamic structures

        /***************************************************************************************\
        *                            Sequence types                                             *
        \***************************************************************************************/



        public static unsafe StorageT CreateMemStorage()
        {
            // Block size 0 selects the native default. The second constructor argument is true
            // here, as in the other two storage-creating methods.
            StorageT result = new ManagedMemStorage(NativeMethods.cvCreateMemStorage(0), true);
            return result;
        }

        public static unsafe StorageT CreateMemStorage(
            int block_size)
        {

            // block_size is the byte size of each chunk the storage reserves at once; sequence
            // headers and blocks are carved from these chunks.
            StorageT result = new ManagedMemStorage(NativeMethods.cvCreateMemStorage(
                block_size), true);
            return result;
        }
        public static unsafe StorageT CreateChildMemStorage(
            StorageT parent)
        {
            // The child draws its blocks from parent rather than from the heap, and blocks it
            // frees go back to the parent for reuse.
            StorageT result = new ManagedMemStorage(NativeMethods.cvCreateChildMemStorage(
                parent.ToCvMemStoragePointer()), true);
            return result;
        }


        public static unsafe void ClearMemStorage(
            StorageT storage)
        {
            // Blocks return to the storage, or its parent, for reuse rather than to the system.
            // Everything allocated from it, sequences included, becomes invalid.
            NativeMethods.cvClearMemStorage(
                storage.ToCvMemStoragePointer());
            return;
        }


        public static unsafe void SaveMemStoragePos(
            StorageT storage,
            ManagedMemStoragePos pos)
        {
            // Records the storage's current top in pos; pair it with RestoreMemStoragePos on the
            // same storage.
            NativeMethods.cvSaveMemStoragePos(
                storage.ToCvMemStoragePointer(),
                pos.ToCvMemStoragePosPointer());
            return;
        }


        public static unsafe void RestoreMemStoragePos(
            StorageT storage,
            ManagedMemStoragePos pos)
        {
            // Discards everything allocated after the matching save, so sequences created since
            // then must no longer be used.
            NativeMethods.cvRestoreMemStoragePos(
                storage.ToCvMemStoragePointer(),
                pos.ToCvMemStoragePosPointer());
            return;
        }


        public unsafe static IntPtr MemStorageAlloc(
            StorageT storage,
            uint size)
        {
            // The returned memory lives until the storage is cleared, restored or released; it has
            // no separate free.
            IntPtr result = new IntPtr(NativeMethods.cvMemStorageAlloc(
                storage.ToCvMemStoragePointer(), size));
            return result;
        }


        public static unsafe SeqT CreateSeq(
            SeqFlag seq_flags,
            int header_size,
            int elem_size,
            StorageT storage)
        {
            // header_size must be at least the native sequence header size, and elem_size must fit
            // the element type in seq_flags. The ManagedSeq is built from the pointer alone,
            // unlike the storages above.
            SeqT result = new ManagedSeq(NativeMethods.cvCreateSeq(
                (int)seq_flags,
                header_size,
                elem_size,
                storage.ToCvMemStoragePointer()));
            return result;
        }


        public static unsafe void SetSeqBlockSize(
            SeqT seq,
            int delta_elems)
        {
            // delta_elems sets how many elements a new block holds when the sequence grows.
            NativeMethods.cvSetSeqBlockSize(
                seq.ToCvSeqPointer(),
                delta_elems);
            return;
        }


        public static unsafe IntPtr SeqPush(
            SeqT seq)
        {
            // A null element reserves a slot at the end without copying anything; the returned
            // pointer lets the caller fill it.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqPush(
                seq.ToCvSeqPointer(),
                null));
            return result;
        }


        public static unsafe IntPtr SeqPush(
            SeqT seq,
            IntPtr element)
        {
            // element is copied into the new last slot; the result points at that copy, not at
            // element.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqPush(
                seq.ToCvSeqPointer(),
                element.ToPointer()));
            return result;
        }


        public static unsafe IntPtr SeqPushFront(
            SeqT seq)
        {
            // As SeqPush, but the empty slot is reserved at the front.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqPushFront(
                seq.ToCvSeqPointer(),
                null));
            return result;
        }


        public static unsafe IntPtr SeqPushFront(
            SeqT seq,
            IntPtr element)
        {
            // element is copied into a new first slot.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqPushFront(
                seq.ToCvSeqPointer(),
                element.ToPointer()));
            return result;
        }


        public static unsafe void SeqPop(
            SeqT seq)
        {
            // With a null buffer the last element is removed and discarded.
            NativeMethods.cvSeqPop(
                seq.ToCvSeqPointer(),
                null);
            return;
        }


        public static unsafe void SeqPop(
            SeqT seq,
            IntPtr element)
        {
            // The removed last element is copied into element, which must hold elem_size bytes.
            NativeMethods.cvSeqPop(
                seq.ToCvSeqPointer(),
                element.ToPointer());
            return;
        }


        public static unsafe void SeqPopFront(
            SeqT seq)
        {
            // Removes the first element and discards it.
            NativeMethods.cvSeqPopFront(
                seq.ToCvSeqPointer(),
                null);
            return;
        }


        public static unsafe void SeqPopFront(
            SeqT seq,
            IntPtr element)
        {
            // The removed first element is copied into element.
            NativeMethods.cvSeqPopFront(
                seq.ToCvSeqPointer(),
                element.ToPointer());
            return;
        }


        public static unsafe void SeqPushMulti(
            SeqT seq,
            IntPtr elements,
            int count)
        {
            // in_front 0 appends the elements after the last one, in array order. elements must
            // hold count*elem_size bytes.
            NativeMethods.cvSeqPushMulti(
                seq.ToCvSeqPointer(),
                elements.ToPointer(),
                count,
                0);
            return;
        }


        public static unsafe void SeqPushMulti(
            SeqT seq,
            IntPtr elements,
            int count,
            [MarshalAs(UnmanagedType.U1)] bool in_front)
        {
            // When in_front is true, the whole block is placed at the front instead.
            NativeMethods.cvSeqPushMulti(
                seq.ToCvSeqPointer(),
                elements.ToPointer(),
                count,
                in_front == true ? 1 : 0);
            return;
        }


        public static unsafe void SeqPopMulti(
            SeqT seq,
            IntPtr elements,
            int count)
        {
            // Removes count elements from the end and copies them into elements.
            NativeMethods.cvSeqPopMulti(
                seq.ToCvSeqPointer(),
                elements.ToPointer(),
                count,
                0);
            return;
        }


        public static unsafe void SeqPopMulti(
            SeqT seq,
            IntPtr elements,
            int count,
            [MarshalAs(UnmanagedType.U1)] bool in_front)
        {
            // When in_front is true, the elements are taken from the front instead.
            NativeMethods.cvSeqPopMulti(
                seq.ToCvSeqPointer(),
                elements.ToPointer(),
                count,
                in_front == true ? 1 : 0);
            return;
        }


        public static unsafe IntPtr SeqInsert(
            SeqT seq,
            int before_index)
        {
            // Inserting at index total appends. A null element leaves the new slot uninitialised
            // for the caller to fill through the returned pointer.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqInsert(
                seq.ToCvSeqPointer(),
                before_index,
                null));
            return result;
        }


        public static unsafe IntPtr SeqInsert(
            SeqT seq,
            int before_index,
            IntPtr element)
        {
            // element is copied into the inserted slot.
            IntPtr result = new IntPtr((void*)NativeMethods.cvSeqInsert(
                seq.ToCvSeqPointer(),
                before_index,
                element.ToPointer()));
            return result;
        }


        public static unsafe void SeqRemove(
            SeqT seq,
            int index)
        {
            // Later elements shift down by one: removing index 1 from (a,b,c) leaves (a,c).
            NativeMethods.cvSeqRemove(
                seq.ToCvSeqPointer(),
                index);
            return;
        }


        public static unsafe void ClearSeq(
            SeqT seq)
        {
            // Elements are dropped, but their blocks stay with the sequence for reuse rather than
            // going back to the storage.
            NativeMethods.cvClearSeq(
                seq.ToCvSeqPointer());
            return;
        }


        public static unsafe IntPtr GetSeqElem(
            SeqT seq,
            int index)
        {
            // A negative index counts from the end, so -1 with 5 elements reads index 4; an
            // out-of-range index yields a zero pointer.
            IntPtr result = new IntPtr((void*)NativeMethods.cvGetSeqElem(
                seq.ToCvSeqPointer(),
                index));
            return result;
        }


        public static unsafe int SeqElemIdx(
            SeqT seq,
            IntPtr element)
        {
            // element must point into the sequence's own memory. The result is its index, or a
            // negative value when it is not found; no block output is requested.
            int result = NativeMethods.cvSeqElemIdx(
                seq.ToCvSeqPointer(),
                element.ToPointer(),
                null);
            return result;
        }


        public static unsafe void StartAppendToSeq(
            SeqT seq,
            ManagedSeqWriter writer)
        {
            // Prepares writer to add elements after the current last one. They become part of the
            // header only after FlushSeqWriter or EndWriteSeq.
            NativeMethods.cvStartAppendToSeq(
                seq.ToCvSeqPointer(),
                writer.ToCvSeqWriterPointer());
            return;
        }


        public static unsafe void StartWriteSeq(
            SeqFlag seq_flags,
            int header_size,
            int elem_size,
            StorageT storage,
            ManagedSeqWriter writer)
        {
            // Creates a new sequence in storage and prepares writer for it in one step.
            NativeMethods.cvStartWriteSeq(
                (int)seq_flags,
                header_size,
                elem_size,
                storage.ToCvMemStoragePointer(),
                writer.ToCvSeqWriterPointer());
            return;
        }


        public static unsafe SeqT EndWriteSeq(
            ManagedSeqWriter writer)
        {
            // Writes the writer's pending state into the sequence header and wraps the finished
            // sequence in a new ManagedSeq.
            SeqT result = new ManagedSeq(NativeMethods.cvEndWriteSeq(
                writer.ToCvSeqWriterPointer()));
            return result;
        }


        public static unsafe void FlushSeqWriter(
            ManagedSeqWriter writer)
        {
            // Updates the header so elements written so far are counted, while writing can
            // continue.
            NativeMethods.cvFlushSeqWriter(
                writer.ToCvSeqWriterPointer());
            return;
        }


        public static unsafe void StartReadSeq(
            SeqT seq,
            ManagedSeqReader reader)
        {
            // reverse 0: reading starts at the first element and moves forward.
            NativeMethods.cvStartReadSeq(
                seq.ToCvSeqPointer(),
                reader.ToCvSeqReaderPointer(),
                0);
            return;
        }


        public static unsafe void StartReadSeq(
            SeqT seq,
            ManagedSeqReader reader,
            [MarshalAs(UnmanagedType.U1)] bool reverse)
        {
            // reverse true starts at the last element and moves backwards.
            NativeMethods.cvStartReadSeq(
                seq.ToCvSeqPointer(),
                reader.ToCvSeqReaderPointer(),
                reverse == true ? 1 : 0);
            return;
        }


        public static unsafe int GetSeqReaderPos(
            ManagedSeqReader reader)
        {
            int result = NativeMethods.cvGetSeqReaderPos(
                reader.ToCvSeqReaderPointer());
            return result;
        }


        public static unsafe void SetSeqReaderPos(
            ManagedSeqReader reader,
            int index)
        {
            // index is taken as an absolute position here.
            NativeMethods.cvSetSeqReaderPos(
                reader.ToCvSeqReaderPointer(),
                index,
                0);
            return;
        }


        public static unsafe void SetSeqReaderPos(
            ManagedSeqReader reader,
            int index,
            [MarshalAs(UnmanagedType.U1)] bool is_relative)
        {
            // When is_relative is true, index moves the reader that many steps from its current
            // position instead.
            NativeMethods.cvSetSeqReaderPos(
                reader.ToCvSeqReaderPointer(),
                index,
                is_relative == true ? 1 : 0);
            return;
        }


        public static unsafe IntPtr CvtSeqToArray(
            SeqT seq,
            IntPtr elements)
        {
            // Copies the sequence's elements into elements, which must hold total*elem_size bytes;
            // the result points at the copied data.
            IntPtr result = new IntPtr(NativeMethods.cvCvtSeqToArray(
                seq.ToCvSeqPointer(),
                elements.ToPointer(),
                NativeMethods.cvSlice(0,
                    0x3fffffff)));
            return result;
        }


        public static unsafe SeqT MakeSeqHeaderForArray(
            SeqFlag seq_type,
            int header_size,
            int elem_size,
            IntPtr elements,
            int total,
            SeqT seq,
            ManagedSeqBlock block)
        {
            // Builds a sequence header over an existing array without copying, using the caller's
            // seq and block, so the array must outlive both. seq itself is returned when the
            // native call succeeds, and null otherwise.
            SeqT result = ((null == NativeMethods.cvMakeSeqHeaderForArray(
                (int)seq_type,
                header_size,
                elem_size,
                elements.ToPointer(),
                total,
                seq.ToCvSeqPointer(),
                block.ToCvSeqBlockPointer())))
                ? null : seq;
            return result;
        }


        public static unsafe void SeqInsertSlice(
            SeqT seq,
            int before_index,
            EArray from_arr)
        {
            // Elements of from_arr go in before before_index, shifting later elements back.
            NativeMethods.cvSeqInsertSlice(
                seq.ToCvSeqPointer(),
                before_index,
                from_arr.ToCvArrPointer());
            return;
        }


        public static unsafe void SeqInvert(
            SeqT seq)
        {
            // Reverses element order in place: (a,b,c) becomes (c,b,a).
            NativeMethods.cvSeqInvert(
                seq.ToCvSeqPointer());
            return;
        }

        public static unsafe void ChangeSeqBlock(
            ManagedSeqReader reader,
            int direction)
        {
            // Moves reader to the next or previous block, depending on the sign of direction.
            NativeMethods.cvChangeSeqBlock(
                reader.ToCvSeqReaderPointer(),
                direction);
            return;
        }


        public static unsafe void CreateSeqBlock(
            ManagedSeqWriter writer)
        {
            // Gives writer a fresh block to write into.
            NativeMethods.cvCreateSeqBlock(
                writer.ToCvSeqWriterPointer());
            return;
        }


        /****************************************************************************************\
        *                                more operations on sets                                 *
        \****************************************************************************************/


        public static unsafe ManagedSet CreateSet(
            int set_flags,
            int header_size,
            int elem_size,
            StorageT storage)
        {
            // Set elements carry a flags field of their own, so elem_size must leave room for it;
            // memory comes from storage.
            ManagedSet result = new ManagedSet(NativeMethods.cvCreateSet(
                set_flags,
                header_size,
                elem_size,
                storage.ToCvMemStoragePointer()));
            return result;
        }


        public static unsafe int SetAdd(
            ManagedSet set_header)
        {
            // Adds an element with no data copied and returns the index of its slot.
            int result = NativeMethods.cvSetAdd(
                set_header.ToCvSetPointer(),
                null,
                null);
            return result;
        }


        public static unsafe int SetAdd(
            ManagedSet set_header,
            ManagedSetElem elem)
        {
            // elem's contents are copied into a free slot, and the returned index names that slot.
            int result = NativeMethods.cvSetAdd(
                set_header.ToCvSetPointer(),
                elem.ToCvSetElemPointer(),
                null);
            return result;
        }


        public static unsafe void SetRemove(
            ManagedSet set_header,
            int index)
        {
            // The freed slot can be handed out again by a later SetAdd.
            NativeMethods.cvSetRemove(
                set_header.ToCvSetPointer(),
                index);
            return;
        }


        public static unsafe void ClearSet(
            ManagedSet set_header)
        {
            // Removes every element of the set in one call.
            NativeMethods.cvClearSet(
                set_header.ToCvSetPointer());
            return;
        }



        public static unsafe ManagedGraph CreateGraph(
            int graph_flags,
            int header_size,
            int vtx_size,
            int edge_size,
            StorageT storage)
        {
            // vtx_size and edge_size give the byte size of each vertex and edge record; the graph
            // lives in storage.
            ManagedGraph result = new ManagedGraph(NativeMethods.cvCreateGraph(
                graph_flags,
                header_size,
                vtx_size,
                edge_size,
                storage.ToCvMemStoragePointer()));
            return result;
        }



        public static unsafe int GraphAddVtx(
            ManagedGraph graph)
        {
            // Adds a vertex with no copied data and returns its index.
            int result = NativeMethods.cvGraphAddVtx(
                graph.ToCvGraphPointer(),
                null,
                null);
            return result;
        }


        public static unsafe int GraphAddVtx(
            ManagedGraph graph,
            ManagedGraphVtx vtx)
        {
            // vtx's data is copied into the new vertex.
            int result = NativeMethods.cvGraphAddVtx(
                graph.ToCvGraphPointer(),
                vtx.ToCvGraphVtxPointer(),
                null);
            return result;
        }


        public static unsafe int GraphRemoveVtx(
            ManagedGraph graph,
            int index)
        {
            // Removes the vertex together with its edges; the result is the number of edges
            // removed.
            int result = NativeMethods.cvGraphRemoveVtx(
                graph.ToCvGraphPointer(),
                index);
            return result;
        }


        public static unsafe int GraphRemoveVtxByPtr(
            ManagedGraph graph,
            ManagedGraphVtx vtx)
        {
            // Same removal, with the vertex given by pointer rather than by index.
            int result = NativeMethods.cvGraphRemoveVtxByPtr(
                graph.ToCvGraphPointer(),
                vtx.ToCvGraphVtxPointer());
            return result;
        }
    }

}
