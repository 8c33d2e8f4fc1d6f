using System;
using Zennotia;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Used to call from C/C++
    /// </summary>
    public static partial class ManagedCvInvoke
    {
        //Histograms
        #region Histogram

        /// <summary>
        /// Definition at line 38 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="hist1"></param>
        /// <param name="hist2"></param>
        /// <param name="dst_hist"></param>
        public unsafe static void CalcProbDensity(ManagedHistogram hist1, ManagedHistogram hist2, ManagedHistogram dst_hist)
        {
            // This overload forwards a fixed scale of 255 to the four-argument form.
            CalcProbDensity(hist1, hist2, dst_hist, 255);
        }

        /// <summary>
        /// Definition at line 38 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="hist1"></param>
        /// <param name="hist2"></param>
        /// <param name="dst_hist"></param>
        /// <param name="scale"></param>
        public unsafe static void CalcProbDensity(ManagedHistogram hist1, ManagedHistogram hist2, ManagedHistogram dst_hist, double scale)
        {
            cvCalcProbDensity(hist1.ToCvHistogramPointer(), hist2.ToCvHistogramPointer(), dst_hist.ToCvHistogramPointer(), scale);
        }

        /// <summary>
        /// Definition at line 1048 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public unsafe static void EqualizeHist(ManagedArr src, ManagedArr dst)
        {
            cvEqualizeHist(src.ToCvArrPointer(), dst.ToCvArrPointer());
        }


        #endregion

        //Distance Transform
        #region Distance Transform

        /// <summary>
        /// Definition at line 382 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public unsafe static void DistTransform(ManagedArr src, ManagedArr dst)
        {
            // The defaults are L2 distance with a 3x3 mask. The middle overload keeps the 3x3
            // mask.
            DistTransform(src, dst, DistanceType.CV_DIST_L2, DistanceTransformMask.CV_DIST_MASK_3);
        }

        /// <summary>
        /// Definition at line 382 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="distance_type"></param>
        public unsafe static void DistTransform(ManagedArr src, ManagedArr dst, DistanceType distance_type)
        {
            DistTransform(src, dst, distance_type, DistanceTransformMask.CV_DIST_MASK_3);
        }

        /// <summary>
        /// Definition at line 382 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="distance_type"></param>
        /// <param name="mask_size"></param>
        public unsafe static void DistTransform(ManagedArr src, ManagedArr dst, DistanceType distance_type, DistanceTransformMask mask_size)
        {
            // This call passes 0 and a null pointer for the last two native arguments, so only the
            // distance type and mask size can be chosen from managed code.
            cvDistTransform(src.ToCvArrPointer(), dst.ToCvArrPointer(), (int)distance_type, (int)mask_size, null, null);	

        }

        #endregion

        //Threshold and Adaptive Threshold
        #region Threshold and Adaptive Threshold


        /// <summary>
        /// Definition at line 1551 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="threshold"></param>
        /// <param name="max_value"></param>
        /// <param name="threshold_type"></param>
        public unsafe static double Threshold(ManagedArr src, ManagedArr dst, double threshold, double max_value, ThreshTypeFlag threshold_type)
        {
            // The value returned by the native threshold call is passed back unchanged.
            return cvThreshold(src.ToCvArrPointer(), dst.ToCvArrPointer(), threshold, max_value, (int)threshold_type);     
        }


        /// <summary>
        /// Definition at line 1652 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="max_value"></param>
        public unsafe static void AdaptiveThreshold(ManagedArr src, ManagedArr dst, double max_value)
        {
            // The AdaptiveThreshold overloads fall back to mean C, binary thresholding, block_size
            // 3 and param1 5, dropping them in that order.
            AdaptiveThreshold(src, dst, max_value, AdaptiveThreshMethod.CV_ADAPTIVE_THRESH_MEAN_C, ThreshTypeFlag.CV_THRESH_BINARY, 3, 5);
        }

        /// <summary>
        /// Definition at line 1652 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="max_value"></param>
        /// <param name="adaptive_method"></param>
        public unsafe static void AdaptiveThreshold(ManagedArr src, ManagedArr dst, double max_value, AdaptiveThreshMethod adaptive_method)
        {
            AdaptiveThreshold(src, dst, max_value, adaptive_method, ThreshTypeFlag.CV_THRESH_BINARY, 3, 5);
        }

        /// <summary>
        /// Definition at line 1652 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="max_value"></param>
        /// <param name="adaptive_method"></param>
        /// <param name="threshold_type"></param>
        public unsafe static void AdaptiveThreshold(ManagedArr src, ManagedArr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type)
        {
            AdaptiveThreshold(src, dst, max_value, adaptive_method, threshold_type, 3, 5);
        }

        /// <summary>
        /// Definition at line 1652 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="max_value"></param>
        /// <param name="adaptive_method"></param>
        /// <param name="threshold_type"></param>
        /// <param name="block_size"></param>
        public unsafe static void AdaptiveThreshold(ManagedArr src, ManagedArr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type, int block_size)
        {
            AdaptiveThreshold(src, dst, max_value, adaptive_method, threshold_type, block_size, 5);
        }

        /// <summary>
        /// Definition at line 1652 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="max_value"></param>
        /// <param name="adaptive_method"></param>
        /// <param name="threshold_type"></param>
        /// <param name="block_size"></param>
        /// <param name="param1"></param>
        public unsafe static void AdaptiveThreshold(ManagedArr src, ManagedArr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type, int block_size, double param1)
        {
            // The enums are cast to int because the native signature takes plain ints.
            cvAdaptiveThreshold(src.ToCvArrPointer(), dst.ToCvArrPointer(), max_value, (int)adaptive_method, (int)threshold_type, block_size, param1);
        }

        #endregion

        //Canny
        #region Canny

        /// <summary>
        /// Definition at line 1321 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="edges"></param>
        /// <param name="threshold1"></param>
        /// <param name="threshold2"></param>
        public unsafe static void Canny(ManagedArr image, ManagedArr edges, double threshold1, double threshold2)
        {
            // The default aperture is CV_AP_3. It is also the default for PreCornerDetect,
            // CornerEigenValsAndVecs, CornerMinEigenVal and CornerHarris.
            Canny(image, edges, threshold1, threshold2, ApertureSize.CV_AP_3);
           
        }

        /// <summary>
        /// Definition at line 1321 of file imgproc_c.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="edges"></param>
        /// <param name="threshold1"></param>
        /// <param name="threshold2"></param>
        /// <param name="aperture_size"></param>
        public unsafe static void Canny(ManagedArr image, ManagedArr edges, double threshold1, double threshold2, ApertureSize aperture_size)
        {
           cvCanny(image.ToCvArrPointer(), edges.ToCvArrPointer(), threshold1, threshold2, (int)aperture_size);
           
        }

        #endregion

        //Sobel Differential Operator.
        #region Sobel Differential Operator
        /// <summary>
        /// <para>Calculates the feature map for corner detection</para>
        /// <para>Definition at line 1038 of file imgproc.cpp.</para>
        /// </summary>
        /// <param name="image"></param>
        /// <param name="corners"></param>
        public unsafe static void PreCornerDetect(ManagedArr image, ManagedArr corners)
        {
            PreCornerDetect(image, corners, ApertureSize.CV_AP_3);
        }


        /// <summary>
        /// Calculates the feature map for corner detection
        /// Definition at line 1038 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="corners"></param>
        /// <param name="aperture_size"></param>
        public unsafe static void PreCornerDetect(ManagedArr image, ManagedArr corners, ApertureSize aperture_size)
        {
            cvPreCornerDetect(image.ToCvArrPointer(), corners.ToCvArrPointer(), (int)aperture_size);

        }

        /// <summary>
        /// <para>Calculates eigenvalues and eigenvectors of image blocks for corner detection</para>
        /// <para>Definition at line 1102 of file imgproc.cpp.</para>
        /// </summary>
        /// <param name="image"></param>
        /// <param name="eigenvv"></param>
        /// <param name="block_size"></param>
        public unsafe static void CornerEigenValsAndVecs(ManagedArr image, ManagedArr eigenvv, int block_size)
        {
            CornerEigenValsAndVecs(image, eigenvv, block_size, ApertureSize.CV_AP_3);
        }

        /// <summary>
        /// Calculates eigenvalues and eigenvectors of image blocks for corner detection
        /// Definition at line 1102 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="eigenvv"></param>
        /// <param name="block_size"></param>
        /// <param name="aperture_size"></param>
        public unsafe static void CornerEigenValsAndVecs(ManagedArr image, ManagedArr eigenvv, int block_size, ApertureSize aperture_size)
        {
            cvCornerEigenValsAndVecs(image.ToCvArrPointer(), eigenvv.ToCvArrPointer(), block_size, (int)aperture_size);
        }

        /// <summary>
        /// <para>Calculates minimal eigenvalue for corner detection</para>
        /// <para>Definition at line 1133 of file imgproc.cpp.</para>
        /// </summary>
        /// <param name="image"></param>
        /// <param name="eigenval"></param>
        /// <param name="block_size"></param>
        public unsafe static void CornerMinEigenVal(ManagedArr image, ManagedArr eigenval, int block_size)
        {
            CornerMinEigenVal(image, eigenval, block_size, ApertureSize.CV_AP_3);
        }

        /// <summary>
        /// Calculates minimal eigenvalue for corner detection
        /// Definition at line 1133 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="eigenval"></param>
        /// <param name="block_size"></param>
        /// <param name="aperture_size"></param>
        public unsafe static void CornerMinEigenVal(ManagedArr image, ManagedArr eigenval, int block_size, ApertureSize aperture_size)
        {
            cvCornerMinEigenVal(image.ToCvArrPointer(), eigenval.ToCvArrPointer(), block_size, (int)aperture_size);
        }

        /// <summary>
        /// <para>Harris corner detector</para>
        /// <para>Definition at line 1163 of file imgproc.cpp.</para>
        /// </summary>
        /// <param name="image"></param>
        /// <param name="harris"></param>
        /// <param name="block_size"></param>
        public unsafe static void CornerHarris(ManagedArr image, ManagedArr harris, int block_size)
        {
            // The Harris overloads default k to 0.04.
            CornerHarris(image, harris, block_size, ApertureSize.CV_AP_3, 0.04);
        }

        /// <summary>
        /// Harris corner detector
        /// Definition at line 1163 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="harris"></param>
        /// <param name="block_size"></param>
        /// <param name="aperture_size"></param>
        public unsafe static void CornerHarris(ManagedArr image, ManagedArr harris, int block_size, ApertureSize aperture_size)
        {
            CornerHarris(image, harris, block_size, aperture_size, 0.04);
        }

        /// <summary>
        /// Harris corner detector
        /// Definition at line 1163 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="harris"></param>
        /// <param name="block_size"></param>
        /// <param name="aperture_size"></param>
        /// <param name="k"></param>
        public unsafe static void CornerHarris(ManagedArr image, ManagedArr harris, int block_size, ApertureSize aperture_size, double k)
        {
            cvCornerHarris(image.ToCvArrPointer(), harris.ToCvArrPointer(), block_size, (int)aperture_size, k);
        }

        #endregion

        //Hough Transform
        #region Hough Transform

        /// <summary>
        /// Definition at line 1511 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="line_storage"></param>
        /// <param name="method"></param>
        /// <param name="rho"></param>
        /// <param name="theta"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughLines2(ManagedArr image, NativeHandleObject line_storage, HoughMethod method, double rho, double theta, int threshold)
        {
             // Passing 0 for both param1 and param2 hands the native call its zero values. The
             // overloads below supply param1 and then param2.
             return new ManagedSeq(cvHoughLines2(image.ToCvArrPointer(), line_storage.ToNativePointer(), (int)method, rho, theta, threshold, 0, 0));           
        }

        /// <summary>
        /// Definition at line 1511 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="line_storage"></param>
        /// <param name="method"></param>
        /// <param name="rho"></param>
        /// <param name="theta"></param>
        /// <param name="threshold"></param>
        /// <param name="param1"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughLines2(ManagedArr image, NativeHandleObject line_storage, HoughMethod method, double rho, double theta, int threshold, double param1)
        {
            return new ManagedSeq(cvHoughLines2(image.ToCvArrPointer(), line_storage.ToNativePointer(), (int)method, rho, theta, threshold, param1, 0));
        }

        /// <summary>
        /// Definition at line 1511 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="line_storage"></param>
        /// <param name="method"></param>
        /// <param name="rho"></param>
        /// <param name="theta"></param>
        /// <param name="threshold"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughLines2(ManagedArr image, NativeHandleObject line_storage, HoughMethod method, double rho, double theta, int threshold, double param1, double param2)
        {
            // The lines are allocated in line_storage, which must outlive the returned sequence.
            return new ManagedSeq(cvHoughLines2(image.ToCvArrPointer(), line_storage.ToNativePointer(), (int)method, rho, theta, threshold, param1, param2));
        }

        /// <summary>
        /// Definition at line 1806 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="circle_storage"></param>
        /// <param name="method"></param>
        /// <param name="dp"></param>
        /// <param name="min_dist"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughCircles(ManagedArr image, NativeHandleObject circle_storage, HoughMethod method, double dp, double min_dist)
        {
            // The defaults here are param1 100, param2 100, min_radius 0 and max_radius 0. The
            // longer overloads replace these from left to right.
            return new ManagedSeq(cvHoughCircles(image.ToCvArrPointer(), circle_storage.ToNativePointer(), (int)method, dp, min_dist, 100, 100, 0, 0));
        }

        /// <summary>
        /// Definition at line 1806 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="circle_storage"></param>
        /// <param name="method"></param>
        /// <param name="dp"></param>
        /// <param name="min_dist"></param>
        /// <param name="param1"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughCircles(ManagedArr image, NativeHandleObject circle_storage, HoughMethod method, double dp, double min_dist, double param1)
        {
            return new ManagedSeq(cvHoughCircles(image.ToCvArrPointer(), circle_storage.ToNativePointer(), (int)method, dp, min_dist, param1, 100, 0, 0));
        }

        /// <summary>
        /// Definition at line 1806 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="circle_storage"></param>
        /// <param name="method"></param>
        /// <param name="dp"></param>
        /// <param name="min_dist"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughCircles(ManagedArr image, NativeHandleObject circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2)
        {
            return new ManagedSeq(cvHoughCircles(image.ToCvArrPointer(), circle_storage.ToNativePointer(), (int)method, dp, min_dist, param1, param2, 0, 0));
        }

        /// <summary>
        /// Definition at line 1806 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="circle_storage"></param>
        /// <param name="method"></param>
        /// <param name="dp"></param>
        /// <param name="min_dist"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="min_radius"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughCircles(ManagedArr image, NativeHandleObject circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2, int min_radius)
        {
            return new ManagedSeq(cvHoughCircles(image.ToCvArrPointer(), circle_storage.ToNativePointer(), (int)method, dp, min_dist, param1, param2, min_radius, 0));
        }

        /// <summary>
        /// Definition at line 1806 of file imgproc.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="circle_storage"></param>
        /// <param name="method"></param>
        /// <param name="dp"></param>
        /// <param name="min_dist"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="min_radius"></param>
        /// <param name="max_radius"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HoughCircles(ManagedArr image, NativeHandleObject circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius)
        {
            // The circles are allocated in circle_storage, which must outlive the returned
            // sequence.
            return new ManagedSeq(cvHoughCircles(image.ToCvArrPointer(), circle_storage.ToNativePointer(), (int)method, dp, min_dist, param1, param2, min_radius, max_radius));
        }

        #endregion

        //feature tree and spill tree
        #region Feature Tree and Spill Tree

        /// <summary>
        /// Definition at line 53 of file featuretree.cpp.
        /// </summary>
        /// <param name="desc"></param>
        /// <returns></returns>
        public unsafe static ManagedFeatureTree CreateKDTree(ManagedMat desc)
        {
            // The second argument true is passed to every ManagedFeatureTree and ManagedLSH built
            // in this file. Each wrapper is created from a pointer that the native create call has
            // just returned.
            return new ManagedFeatureTree(cvCreateKDTree(desc.ToCvMatPointer()), true);
        }

        /// <summary>
        /// Definition at line 53 of file featuretree.cpp.
        /// </summary>
        /// <param name="raw_data"></param>
        /// <returns></returns>
        public unsafe static ManagedFeatureTree CreateSpillTree(ManagedMat raw_data)
        {
            // This overload forwards fixed defaults: naive 50, rho 0.7 and tau 0.1. The longer
            // overloads below replace these one at a time, from left to right.
            return new ManagedFeatureTree(cvCreateSpillTree(raw_data.ToCvMatPointer(), 50, 0.7, 0.1), true);
        }

        /// <summary>
        /// Definition at line 53 of file featuretree.cpp.
        /// </summary>
        /// <param name="raw_data"></param>
        /// <param name="naive"></param>
        /// <returns></returns>
        public unsafe static ManagedFeatureTree CreateSpillTree(ManagedMat raw_data, int naive)
        {
            return new ManagedFeatureTree(cvCreateSpillTree(raw_data.ToCvMatPointer(), naive, 0.7, 0.1), true);
        }

        /// <summary>
        /// Definition at line 53 of file featuretree.cpp.
        /// </summary>
        /// <param name="raw_data"></param>
        /// <param name="naive"></param>
        /// <param name="rho"></param>
        /// <returns></returns>
        public unsafe static ManagedFeatureTree CreateSpillTree(ManagedMat raw_data, int naive, double rho)
        {
            return new ManagedFeatureTree(cvCreateSpillTree(raw_data.ToCvMatPointer(), naive, rho, 0.1), true);
        }

        /// <summary>
        /// Definition at line 53 of file featuretree.cpp.
        /// </summary>
        /// <param name="raw_data"></param>
        /// <param name="naive"></param>
        /// <param name="rho"></param>
        /// <param name="tau"></param>
        /// <returns></returns>
        public unsafe static ManagedFeatureTree CreateSpillTree(ManagedMat raw_data, int naive, double rho, double tau)
        {
            return new ManagedFeatureTree(cvCreateSpillTree(raw_data.ToCvMatPointer(), naive, rho, tau), true);
        }

        /// <summary>
        /// Definition at line 456 of file featuretree.cpp.
        /// </summary>
        /// <param name="tr"></param>
         public unsafe static void ReleaseFeatureTree(ref ManagedFeatureTree tr)
         {
             // The native pointer is captured before the handle is cleared. If the order were
             // reversed, the release call would get a zero pointer and the tree would leak.
             CvFeatureTree* _tr = tr.ToCvFeatureTreePointer();
             
             cvReleaseFeatureTree(_tr);
             // The handle is zeroed right after the native release so this wrapper no longer
             // points at freed memory. Keep this after the release call, because the pointer is
             // read from the handle first. The parameter is passed by ref, but only the handle
             // field changes; the caller keeps the same wrapper object.
             tr.m_pHandle = IntPtr.Zero;
            
         }

         /// <summary>
         /// Definition at line 349 of file featuretree.cpp.
         /// </summary>
         /// <param name="tr"></param>
         /// <param name="query_points"></param>
         /// <param name="indices"></param>
         /// <param name="dist"></param>
         /// <param name="k"></param>
        public unsafe static void FindFeatures(ManagedFeatureTree tr, ManagedMat query_points, ManagedMat indices, ManagedMat dist, int k)
        {
                
            // This overload fixes emax at 20. Use the overload that takes emax to pick another
            // value.
            cvFindFeatures(tr.ToCvFeatureTreePointer(), query_points.ToCvMatPointer(), indices.ToCvMatPointer(), dist.ToCvMatPointer(), k, 20);    
        }

        /// <summary>
        /// Definition at line 349 of file featuretree.cpp.
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="query_points"></param>
        /// <param name="indices"></param>
        /// <param name="dist"></param>
        /// <param name="k"></param>
        /// <param name="emax"></param>
        public unsafe static void FindFeatures(ManagedFeatureTree tr, ManagedMat query_points, ManagedMat indices, ManagedMat dist, int k, int emax)
        {
            cvFindFeatures(tr.ToCvFeatureTreePointer(), query_points.ToCvMatPointer(), indices.ToCvMatPointer(), dist.ToCvMatPointer(), k, emax);
        }


        /// <summary>
        /// Definition at line 412 of file featuretree.cpp.
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="bounds_min"></param>
        /// <param name="bounds_max"></param>
        /// <param name="out_indices"></param>
        /// <returns></returns>
        public unsafe static int FindFeaturesBoxed(ManagedFeatureTree tr, ManagedMat bounds_min, ManagedMat bounds_max, ManagedMat out_indices)
        {
           // The native count is returned unchanged; out_indices is filled by the native call.
           return cvFindFeaturesBoxed(tr.ToCvFeatureTreePointer(), bounds_min.ToCvMatPointer(), bounds_max.ToCvMatPointer(), out_indices.ToCvMatPointer());
        }
        #endregion

        //locality sensitive hash
        #region Locality Sensitive Hash

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d)
        {
            // These are the defaults shared by the CreateLSH overloads: L 10, k 10, type CV64FC1,
            // r 4.0 and seed -1. Each longer overload replaces the next default in that order.
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, 10, 10, (int)MatFlag.CV64FC1, 4.0, -1), true);           
        }

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <param name="L"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d, int L)
        {
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, L, 10, (int)MatFlag.CV64FC1, 4.0, -1), true);
        }

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d, int L, int k)
        {
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, L, k, (int)MatFlag.CV64FC1, 4.0, -1), true);
        }

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d, int L, int k, MatFlag type)
        {
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, L, k, (int)type, 4.0, -1), true);
        }

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d, int L, int k, MatFlag type, double r)
        {
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, L, k, (int)type, r, -1), true);
        }

        /// <summary>
        /// Definition at line 95 of file lsh.cpp.
        /// </summary>
        /// <param name="ops"></param>
        /// <param name="d"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <param name="r"></param>
        /// <param name="seed"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateLSH(ManagedLSHOperations ops, int d, int L, int k, MatFlag type, double r, long seed)
        {
            return new ManagedLSH(cvCreateLSH(ops.ToCvLSHOperationsPointer(), d, L, k, (int)type, r, seed), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n)
        {
            // The CreateMemoryLSH overloads use the same defaults as CreateLSH: L 10, k 10, type
            // CV64FC1, r 4 and seed -1. Here r is written as an int literal and widened to double.
            return new ManagedLSH(cvCreateMemoryLSH(d, n, 10, 10, (int)MatFlag.CV64FC1, 4, -1), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <param name="L"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n, int L)
        {
            return new ManagedLSH(cvCreateMemoryLSH(d, n, L, 10, (int)MatFlag.CV64FC1, 4, -1), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n, int L, int k)
        {
            return new ManagedLSH(cvCreateMemoryLSH(d, n, L, k, (int)MatFlag.CV64FC1, 4, -1), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n, int L, int k, MatFlag type)
        {
            return new ManagedLSH(cvCreateMemoryLSH(d, n, L, k, (int)type, 4, -1), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n, int L, int k, MatFlag type, double r)
        {
            return new ManagedLSH(cvCreateMemoryLSH(d, n, L, k, (int)type, r, -1), true);
        }

        /// <summary>
        /// Definition at line 981 of file lsh.cpp.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <param name="L"></param>
        /// <param name="k"></param>
        /// <param name="type"></param>
        /// <param name="r"></param>
        /// <param name="seed"></param>
        /// <returns></returns>
        public unsafe static ManagedLSH CreateMemoryLSH(int d, int n, int L, int k, MatFlag type, double r, long seed)
        {
            return new ManagedLSH(cvCreateMemoryLSH(d, n, L, k, (int)type, r, seed), true);
        }

        /// <summary>
        /// Definition at line 343 of file lsh.cpp.
        /// </summary>
        /// <param name="lsh"></param>
        /// <returns></returns>
        public unsafe static uint HSize(ManagedLSH lsh)
        {
            // The native size is returned as uint with no conversion. The wrapper name HSize
            // differs from the native name LSHSize.
            return LSHSize(lsh.ToCvLSHPointer());                       
        }

        /// <summary>
        /// Definition at line 439 of file lsh.cpp.
        /// </summary>
        /// <param name="lsh"></param>
        /// <param name="data"></param>
        public unsafe static void LSHAdd(ManagedLSH lsh, ManagedMat data)
        {
            // Passing 0 for indices leaves the index output out. The overload that takes indices
            // passes its pointer instead.
            cvLSHAdd(lsh.ToCvLSHPointer(), data.ToCvMatPointer(), null);
        }

        /// <summary>
        /// Definition at line 439 of file lsh.cpp.
        /// </summary>
        /// <param name="lsh"></param>
        /// <param name="data"></param>
        /// <param name="indices"></param>
        public unsafe static void LSHAdd(ManagedLSH lsh, ManagedMat data, ManagedMat indices)
        {
            cvLSHAdd(lsh.ToCvLSHPointer(), data.ToCvMatPointer(), indices.ToCvMatPointer());           
        }

        /// <summary>
        /// Definition at line 658 of file lsh.cpp.
        /// </summary>
        /// <param name="lsh"></param>
        /// <param name="indices"></param>
        public unsafe static void LSHRemove(ManagedLSH lsh, ManagedMat indices)
        {
            cvLSHRemove(lsh.ToCvLSHPointer(), indices.ToCvMatPointer());
        }

        /// <summary>
        /// Definition at line 298 of file lsh.cpp.
        /// </summary>
        /// <param name="lsh"></param>
        /// <param name="query_points"></param>
        /// <param name="indices"></param>
        /// <param name="dist"></param>
        /// <param name="k"></param>
        /// <param name="emax"></param>
        public unsafe static void LSHQuery(ManagedLSH lsh, ManagedMat query_points, ManagedMat indices, ManagedMat dist, int k, int emax)
        {
            cvLSHQuery(lsh.ToCvLSHPointer(), query_points.ToCvMatPointer(), indices.ToCvMatPointer(), dist.ToCvMatPointer(), k, emax);
        }

        #endregion

        //Star Features
        #region Star Features

        /// <summary>
        /// The Star detector features correspond to local extrema of difference-of-filters in scale space
        /// Definition at line 97 of file star.cpp.
        /// </summary>
        /// <param name="img"></param>
        /// <param name="storage"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq GetStarKeypoints(ManagedArr img, ManagedMemStorage storage)
        {
             // The Star detector parameters are built fresh on every call from fixed values, so
             // callers cannot tune them through this method. The struct is passed by value to the
             // native call.
             CvStarDetectorParams param =  cvStarDetectorParams(45, 30, 10, 8, 5);
             // The returned sequence lives in storage, so storage must stay alive as long as the
             // ManagedSeq is in use.
             return new ManagedSeq(cvGetStarKeypoints(img.ToCvArrPointer(), storage.ToCvMemStoragePointer(), param));
            
        }

        #endregion

        //Haar Feature-based Cascade Classifier for Object Detection
        #region Haar Feature-based Cascade Classifier for Object Detection

        /// <summary>
        /// Definition at line 2202 of file haardetectobjects.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cascade"></param>
        /// <param name="storage"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HaarDetectObjects(ManagedArr image, ManagedHaarClassifierCascade cascade, ManagedMemStorage storage)
        {
            // A zero min_size is passed in every HaarDetectObjects overload.
            CvSize min_size = cvSize(0,0);
            // The defaults here are scale factor 1.1, min_neighbors 3 and flags 0. The longer
            // overloads replace them in that order.
            return new ManagedSeq(cvHaarDetectObjects(image.ToCvArrPointer(), cascade.ToCvHaarClassifierCascadePointer(), storage.ToCvMemStoragePointer(), 1.1, 3, 0, min_size));
            
        }

        /// <summary>
        /// Definition at line 2202 of file haardetectobjects.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cascade"></param>
        /// <param name="storage"></param>
        /// <param name="scale_factor"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HaarDetectObjects(ManagedArr image, ManagedHaarClassifierCascade cascade, ManagedMemStorage storage, double scale_factor)
        {
            CvSize min_size = cvSize(0, 0);
            return new ManagedSeq(cvHaarDetectObjects(image.ToCvArrPointer(), cascade.ToCvHaarClassifierCascadePointer(), storage.ToCvMemStoragePointer(), scale_factor, 3, 0, min_size));
     
        }

        /// <summary>
        /// Definition at line 2202 of file haardetectobjects.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cascade"></param>
        /// <param name="storage"></param>
        /// <param name="scale_factor"></param>
        /// <param name="min_neighbors"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HaarDetectObjects(ManagedArr image, ManagedHaarClassifierCascade cascade, ManagedMemStorage storage, double scale_factor, int min_neighbors)
        {
            CvSize min_size = cvSize(0, 0);
            return new ManagedSeq(cvHaarDetectObjects(image.ToCvArrPointer(), cascade.ToCvHaarClassifierCascadePointer(), storage.ToCvMemStoragePointer(), scale_factor, min_neighbors, 0, min_size));
     
        }

        /// <summary>
        /// Definition at line 2202 of file haardetectobjects.cpp.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="cascade"></param>
        /// <param name="storage"></param>
        /// <param name="scale_factor"></param>
        /// <param name="min_neighbors"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public unsafe static ManagedSeq HaarDetectObjects(ManagedArr image, ManagedHaarClassifierCascade cascade, ManagedMemStorage storage, double scale_factor, int min_neighbors, HaarFlag flags)
        {
            CvSize min_size = cvSize(0, 0);         
            // The flags are cast to int from HaarFlag, so combined enum values are passed through
            // unchanged as their bit pattern.
            return new ManagedSeq(cvHaarDetectObjects(image.ToCvArrPointer(), cascade.ToCvHaarClassifierCascadePointer(), storage.ToCvMemStoragePointer(), scale_factor, min_neighbors, (int)flags, min_size));
        }

        /// <summary>
        /// Assigns images to the hidden cascade.
        /// </summary>
        /// <param name="cascade"></param>
        /// <param name="sum"></param>
        /// <param name="sqsum"></param>
        /// <param name="tilted_sum"></param>
        /// <param name="scale"></param>
        public unsafe static void SetImagesForHaarClassifierCascade(ManagedHaarClassifierCascade cascade, ManagedArr sum, ManagedArr sqsum, ManagedArr tilted_sum, double scale)
        {
            // This call passes the sum, sqsum and tilted_sum images to the native cascade. Call it
            // before running detection that depends on them.
            cvSetImagesForHaarClassifierCascade(cascade.ToCvHaarClassifierCascadePointer(), sum.ToCvArrPointer(), sqsum.ToCvArrPointer(), tilted_sum.ToCvArrPointer(), scale);
        }


        #endregion

        #region Camera Calibration and 3D Reconstruction

        #region Camera Calibration

        /// <summary>
        /// Undistort an image.
        /// Definition at line 172 of file undistort.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="camera_matrix"></param>
        /// <param name="distortion_coeffs"></param>
        public unsafe static void Undistort2(ManagedArr src, ManagedArr dst, ManagedMat camera_matrix, ManagedMat distortion_coeffs)
        {
            // The camera matrix and the distortion coefficients are passed straight to the native
            // undistort call.
            cvUndistort2(src.ToCvArrPointer(), dst.ToCvArrPointer(), camera_matrix.ToCvMatPointer(), distortion_coeffs.ToCvMatPointer());
        }

        /// <summary>
        /// Definition at line 68 of file undistort.cpp.
        /// </summary>
        /// <param name="camera_matrix"></param>
        /// <param name="distortion_coeffs"></param>
        /// <param name="mapx"></param>
        /// <param name="mapy"></param>
        public unsafe static void InitUndistortMap(ManagedMat camera_matrix, ManagedMat distortion_coeffs, ManagedArr mapx, ManagedArr mapy)
        {
            cvInitUndistortMap(camera_matrix.ToCvMatPointer(), distortion_coeffs.ToCvMatPointer(), mapx.ToCvArrPointer(), mapy.ToCvArrPointer()); 
        }

        /// <summary>
        /// Computes undistorion+rectification map for a head of stereo camera.
        /// Definition at line 116 of file fundam.cpp.
        /// </summary>
        /// <param name="camera_matrix"></param>
        /// <param name="dist_coeffs"></param>
        /// <param name="R"></param>
        /// <param name="new_camera_matrix"></param>
        /// <param name="mapx"></param>
        /// <param name="mapy"></param>
        public unsafe static void InitUndistortRectifyMap(ManagedMat camera_matrix, ManagedMat dist_coeffs, ManagedMat R, ManagedMat new_camera_matrix, ManagedArr mapx, ManagedArr mapy)
        {
            // R and new_camera_matrix are passed directly, so the caller supplies both.
            cvInitUndistortRectifyMap(camera_matrix.ToCvMatPointer(), dist_coeffs.ToCvMatPointer(), R.ToCvMatPointer(), new_camera_matrix.ToCvMatPointer(), mapx.ToCvArrPointer(), mapy.ToCvArrPointer());
        }

        #endregion

        #region 3D Reconstruction

        /// <summary>
        /// Undistorts 2D points using the camera matrix, 
        /// so that the transformed points will be rectilinear (distortion-free) 
        /// under the new camera matrix given by R, P.
        /// Definition at line 182 of file fundam.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="camera_matrix"></param>
        /// <param name="dist_coeffs"></param>
        public unsafe static void UndistortPoints(ManagedMat src, ManagedMat dst, ManagedMat camera_matrix, ManagedMat dist_coeffs)
        {
            // Zero for R and P passes null for both. The longer overloads supply R first and then
            // P.
            cvUndistortPoints(src.ToCvMatPointer(), dst.ToCvMatPointer(), camera_matrix.ToCvMatPointer(), dist_coeffs.ToCvMatPointer(), null, null);
        }

        /// <summary>
        /// Undistorts 2D points using the camera matrix, 
        /// so that the transformed points will be rectilinear (distortion-free) 
        /// under the new camera matrix given by R, P.
        /// Definition at line 182 of file fundam.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="camera_matrix"></param>
        /// <param name="dist_coeffs"></param>
        /// <param name="R"></param>
        public unsafe static void UndistortPoints(ManagedMat src, ManagedMat dst, ManagedMat camera_matrix, ManagedMat dist_coeffs, ManagedMat R)
        {
            cvUndistortPoints(src.ToCvMatPointer(), dst.ToCvMatPointer(), camera_matrix.ToCvMatPointer(), dist_coeffs.ToCvMatPointer(), R.ToCvMatPointer(), null);
        }

        /// <summary>
        /// Undistorts 2D points using the camera matrix, 
        /// so that the transformed points will be rectilinear (distortion-free) 
        /// under the new camera matrix given by R, P.
        /// Definition at line 182 of file fundam.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="camera_matrix"></param>
        /// <param name="dist_coeffs"></param>
        /// <param name="R"></param>
        /// <param name="P"></param>
        public unsafe static void UndistortPoints(ManagedMat src, ManagedMat dst, ManagedMat camera_matrix, ManagedMat dist_coeffs, ManagedMat R, ManagedMat P)
        {
            cvUndistortPoints(src.ToCvMatPointer(), dst.ToCvMatPointer(), camera_matrix.ToCvMatPointer(), dist_coeffs.ToCvMatPointer(), R.ToCvMatPointer(), P.ToCvMatPointer());
        }

        /// <summary>
        /// Convert rotation matrix to rotation vector or vice versa.
        /// Definition at line 1665 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <returns></returns>
        public unsafe static int Rodrigues2(ManagedMat src, ManagedMat dst)
        {
            // A null jacobian means only the converted rotation is produced. The overload below
            // also fills the jacobian.
            return cvRodrigues2(src.ToCvMatPointer(), dst.ToCvMatPointer(), null);
        }

        /// <summary>
        /// Convert rotation matrix to rotation vector or vice versa.
        /// Definition at line 1665 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="jacobian"></param>
        /// <returns></returns>
        public unsafe static int Rodrigues2(ManagedMat src, ManagedMat dst, ManagedMat jacobian)
        {
            return cvRodrigues2(src.ToCvMatPointer(), dst.ToCvMatPointer(), jacobian.ToCvMatPointer());           
        }

        /// <summary>
        /// Finds the perspective transformation between two planes.
        /// Definition at line 513 of file fundam.cpp.
        /// </summary>
        /// <param name="src_points"></param>
        /// <param name="dst_points"></param>
        /// <param name="homography"></param>
        /// <returns></returns>
        public unsafe static int FindHomography(ManagedMat src_points, ManagedMat dst_points, ManagedMat homography)
        {
            // The defaults here are method 0, reprojection threshold 0 and no mask. The longer
            // overloads add them in that order.
            return cvFindHomography(src_points.ToCvMatPointer(), dst_points.ToCvMatPointer(), homography.ToCvMatPointer(), 0, 0, null);
        }

        /// <summary>
        /// Finds the perspective transformation between two planes.
        /// Definition at line 513 of file fundam.cpp.
        /// </summary>
        /// <param name="src_points"></param>
        /// <param name="dst_points"></param>
        /// <param name="homography"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public unsafe static int FindHomography(ManagedMat src_points, ManagedMat dst_points, ManagedMat homography, FindHomographyMethod method)
        {
            return cvFindHomography(src_points.ToCvMatPointer(), dst_points.ToCvMatPointer(), homography.ToCvMatPointer(), (int)method, 0, null);
        }

        /// <summary>
        /// Finds the perspective transformation between two planes.
        /// Definition at line 513 of file fundam.cpp.
        /// </summary>
        /// <param name="src_points"></param>
        /// <param name="dst_points"></param>
        /// <param name="homography"></param>
        /// <param name="method"></param>
        /// <param name="ransacReprojThreshold"></param>
        /// <returns></returns>
        public unsafe static int FindHomography(ManagedMat src_points, ManagedMat dst_points, ManagedMat homography, FindHomographyMethod method, double ransacReprojThreshold)
        {
            return cvFindHomography(src_points.ToCvMatPointer(), dst_points.ToCvMatPointer(), homography.ToCvMatPointer(), (int)method, ransacReprojThreshold, null);
        }

        /// <summary>
        /// Finds the perspective transformation between two planes.
        /// Definition at line 513 of file fundam.cpp.
        /// </summary>
        /// <param name="src_points"></param>
        /// <param name="dst_points"></param>
        /// <param name="homography"></param>
        /// <param name="method"></param>
        /// <param name="ransacReprojThreshold"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public unsafe static int FindHomography(ManagedMat src_points, ManagedMat dst_points, ManagedMat homography, FindHomographyMethod method, double ransacReprojThreshold, ManagedMat mask)
        {
            return cvFindHomography(src_points.ToCvMatPointer(), dst_points.ToCvMatPointer(), homography.ToCvMatPointer(), (int)method, ransacReprojThreshold, mask.ToCvMatPointer());
        }

        #endregion


        #endregion

        #region Matrix Transformations

        /// <summary>
        /// Computes RQ decomposition for 3x3 matrices.
        /// Definition at line 433 of file fundam.cpp.
        /// </summary>
        /// <param name="matrixM"></param>
        /// <param name="matrixR"></param>
        /// <param name="matrixQ"></param>
        public unsafe static void RQDecomp3x3(ManagedMat matrixM, ManagedMat matrixR, ManagedMat matrixQ)
        {
            // The optional Qx, Qy and Qz outputs and the last output are passed as null. The
            // overloads below fill Qx, Qy and Qz in turn, but the seventh argument is always null.
            cvRQDecomp3x3(matrixM.ToCvMatPointer(), matrixR.ToCvMatPointer(), matrixQ.ToCvMatPointer(), null, null, null, null);
        }

        /// <summary>
        /// Computes RQ decomposition for 3x3 matrices.
        /// Definition at line 433 of file fundam.cpp.
        /// </summary>
        /// <param name="matrixM"></param>
        /// <param name="matrixR"></param>
        /// <param name="matrixQ"></param>
        /// <param name="matrixQx"></param>
        public unsafe static void RQDecomp3x3(ManagedMat matrixM, ManagedMat matrixR, ManagedMat matrixQ, ManagedMat matrixQx)
        {
            cvRQDecomp3x3(matrixM.ToCvMatPointer(), matrixR.ToCvMatPointer(), matrixQ.ToCvMatPointer(), matrixQx.ToCvMatPointer(), null, null, null);
        }

        /// <summary>
        /// Computes RQ decomposition for 3x3 matrices.
        /// Definition at line 433 of file fundam.cpp.
        /// </summary>
        /// <param name="matrixM"></param>
        /// <param name="matrixR"></param>
        /// <param name="matrixQ"></param>
        /// <param name="matrixQx"></param>
        /// <param name="matrixQy"></param>
        public unsafe static void RQDecomp3x3(ManagedMat matrixM, ManagedMat matrixR, ManagedMat matrixQ, ManagedMat matrixQx, ManagedMat matrixQy)
        {
            cvRQDecomp3x3(matrixM.ToCvMatPointer(), matrixR.ToCvMatPointer(), matrixQ.ToCvMatPointer(), matrixQx.ToCvMatPointer(), matrixQy.ToCvMatPointer(), null, null);
        }

        /// <summary>
        /// Computes RQ decomposition for 3x3 matrices.
        /// Definition at line 433 of file fundam.cpp.
        /// </summary>
        /// <param name="matrixM"></param>
        /// <param name="matrixR"></param>
        /// <param name="matrixQ"></param>
        /// <param name="matrixQx"></param>
        /// <param name="matrixQy"></param>
        /// <param name="matrixQz"></param>
        public unsafe static void RQDecomp3x3(ManagedMat matrixM, ManagedMat matrixR, ManagedMat matrixQ, ManagedMat matrixQx, ManagedMat matrixQy, ManagedMat matrixQz)
        {
            cvRQDecomp3x3(matrixM.ToCvMatPointer(), matrixR.ToCvMatPointer(), matrixQ.ToCvMatPointer(), matrixQx.ToCvMatPointer(), matrixQy.ToCvMatPointer(), matrixQz.ToCvMatPointer(), null);
        }
        /// <summary>
        /// Decomposes projection matrix to rotation matrix and camera intrinsic matrix.
        /// Definition at line 585 of file fundam.cpp.
        /// </summary>
        /// <param name="projMatr"></param>
        /// <param name="calibMatr"></param>
        /// <param name="rotMatr"></param>
        /// <param name="posVect"></param>
        public unsafe static void DecomposeProjectionMatrix(ManagedMat projMatr, ManagedMat calibMatr, ManagedMat rotMatr, ManagedMat posVect)
        {
            // The rotation X, Y and Z outputs and the final argument are passed as null. The
            // longer overloads add X, Y and Z in order, but the last argument is always null.
            cvDecomposeProjectionMatrix(projMatr.ToCvMatPointer(), calibMatr.ToCvMatPointer(), rotMatr.ToCvMatPointer(), posVect.ToCvMatPointer(), null, null, null, null);  
        }

        /// <summary>
        /// Decomposes projection matrix to rotation matrix and camera intrinsic matrix.
        /// Definition at line 585 of file fundam.cpp.
        /// </summary>
        /// <param name="projMatr"></param>
        /// <param name="calibMatr"></param>
        /// <param name="rotMatr"></param>
        /// <param name="posVect"></param>
        /// <param name="rotMatrX"></param>
        public unsafe static void DecomposeProjectionMatrix(ManagedMat projMatr, ManagedMat calibMatr, ManagedMat rotMatr, ManagedMat posVect, ManagedMat rotMatrX)
        {
            cvDecomposeProjectionMatrix(projMatr.ToCvMatPointer(), calibMatr.ToCvMatPointer(), rotMatr.ToCvMatPointer(), posVect.ToCvMatPointer(), rotMatrX.ToCvMatPointer(), null, null, null);
        }

        /// <summary>
        /// Decomposes projection matrix to rotation matrix and camera intrinsic matrix.
        /// Definition at line 585 of file fundam.cpp.
        /// </summary>
        /// <param name="projMatr"></param>
        /// <param name="calibMatr"></param>
        /// <param name="rotMatr"></param>
        /// <param name="posVect"></param>
        /// <param name="rotMatrX"></param>
        /// <param name="rotMatrY"></param>
        public unsafe static void DecomposeProjectionMatrix(ManagedMat projMatr, ManagedMat calibMatr, ManagedMat rotMatr, ManagedMat posVect, ManagedMat rotMatrX, ManagedMat rotMatrY)
        {
            cvDecomposeProjectionMatrix(projMatr.ToCvMatPointer(), calibMatr.ToCvMatPointer(), rotMatr.ToCvMatPointer(), posVect.ToCvMatPointer(), rotMatrX.ToCvMatPointer(), rotMatrY.ToCvMatPointer(), null, null);
        }

        /// <summary>
        /// Decomposes projection matrix to rotation matrix and camera intrinsic matrix.
        /// Definition at line 585 of file fundam.cpp.
        /// </summary>
        /// <param name="projMatr"></param>
        /// <param name="calibMatr"></param>
        /// <param name="rotMatr"></param>
        /// <param name="posVect"></param>
        /// <param name="rotMatrX"></param>
        /// <param name="rotMatrY"></param>
        /// <param name="rotMatrZ"></param>
        public unsafe static void DecomposeProjectionMatrix(ManagedMat projMatr, ManagedMat calibMatr, ManagedMat rotMatr, ManagedMat posVect, ManagedMat rotMatrX, ManagedMat rotMatrY, ManagedMat rotMatrZ)
        {
            cvDecomposeProjectionMatrix(projMatr.ToCvMatPointer(), calibMatr.ToCvMatPointer(), rotMatr.ToCvMatPointer(), posVect.ToCvMatPointer(), rotMatrX.ToCvMatPointer(), rotMatrY.ToCvMatPointer(), rotMatrZ.ToCvMatPointer(), null);
        }

        /// <summary>
        /// Computes partial derivatives of the matrix product for each multiplied matrix.
        /// Definition at line 521 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="dABdA"></param>
        /// <param name="dABdB"></param>
        public unsafe static void CalcMatMulDeriv(ManagedMat A, ManagedMat B, ManagedMat dABdA, ManagedMat dABdB)
        {
            cvCalcMatMulDeriv(A.ToCvMatPointer(), B.ToCvMatPointer(), dABdA.ToCvMatPointer(), dABdB.ToCvMatPointer());
        }

        /// <summary>
        /// Combines two rotation-and-shift transformations.
        /// Definition at line 1687 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="_rvec1"></param>
        /// <param name="_tvec1"></param>
        /// <param name="_rvec2"></param>
        /// <param name="_tvec2"></param>
        /// <param name="_rvec3"></param>
        /// <param name="_tvec3"></param>
        public unsafe static void ComposeRT(ManagedMat _rvec1, ManagedMat _tvec1, ManagedMat _rvec2, ManagedMat _tvec2, ManagedMat _rvec3, ManagedMat _tvec3)
        {
            // All eight derivative outputs are passed as null. The longer overloads fill only
            // dr3dr1, then dr3dt1, then dr3dr2, and the rest always stay null.
            cvComposeRT(_rvec1.ToCvMatPointer(), _tvec1.ToCvMatPointer(), _rvec2.ToCvMatPointer(), _tvec2.ToCvMatPointer(), _rvec3.ToCvMatPointer(), _tvec3.ToCvMatPointer(), null, null, null, null, null, null, null, null);  
        }
        
        /// <summary>
        /// Combines two rotation-and-shift transformations.
        /// Definition at line 1687 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="_rvec1"></param>
        /// <param name="_tvec1"></param>
        /// <param name="_rvec2"></param>
        /// <param name="_tvec2"></param>
        /// <param name="_rvec3"></param>
        /// <param name="_tvec3"></param>
        /// <param name="dr3dr1"></param>
        public unsafe static void ComposeRT(ManagedMat _rvec1, ManagedMat _tvec1, ManagedMat _rvec2, ManagedMat _tvec2, ManagedMat _rvec3, ManagedMat _tvec3, ManagedMat dr3dr1)
        {
            cvComposeRT(_rvec1.ToCvMatPointer(), _tvec1.ToCvMatPointer(), _rvec2.ToCvMatPointer(), _tvec2.ToCvMatPointer(), _rvec3.ToCvMatPointer(), _tvec3.ToCvMatPointer(), dr3dr1.ToCvMatPointer(), null, null, null, null, null, null, null);  
        }

        /// <summary>
        /// Combines two rotation-and-shift transformations.
        /// Definition at line 1687 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="_rvec1"></param>
        /// <param name="_tvec1"></param>
        /// <param name="_rvec2"></param>
        /// <param name="_tvec2"></param>
        /// <param name="_rvec3"></param>
        /// <param name="_tvec3"></param>
        /// <param name="dr3dr1"></param>
        /// <param name="dr3dt1"></param>
        public unsafe static void ComposeRT(ManagedMat _rvec1, ManagedMat _tvec1, ManagedMat _rvec2, ManagedMat _tvec2, ManagedMat _rvec3, ManagedMat _tvec3, ManagedMat dr3dr1, ManagedMat dr3dt1)
        {
            cvComposeRT(_rvec1.ToCvMatPointer(), _tvec1.ToCvMatPointer(), _rvec2.ToCvMatPointer(), _tvec2.ToCvMatPointer(), _rvec3.ToCvMatPointer(), _tvec3.ToCvMatPointer(), dr3dr1.ToCvMatPointer(), dr3dt1.ToCvMatPointer(), null, null, null, null, null, null);  
        }

        /// <summary>
        /// Combines two rotation-and-shift transformations.
        /// Definition at line 1687 of file cvcalibration.cpp.
        /// </summary>
        /// <param name="_rvec1"></param>
        /// <param name="_tvec1"></param>
        /// <param name="_rvec2"></param>
        /// <param name="_tvec2"></param>
        /// <param name="_rvec3"></param>
        /// <param name="_tvec3"></param>
        /// <param name="dr3dr1"></param>
        /// <param name="dr3dt1"></param>
        /// <param name="dr3dr2"></param>
        public unsafe static void ComposeRT(ManagedMat _rvec1, ManagedMat _tvec1, ManagedMat _rvec2, ManagedMat _tvec2, ManagedMat _rvec3, ManagedMat _tvec3, ManagedMat dr3dr1, ManagedMat dr3dt1, ManagedMat dr3dr2)
        {
            cvComposeRT(_rvec1.ToCvMatPointer(), _tvec1.ToCvMatPointer(), _rvec2.ToCvMatPointer(), _tvec2.ToCvMatPointer(), _rvec3.ToCvMatPointer(), _tvec3.ToCvMatPointer(), dr3dr1.ToCvMatPointer(), dr3dt1.ToCvMatPointer(), dr3dr2.ToCvMatPointer(), null, null, null, null, null);  
        }


        #endregion



    }
}
