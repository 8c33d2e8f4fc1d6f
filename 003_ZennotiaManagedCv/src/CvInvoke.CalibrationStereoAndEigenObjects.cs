namespace Zennotia.ManagedCv
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides methods for invoking OpenCv functions.
    /// </summary>
    public static partial class CvInvoke
    {
        /// <summary>
        /// Only pointers are forwarded. All four matrices must be allocated by the caller with
        /// sizes the native routine accepts.
        /// </summary>
        public static unsafe void CalcMatMulDeriv(IntPtr A, IntPtr B, IntPtr dABdA, IntPtr dABdB)
        {
            cvCalcMatMulDeriv((CvMat*)A.ToPointer(), (CvMat*)B.ToPointer(),
                (CvMat*)dABdA.ToPointer(), (CvMat*)dABdB.ToPointer());
        }

        /// <summary>
        /// The native call takes all eight Jacobian outputs in a fixed order. The overloads fill
        /// them left to right and pass null for the rest, so a later Jacobian can only be requested
        /// by also supplying every earlier one. IntPtr.Zero converts to a null pointer, so passing
        /// it for an unwanted middle Jacobian has the same effect as omitting it.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// dr3dr1 fills the first Jacobian slot; the seven slots after it are null.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills the first two Jacobian slots, in the order dr3dr1, dr3dt1.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills the first three Jacobian slots; the order of arguments must match the native
        /// parameter order exactly.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)null,
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills four Jacobian slots; the dt3* slots remain null.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2, IntPtr dr3dt2)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)dr3dt2.ToPointer(),
                (CvMat*)null, (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills five Jacobian slots; dt3dr1 is the first translation-output Jacobian.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2, IntPtr dr3dt2, IntPtr dt3dr1)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)dr3dt2.ToPointer(),
                (CvMat*)dt3dr1.ToPointer(), (CvMat*)null,
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills six Jacobian slots; only dt3dr2 and dt3dt2 remain null.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2, IntPtr dr3dt2, IntPtr dt3dr1, IntPtr dt3dt1)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)dr3dt2.ToPointer(),
                (CvMat*)dt3dr1.ToPointer(), (CvMat*)dt3dt1.ToPointer(),
                (CvMat*)null, (CvMat*)null);
        }

        /// <summary>
        /// Fills seven Jacobian slots; only dt3dt2 is null.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2, IntPtr dr3dt2, IntPtr dt3dr1, IntPtr dt3dt1, IntPtr dt3dr2)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)dr3dt2.ToPointer(),
                (CvMat*)dt3dr1.ToPointer(), (CvMat*)dt3dt1.ToPointer(),
                (CvMat*)dt3dr2.ToPointer(), (CvMat*)null);
        }

        /// <summary>
        /// Every Jacobian is supplied; none of them is defaulted to null.
        /// </summary>
        public static unsafe void ComposeRT(
            IntPtr _rvec1, IntPtr _tvec1, IntPtr _rvec2, IntPtr _tvec2, IntPtr _rvec3, IntPtr _tvec3, IntPtr dr3dr1, IntPtr dr3dt1, IntPtr dr3dr2, IntPtr dr3dt2, IntPtr dt3dr1, IntPtr dt3dt1, IntPtr dt3dr2, IntPtr dt3dt2)
        {
            cvComposeRT((CvMat*)_rvec1.ToPointer(), (CvMat*)_tvec1.ToPointer(),
                (CvMat*)_rvec2.ToPointer(), (CvMat*)_tvec2.ToPointer(),
                (CvMat*)_rvec3.ToPointer(), (CvMat*)_tvec3.ToPointer(),
                (CvMat*)dr3dr1.ToPointer(), (CvMat*)dr3dt1.ToPointer(),
                (CvMat*)dr3dr2.ToPointer(), (CvMat*)dr3dt2.ToPointer(),
                (CvMat*)dt3dr1.ToPointer(), (CvMat*)dt3dt1.ToPointer(),
                (CvMat*)dt3dr2.ToPointer(), (CvMat*)dt3dt2.ToPointer());
        }

        /// <summary>
        /// The five derivative outputs are null and aspect_ratio is 0 here. The longer overloads
        /// fill the derivatives in the order dpdrot, dpdt, dpdf, dpdc, dpddist, so a later
        /// derivative requires every earlier one too.
        /// </summary>
        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points)
        {
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)null, (CvMat*)null, (CvMat*)null, (CvMat*)null, (CvMat*)null, (double)0);
        }

        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot)
        {
            // Only dpdrot is requested; the other derivative slots are null and aspect_ratio stays
            // 0.
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)null, (CvMat*)null, (CvMat*)null, (CvMat*)null, (double)0);
        }

        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot, IntPtr dpdt)
        {
            // Rotation and translation derivatives are requested; dpdf, dpdc and dpddist are null.
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)dpdt.ToPointer(), (CvMat*)null, (CvMat*)null, (CvMat*)null, (double)0);
        }

        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot, IntPtr dpdt, IntPtr dpdf)
        {
            // dpdf is forwarded; dpdc and dpddist stay null and aspect_ratio stays 0.
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)dpdt.ToPointer(), (CvMat*)dpdf.ToPointer(), (CvMat*)null, (CvMat*)null, (double)0);
        }

        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot, IntPtr dpdt, IntPtr dpdf, IntPtr dpdc)
        {
            // dpdc is forwarded; only dpddist is null.
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)dpdt.ToPointer(), (CvMat*)dpdf.ToPointer(), (CvMat*)dpdc.ToPointer(), (CvMat*)null, (double)0);
        }

        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot, IntPtr dpdt, IntPtr dpdf, IntPtr dpdc, IntPtr dpddist)
        {
            // All derivatives are forwarded, but aspect_ratio is still passed as 0 rather than a
            // caller value.
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)dpdt.ToPointer(), (CvMat*)dpdf.ToPointer(), (CvMat*)dpdc.ToPointer(), (CvMat*)dpddist.ToPointer(), (double)0);
        }

        /// <summary>
        /// This is the only overload that forwards a caller-chosen aspect_ratio; every shorter
        /// overload passes 0.
        /// </summary>
        public static unsafe void ProjectPoints2(IntPtr object_points, IntPtr rotation_vector, IntPtr translation_vector, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr image_points, IntPtr dpdrot, IntPtr dpdt, IntPtr dpdf, IntPtr dpdc, IntPtr dpddist, double aspect_ratio)
        {
            cvProjectPoints2((CvMat*)object_points.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)dpdrot.ToPointer(), (CvMat*)dpdt.ToPointer(), (CvMat*)dpdf.ToPointer(), (CvMat*)dpdc.ToPointer(), (CvMat*)dpddist.ToPointer(), (double)aspect_ratio);
        }

        /// <summary>
        /// Passes 0 for use_extrinsic_guess, so rotation_vector and translation_vector act purely
        /// as outputs. Their incoming contents are not used as a starting guess.
        /// </summary>
        public static unsafe void FindExtrinsicCameraParams2(IntPtr object_points, IntPtr image_points, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr rotation_vector, IntPtr translation_vector)
        {
            cvFindExtrinsicCameraParams2((CvMat*)object_points.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (int)0);
        }

        /// <summary>
        /// A non-zero use_extrinsic_guess asks the native code to start from the values already in
        /// rotation_vector and translation_vector. Those must be filled before the call.
        /// </summary>
        public static unsafe void FindExtrinsicCameraParams2(IntPtr object_points, IntPtr image_points, IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr rotation_vector, IntPtr translation_vector, int use_extrinsic_guess)
        {
            cvFindExtrinsicCameraParams2((CvMat*)object_points.ToPointer(), (CvMat*)image_points.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), (CvMat*)rotation_vector.ToPointer(), (CvMat*)translation_vector.ToPointer(), (int)use_extrinsic_guess);
        }

        /// <summary>
        /// Allocates and initializes CvPOSITObject structure before doing actual calculations
        /// </summary>
        /// <param name="points">List of 3D model points</param>
        /// <param name="point_count">Number of a model points</param>
        public static unsafe IntPtr CreatePOSITObject(IntPtr points, int point_count)
        {
            // points must reference at least point_count contiguous 3D float points, because
            // the count alone tells the native code how far to read.
            return new IntPtr(cvCreatePOSITObject((CvPoint3D32f*)points.ToPointer(), point_count));
        }

        /// <summary>
        /// Releases CvPOSITObject structure 
        /// </summary>
        /// <param name="posit_object">Structure, allocated in CreatePOSITObject</param>
        public static unsafe void ReleasePOSITObject(IntPtr posit_object)
        {
            cvReleasePOSITObject((CvPOSITObject**)posit_object.ToPointer());
        }
        
        /// <summary>
        /// Updates RANSAC algorithm iteration number
        /// </summary>
        /// <param name="p">default probability value</param>
        /// <param name="err_prob">error probability prob</param>
        /// <param name="model_points">number of model points</param>
        /// <param name="max_iters">maximum number of iterations</param>
        /// <returns>recomputed number of iterations</returns>
        public static int RANSACUpdateNumIters(double p, double err_prob, int model_points, int max_iters)
        {
            // The recomputed iteration count comes straight from the native call and is not
            // clamped here.
            return cvRANSACUpdateNumIters(p, err_prob, model_points, max_iters);
        }
        
        /// <summary>
        /// converts Cartesian coordinates into homogeneous and vice versa:
        /// The function converts points from Cartesian to homogeneous space by appending 1's to the tuple coordinates, 
        /// or from homogeneous to Cartesian by dividing all the coordinates by the last one.
        /// </summary>
        /// <param name="src">The input point array, 2D or 3D</param>
        /// <param name="dst">The output point array, must have the same number of dimensions as src, and one less coordinates than src</param>
        public static unsafe void ConvertPointsHomogeneous(IntPtr src, IntPtr dst)
        {
            // dst must be sized to match src, with one coordinate more or one fewer as the summary
            // describes. No size check is done here.
            cvConvertPointsHomogeneous((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer());
        }
        
        /// <summary>
        /// Calculates fundamental matrix from corresponding points in two images
        /// </summary>
        /// <param name="points1">Array of the first image points</param>
        /// <param name="points2">Array of the second image points</param>
        /// <param name="fundamental_matrix">Fundamental matrix</param>
        public static unsafe int FindFundamentalMat(IntPtr points1, IntPtr points2, IntPtr fundamental_matrix)
        {
            // The result is returned as an int straight from the native call; this wrapper
            // does not interpret it or raise an error from it.
            return cvFindFundamentalMat((CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)fundamental_matrix.ToPointer(), (int)FindFundamentalMatMethod.Ransac, 3d, 0.99, (CvMat*)null);
        }
        /// <summary>
        /// Calculates fundamental matrix from corresponding points in two images
        /// </summary>
        /// <param name="points1">Array of the first image points</param>
        /// <param name="points2">Array of the second image points</param>
        /// <param name="fundamental_matrix">Fundamental matrix</param>
        /// <param name="method">Method for computing the fundamental matrix</param>
        public static unsafe int FindFundamentalMat(IntPtr points1, IntPtr points2, IntPtr fundamental_matrix, FindFundamentalMatMethod method)
        {
            // Only the method comes from the caller; the threshold 3, confidence 0.99 and null
            // status stay at the defaults.
            return cvFindFundamentalMat((CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)fundamental_matrix.ToPointer(), (int)method, 3d, 0.99, (CvMat*)null);
        }
        /// <summary>
        /// Calculates fundamental matrix from corresponding points in two images
        /// </summary>
        /// <param name="points1">Array of the first image points</param>
        /// <param name="points2">Array of the second image points</param>
        /// <param name="fundamental_matrix">Fundamental matrix</param>
        /// <param name="method">Method for computing the fundamental matrix</param>
        /// <param name="param1">The parameter is used for RANSAC.  It is the maximum distance from point to epipolar line in pixels, beyond which the point is considered an outlier and is not used for computing the final fundamental matrix.  It can be set to something like 1-3, depending on the accuracy of the point localization, image resolution and the image noise.</param>
        public static unsafe int FindFundamentalMat(IntPtr points1, IntPtr points2, IntPtr fundamental_matrix, FindFundamentalMatMethod method, double param1)
        {
            // The confidence stays at 0.99 and no status array is produced.
            return cvFindFundamentalMat((CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)fundamental_matrix.ToPointer(), (int)method, param1, 0.99, (CvMat*)null);
        }
        /// <summary>
        /// Calculates fundamental matrix from corresponding points in two images
        /// </summary>
        /// <param name="points1">Array of the first image points</param>
        /// <param name="points2">Array of the second image points</param>
        /// <param name="fundamental_matrix">Fundamental matrix</param>
        /// <param name="method">Method for computing the fundamental matrix</param>
        /// <param name="param1">The parameter is used for RANSAC.  It is the maximum distance from point to epipolar line in pixels, beyond which the point is considered an outlier and is not used for computing the final fundamental matrix.  It can be set to something like 1-3, depending on the accuracy of the point localization, image resolution and the image noise.</param>
        /// <param name="param2">Parameter used for RANSAC.  It specifies the desirable level of confidence (probability) that the estimated matrix is correct.</param>
        public static unsafe int FindFundamentalMat(IntPtr points1, IntPtr points2, IntPtr fundamental_matrix, FindFundamentalMatMethod method, double param1, double param2)
        {
            // status is still passed as null, so no per-point inlier flags are written back.
            return cvFindFundamentalMat((CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)fundamental_matrix.ToPointer(), (int)method, param1, param2, (CvMat*)null);
        }
        /// <summary>
        /// Calculates fundamental matrix from corresponding points in two images
        /// </summary>
        /// <param name="points1">Array of the first image points</param>
        /// <param name="points2">Array of the second image points</param>
        /// <param name="fundamental_matrix">Fundamental matrix</param>
        /// <param name="method">Method for computing the fundamental matrix</param>
        /// <param name="param1">The parameter is used for RANSAC.  It is the maximum distance from point to epipolar line in pixels, beyond which the point is considered an outlier and is not used for computing the final fundamental matrix.  It can be set to something like 1-3, depending on the accuracy of the point localization, image resolution and the image noise.</param>
        /// <param name="param2">Parameter used for RANSAC.  It specifies the desirable level of confidence (probability) that the estimated matrix is correct.</param>
        /// <param name="status">Status array</param>
        public static unsafe int FindFundamentalMat(IntPtr points1, IntPtr points2, IntPtr fundamental_matrix, FindFundamentalMatMethod method, double param1, double param2, IntPtr status)
        {
            // status is the only overload input that receives per-point flags; it must hold
            // one entry per point pair.
            return cvFindFundamentalMat((CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)fundamental_matrix.ToPointer(), (int)method, param1, param2, (CvMat*)status.ToPointer());
        }
        
        /// <summary>
        /// For points in one image of stereo pair computes the corresponding epilines in the other image.
        /// </summary>
        /// <param name="points">The input points. 2xN or 3xN array (where N number of points)</param>
        /// <param name="which_image">Index of the image (1 or 2) that contains the points </param>
        /// <param name="fundamental_matrix">Fundamental matrix that relates points in both images</param>
        /// <param name="correspondent_lines">Computed epilines, 3xN array</param>
        public static unsafe void ComputeCorrespondEpilines(IntPtr points, int which_image, IntPtr fundamental_matrix, IntPtr correspondent_lines)
        {
            // which_image must be 1 or 2; the value is forwarded without validation.
            cvComputeCorrespondEpilines((CvMat*)points.ToPointer(), which_image, (CvMat*)fundamental_matrix.ToPointer(), (CvMat*)correspondent_lines.ToPointer());
        }
        
        /// <summary>
        /// Reconstructs points by triangulation.
        /// </summary>
        /// <param name="projMatr1">3x4 projection matrix of the first camera.</param>
        /// <param name="projMatr2">3x4 projection matrix of the second camera.</param>
        /// <param name="projPoints1">2xN array of feature points in the first image. In case of c++ version it can be also a vector of feature points or two-channel matrix of size 1xN or Nx1.</param>
        /// <param name="projPoints2">2xN array of corresponding points in the second image. In case of c++ version it can be also a vector of feature points or two-channel matrix of size 1xN or Nx1.</param>
        /// <param name="points4D">4xN array of reconstructed points in homogeneous coordinates.</param>
        public static unsafe void TriangulatePoints(IntPtr projMatr1, IntPtr projMatr2, IntPtr projPoints1, IntPtr projPoints2, IntPtr points4D)
        {
            // points4D receives homogeneous coordinates; divide by the fourth row to get Cartesian
            // points.
            cvTriangulatePoints((CvMat*)projMatr1.ToPointer(), (CvMat*)projMatr2.ToPointer(), (CvMat*)projPoints1.ToPointer(), (CvMat*)projPoints2.ToPointer(), (CvMat*)points4D.ToPointer());
        }
        
        /// <summary>
        /// Refines coordinates of corresponding points.
        /// </summary>
        /// <param name="F">3x3 fundamental matrix.</param>
        /// <param name="points1">1xN array containing the first set of points.</param>
        /// <param name="points2">1xN array containing the second set of points</param>
        /// <param name="new_points1">The optimized coordinates of points1.</param>
        /// <param name="new_points2">The optimized coordinates of points2.</param>
        public static unsafe void CorrectMatches(IntPtr F, IntPtr points1, IntPtr points2, IntPtr new_points1, IntPtr new_points2)
        {
            cvCorrectMatches((CvMat*)F.ToPointer(), (CvMat*)points1.ToPointer(), (CvMat*)points2.ToPointer(), (CvMat*)new_points1.ToPointer(), (CvMat*)new_points2.ToPointer());
        }
        
        /// <summary>
        /// The function is used to allocate CvStereoBMState structure and to initialize all fields of the structure.
        /// </summary>
        public static unsafe IntPtr CreateStereoBMState()
        {
            // Passes 0 for both the preset and the disparity count; the overloads below
            // replace these values left to right.
            return new IntPtr(cvCreateStereoBMState((int)StereoBlockMatchMode.Basic, 0));
        }
        /// <summary>
        /// The function is used to allocate CvStereoBMState structure and to initialize all fields of the structure.
        /// </summary>
        /// <param name="preset">One of the constants: CV_STEREO_BM_BASIC, CV_STEREO_BM_FISH_EYE, or CV_STEREO_BM_NARROW</param>
        public static unsafe IntPtr CreateStereoBMState(StereoBlockMatchMode preset)
        {
            return new IntPtr(cvCreateStereoBMState((int)preset, 0));
        }
        /// <summary>
        /// The function is used to allocate CvStereoBMState structure and to initialize all fields of the structure.
        /// </summary>
        /// <param name="preset">One of the constants: CV_STEREO_BM_BASIC, CV_STEREO_BM_FISH_EYE, or CV_STEREO_BM_NARROW</param>
        /// <param name="numberOfDisparities">The number of disparities. If the parameter is 0, it will be set automatically to 1/6 of <paramref name="width"/> of source images. If specified, the parameter must be divisible by 16.</param>
        public static unsafe IntPtr CreateStereoBMState(StereoBlockMatchMode preset, int numberOfDisparities)
        {
            return new IntPtr(cvCreateStereoBMState((int)preset, numberOfDisparities));
        }

        /// <summary>
        /// Releases the state structure. All the memory associated with the structure is deallocated.
        /// </summary>
        /// <param name="state">Stereo state structure</param>
        public static unsafe void ReleaseStereoBMState(IntPtr state)
        {
            cvReleaseStereoBMState((CvStereoBMState**)state.ToPointer());
        }
        
        /// <summary>
        /// The function computes disparity for <paramref name="left"/> and <paramref name="right"/> images, which are the two
        /// 8-bit single-channel images of the same size.
        /// </summary>
        /// <param name="left">Left 8-bit single-channel image</param>
        /// <param name="right">Right 8-bit single-channel image</param>
        /// <param name="disparity"> Left image, destination disparity map. Right disparity map will be computed optionally</param>
        /// <param name="state">Stereo state structure</param>
        public static unsafe void FindStereoCorrespondenceBM(IntPtr left, IntPtr right, IntPtr disparity, IntPtr state)
        {
            cvFindStereoCorrespondenceBM(left.ToPointer(), right.ToPointer(), disparity.ToPointer(), (CvStereoBMState*)state.ToPointer());
        }

        /// <summary>
        /// The function is used to allocate CvStereoGCState structure and to initialize all fields of the structure.
        /// </summary>
        /// <param name="numberOfDisparities">Number of disparities.</param>
        /// <param name="maxIters"> Maximum number of iterations of the graph cut algorithm. Each iteration can take up to 20-25 seconds for images 450x375.</param>
        public static unsafe IntPtr CreateStereoGCState(int numberOfDisparities, int maxIters)
        {
            return new IntPtr(cvCreateStereoGCState(numberOfDisparities, maxIters));
        }
        
        /// <summary>
        /// Release structure CvStereoGCState
        /// </summary>
        /// <param name="state">Structure CvStereoGCState to release</param>
        public static unsafe void ReleaseStereoGCState(IntPtr state)
        {
            cvReleaseStereoGCState((CvStereoGCState**)state.ToPointer());
        }
        /// <summary>
        /// Computes the disparity map using modified alpha-expansion architecture of Graph Cut algorithm
        /// </summary>
        /// <param name="left">Left single-channel image</param>
        /// <param name="right">Right single-channel image</param>
        /// <param name="disparityLeft">Destination left and right disparity map hard-labelling</param>
        /// <param name="disparityRight">Destination right disparity map hard-labelling</param>
        /// <param name="state">Structure containing internal structures and parameters of graph cut stereo correspondence algorithm.</param>
        public static unsafe void FindStereoCorrespondenceGC(IntPtr left, IntPtr right, IntPtr disparityLeft, IntPtr disparityRight, IntPtr state)
        {
            // Passes 0 for useDisparityGuess, so the incoming contents of both disparity maps are
            // not used as a starting point.
            cvFindStereoCorrespondenceGC(left.ToPointer(), right.ToPointer(), disparityLeft.ToPointer(), disparityRight.ToPointer(), (CvStereoGCState*)state.ToPointer(), 0);
        }
        /// <summary>
        /// Computes the disparity map using modified alpha-expansion architecture of Graph Cut algorithm
        /// </summary>
        /// <param name="left">Left single-channel image</param>
        /// <param name="right">Right single-channel image</param>
        /// <param name="disparityLeft">Destination left and right disparity map hard-labelling</param>
        /// <param name="disparityRight">Destination right disparity map hard-labelling</param>
        /// <param name="state">Structure containing internal structures and parameters of graph cut stereo correspondence algorithm.</param>
        /// <param name="useDisparityGuess">if 1 function uses the values of <paramref name="disparityLeft"/> and <paramref name="disparityRight"/> as the initial disparity approximation</param>
        public static unsafe void FindStereoCorrespondenceGC(IntPtr left, IntPtr right, IntPtr disparityLeft, IntPtr disparityRight, IntPtr state, int useDisparityGuess)
        {
            // With useDisparityGuess set to 1, both disparity maps must already hold a usable
            // approximation before the call.
            cvFindStereoCorrespondenceGC(left.ToPointer(), right.ToPointer(), disparityLeft.ToPointer(), disparityRight.ToPointer(), (CvStereoGCState*)state.ToPointer(), useDisparityGuess);
        }
        
        public static unsafe void ReprojectImageTo3D(IntPtr disparityImage, IntPtr _3dImage, IntPtr Q)
        {
            // Passes 0 for handleMissingValues.
            cvReprojectImageTo3D(disparityImage.ToPointer(), _3dImage.ToPointer(), (CvMat*)Q.ToPointer(), 0);
        }

        /// <summary>
        /// The MarshalAs attribute here only describes this parameter when the method itself is
        /// marshalled. Inside the call, the bool is turned into the integer 1 or 0 explicitly.
        /// </summary>
        public static unsafe void ReprojectImageTo3D(IntPtr disparityImage, IntPtr _3dImage, IntPtr Q, [MarshalAs(UnmanagedType.U1)] Boolean handleMissingValues)
        {
            cvReprojectImageTo3D(disparityImage.ToPointer(), _3dImage.ToPointer(), (CvMat*)Q.ToPointer(), handleMissingValues ? 1 : 0);
        }
        /// <summary>
        /// Calculates histogram of an array (image or images).
        /// </summary>
        /// <param name="image">Source images</param>
        /// <param name="hist">Pointer to the result histogram</param>
        public static unsafe void CalcHist(IntPtr image, IntPtr hist)
        {
            // Passes 0 for accumulate, so the histogram is not kept from a previous call, and
            // passes null for the mask, so every pixel is counted.
            cvCalcHist((_IplImage**)image.ToPointer(), (CvHistogram*)hist.ToPointer(), 0, (void*)null);
        }
        /// <summary>
        /// Calculates histogram of an array (image or images).
        /// </summary>
        /// <param name="image">Source images</param>
        /// <param name="hist">Pointer to the result histogram</param>
        /// <param name="accumulate">Accumulation flag, if specified the histogram wont be cleared before calculation</param>
        public static unsafe void CalcHist(IntPtr image, IntPtr hist, int accumulate)
        {
            // A non-zero accumulate lets counts from earlier calls remain in hist; the mask is
            // still null.
            cvCalcHist((_IplImage**)image.ToPointer(), (CvHistogram*)hist.ToPointer(), accumulate, (void*)null);
        }
        /// <summary>
        /// Calculates histogram of an array (image or images).
        /// </summary>
        /// <param name="image">Source images</param>
        /// <param name="hist">Pointer to the result histogram</param>
        /// <param name="accumulate">Accumulation flag, if specified the histogram wont be cleared before calculation</param>
        /// <param name="mask">The operation mask, determines what pixels of the <paramref name="image"/>(s) are counted</param>
        public static unsafe void CalcHist(IntPtr image, IntPtr hist, int accumulate, IntPtr mask)
        {
            cvCalcHist((_IplImage**)image.ToPointer(), (CvHistogram*)hist.ToPointer(), accumulate, mask.ToPointer());
        }
        
        /// <summary>
        /// The function implements image segmentation by pyramids. First, a reduction pyramid is built for the source image. 
        /// Then the segmentation starts at the pyramid top level. Several connected components are extracted from each level. 
        /// Then every components is projected onto the lower level, and all pixels corresponding to the projection are considered to belong to the same segment.
        /// </summary>
        /// <param name="srcarr">The source image</param>
        /// <param name="dstarr">The destination image that should have the same type as <paramref name="srcarr"/> but with all components copied, 
        /// so that the image is segmented</param>
        /// <param name="canny_threshold">The Canny threshold</param>
        /// <param name="ffill_threshold">The color semantics threshold</param>
        /// <param name="storage">Storage the function uses to store the contours of the segmented components</param>
        public static unsafe IntPtr SegmentImage(IntPtr srcarr, IntPtr dstarr, double canny_threshold, double ffill_threshold, IntPtr storage)
        {
            return new IntPtr(cvSegmentImage(srcarr.ToPointer(), dstarr.ToPointer(), canny_threshold, ffill_threshold, (CvMemStorage*)storage.ToPointer()));
        }

        /// <summary>
        /// Calculates covariance eigen matrix for a set of input objects.
        /// </summary>
        /// <param name="nObjects">The number of source objects</param>
        /// <param name="input">The set of input objects</param>
        /// <param name="ioFlags">Input/output file selection flags</param>
        /// <param name="ioBufSize">Input/output file buffer size</param>
        /// <param name="buffer">Pointer to the buffer where the temporary eigen data is read from or written to. It an be NULL, if there are no parts of temporary eigen data in memory</param>
        /// <param name="userData">Pointer to the additional data passed to the callback functions</param>
        /// <param name="avg">The averaged object</param>
        /// <param name="covarMatrix">The covariance matrix</param>
        public static unsafe void CalcCovarMatrixEx(int nObjects, IntPtr input, EigenObjectIOFlag ioFlags, int ioBufSize, IntPtr buffer, IntPtr userData, IntPtr avg, IntPtr covarMatrix)
        {
            // buffer may be IntPtr.Zero, which reaches the native code as a null pointer.
            cvCalcCovarMatrixEx((Int32)nObjects, (void*)input.ToPointer(), (Int32)ioFlags, (Int32)ioBufSize, (Byte*)buffer.ToPointer(), (void*)userData.ToPointer(), (_IplImage*)avg.ToPointer(), (float*)covarMatrix.ToPointer());
        }

        /// <summary>
        /// Same as cvCalcEigenObjects but with user-specified callback functions.
        /// </summary>
        /// <param name="nObjects">The number of source objects</param>
        /// <param name="input">The set of input objects</param>
        /// <param name="output">The set of output objects</param>
        /// <param name="ioBufSize">Input/output file buffer size</param>
        /// <param name="userData">Pointer to the additional data passed to the callback functions</param>
        /// <param name="calcLimit">Criteria, used to finish the computation</param>
        /// <param name="avg">The averaged objects</param>
        /// <param name="eigVals">The eigenvalues of the covariation matrix</param>
        public static unsafe void CalcEigenObjects(int nObjects, IntPtr input, IntPtr output, EigenObjectIOFlag ioFlags, int ioBufSize, IntPtr userData, IntPtr calcLimit, IntPtr avg, IntPtr eigVals)
        {
            // calcLimit must point to a termination-criteria structure laid out as the native code
            // expects.
            cvCalcEigenObjects((Int32)nObjects, (void*)input.ToPointer(), (void*)output.ToPointer(), (Int32)ioFlags, (Int32)ioBufSize, (void*)userData.ToPointer(), (CvTermCriteria*)calcLimit.ToPointer(), (_IplImage*)avg.ToPointer(), (float*)eigVals.ToPointer());
        }

        /// <summary>
        /// Calculates decomposition coefficient of input object in the given basis.
        /// </summary>
        /// <param name="obj">The decomposed object</param>
        /// <param name="eigObj">The eigen object</param>
        /// <param name="avg">The averaged object</param>
        public static unsafe double CalcDecompCoeff(IntPtr obj, IntPtr eigObj, IntPtr avg)
        {
            return cvCalcDecompCoeff((_IplImage*)obj.ToPointer(), (_IplImage*)eigObj.ToPointer(), (_IplImage*)avg.ToPointer());
        }

        /// <summary>
        /// Calculates all decomposition coefficients for input object
        /// </summary>
        /// <param name="obj">The object to be decomposed</param>
        /// <param name="nEigObjs">Number of eigen objects</param>
        /// <param name="eigInput">Pointer to either the file with eigen objects or to the buffer which contains them. 
        /// If <paramref name="eigInput"/> == 0, all the necessary data must be placed into the <paramref name="userData"/>"</param>
        /// <param name="ioFlags">Input/output file selection flags</param>
        /// <param name="userData">Pointer to the structure which contains all the necessary data for the callback functions</param>
        /// <param name="avg">The averaged object</param>
        /// <param name="coeffs">The calculated coefficients</param>
        public static unsafe void EigenDecomposite(IntPtr obj, int nEigObjs, IntPtr eigInput, EigenObjectIOFlag ioFlags, IntPtr userData, IntPtr avg, IntPtr coeffs)
        {
            cvEigenDecomposite((_IplImage*)obj.ToPointer(), (Int32)nEigObjs, (void*)eigInput.ToPointer(), (Int32)ioFlags, (void*)userData.ToPointer(), (_IplImage*)avg.ToPointer(), (float*)coeffs.ToPointer());
        }

        /// <summary>
        /// Calculates all decomposition coefficients for input object
        /// </summary>
        /// <param name="eigInput">Pointer to either the file with eigen objects or to the buffer which contains them. 
        /// If <paramref name="eigInput"/> == 0, all the necessary data must be placed into the <paramref name="userData"/>"</param>
        /// <param name="nEigObjs">Number of eigen objects</param>
        /// <param name="ioFlags">Input/output file selection flags</param>
        /// <param name="userData">Pointer to the structure which contains all the necessary data for the callback functions</param>
        /// <param name="coeffs">The calculated coefficients</param>
        /// <param name="avg">The averaged object</param>
        /// <param name="proj">The reconstructed object</param>
        public static unsafe void EigenProjection(IntPtr eigInput, int nEigObjs, EigenObjectIOFlag ioFlags, IntPtr userData, IntPtr coeffs, IntPtr avg, IntPtr proj)
        {
            // coeffs must hold at least nEigObjs floats, because that count tells the native code
            // how many values to read.
            cvEigenProjection((void*)eigInput.ToPointer(), (Int32)nEigObjs, (Int32)ioFlags, (void*)userData.ToPointer(), (float*)coeffs.ToPointer(), (_IplImage*)avg.ToPointer(), (_IplImage*)proj.ToPointer());
        }

        /// <summary>
        /// stateNumber and numMix are cast to int arrays and read natively. The returned model is
        /// owned by the caller and is released through Release2DHMM.
        /// </summary>
        public static unsafe IntPtr Create2DHMM(IntPtr stateNumber, IntPtr numMix, int obsSize)
        {
            return new IntPtr(cvCreate2DHMM((int*)stateNumber.ToPointer(), (int*)numMix.ToPointer(), obsSize));
        }

        /// <summary>
        /// hmm is the address of a variable holding the model pointer, so the native release
        /// receives a double pointer.
        /// </summary>
        public static unsafe void Release2DHMM(IntPtr hmm)
        {
            cvRelease2DHMM((CvEHMM**)hmm.ToPointer());
        }

        /// <summary>
        /// obs_info is the address of the variable holding the observation-info pointer, cast to a
        /// double pointer.
        /// </summary>
        public static unsafe void ReleaseObsInfo(IntPtr obs_info)
        {
            cvReleaseObsInfo((CvImgObsInfo**)obs_info.ToPointer());
        }

        public static unsafe void UniformImgSegm(IntPtr obs_info, IntPtr ehmm)
        {
            cvUniformImgSegm((CvImgObsInfo*)obs_info.ToPointer(), (CvEHMM*)ehmm.ToPointer());
        }

        /// <summary>
        /// Does initial Mixture Segmentation of states
        /// </summary>
        public static unsafe void InitMixSegm(IntPtr obs_info_array, int num_img, IntPtr hmm)
        {
            cvInitMixSegm((CvImgObsInfo**)obs_info_array.ToPointer(), num_img, (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// Estimates HMM parameters
        /// </summary>
        public static unsafe void EstimateHMMStateParams(IntPtr obs_info_array, int num_img, IntPtr hmm)
        {
            cvEstimateHMMStateParams((CvImgObsInfo**)obs_info_array.ToPointer(), num_img, (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// Calculates 2D HMM transition probabilities
        /// </summary>
        public static unsafe void EstimateTransProb(IntPtr obs_info_array, int num_img, IntPtr hmm)
        {
            cvEstimateTransProb((CvImgObsInfo**)obs_info_array.ToPointer(), num_img, (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// Calculates 2D HMM mixtureprobabilities for one image
        /// </summary>
        public static unsafe void EstimateObsProb(IntPtr obs_info, IntPtr hmm)
        {
            cvEstimateObsProb((CvImgObsInfo*)obs_info.ToPointer(), (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// Does Viterbi segmentation of image
        /// </summary>
        public static unsafe float EViterbi(IntPtr obs_info, IntPtr hmm)
        {
            // The value is returned as the native float, without conversion or checking.
            return cvEViterbi((CvImgObsInfo*)obs_info.ToPointer(), (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// obs_info_array must point to an array of at least num_img observation-info pointers.
        /// </summary>
        public static unsafe void MixSegmL2(IntPtr obs_info_array, int num_img, IntPtr hmm)
        {
            cvMixSegmL2((CvImgObsInfo**)obs_info_array.ToPointer(), num_img, (CvEHMM*)hmm.ToPointer());
        }

        /// <summary>
        /// calculates hand Mask from segmentation , mask will be in hand_points->img_mask
        /// </summary>
        /// <param name="hand_points">Storage with points found on each step of erosion</param>
        /// <param name="img_mask">Destination image</param>
        /// <param name="roi">ROI of segmented image</param>
        public static unsafe void CreateHandMask(IntPtr hand_points, IntPtr img_mask, IntPtr roi)
        {
            cvCreateHandMask((CvSeq*)hand_points.ToPointer(), (_IplImage*)img_mask.ToPointer(), (CvRect*)roi.ToPointer());
        }

        /// <summary>
        /// Draws subdivisions 
        /// </summary>
        /// <param name="subdiv">Subdivisions to draw</param>
        /// <param name="src">Source image to draw subdivisions to</param>
        /// <param name="dst">Destination image to draw subdivisions to</param>
        public static unsafe void DrawMosaic(IntPtr subdiv, IntPtr src, IntPtr dst)
        {
            icvDrawMosaic((CvSubdiv2D*)subdiv.ToPointer(), (_IplImage*)src.ToPointer(), (_IplImage*)dst.ToPointer());
        }
        
        /// <summary>
        /// Checks the <paramref name="subdiv"/> structure for errorness (by calling CV_CALL macro). 
        /// Use this function if you have destroyed the subdivision yourself and would like to check whether it is correct or not
        /// </summary>
        public static unsafe int Subdiv2DCheck(IntPtr subdiv)
        {
            return icvSubdiv2DCheck((CvSubdiv2D*)subdiv.ToPointer());
        }

        /// <summary>
        /// Every tuning parameter left out is passed as the literal 12345. Each overload differs
        /// only in how many leading parameters the caller supplies. Keep the literal identical in
        /// all three overloads so they stay consistent.
        /// </summary>
        public static unsafe void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, 12345d, 12345d, 12345d, 12345d, 12345d);
        }
        /// <summary>
        /// param1 is forwarded as given; the remaining four parameters keep the shared 12345
        /// literal.
        /// </summary>
        public static unsafe void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity, double param1)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, param1, 12345d, 12345d, 12345d, 12345d);
        }
        /// <summary>
        /// param1 and param2 are forwarded; the last three parameters keep the shared 12345
        /// literal.
        /// </summary>
        public static unsafe void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity, double param1, double param2)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, param1, param2, 12345d, 12345d, 12345d);
        }
   }
}
