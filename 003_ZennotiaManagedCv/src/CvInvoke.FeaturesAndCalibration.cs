/*
 * Thin static wrappers that pass managed IntPtr handles to native computer-vision routines:
 * thresholding, edge and corner detection, Hough transforms, line fitting, kd/spill-tree and LSH
 * nearest-neighbour search, star keypoints, Haar cascade detection, and camera undistortion and
 * decomposition. Each method calls ToPointer on its IntPtr arguments, casts the result to the
 * native struct pointer the callee expects, and passes enums as their int values. Shorter
 * overloads fill the trailing parameters with fixed defaults and pass null for optional native
 * pointers, which is the same thing IntPtr.Zero gives in the longer overloads. No state is kept
 * here, and the tree and LSH handles returned are freed only through the matching release
 * wrappers.
 */
using System;
using Zennotia.ManagedCv.Lite.Win32;

namespace Zennotia.ManagedCv
{
    public static unsafe partial class CvInvoke
    {
        #region feature.h

        /// <summary>
        /// The shortest overload passes threshold type 0, block size 3 and param1 5. block_size is
        /// the side of the square neighbourhood each pixel's local threshold is computed over, and
        /// the native routine expects an odd value of at least 3.
        /// </summary>
        public static void AdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, AdaptiveThreshMethod adaptive_method)
        {
            cxcore.cvAdaptiveThreshold(src.ToPointer(), dst.ToPointer(), max_value, (int)adaptive_method, 0, 3, 5);
        }

        /// <summary>
        /// Adds threshold_type, which is cast to int. Block size stays at 3 and param1 at 5, the
        /// same as in the shortest overload.
        /// </summary>
        public static void AdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type)
        {
            cxcore.cvAdaptiveThreshold(src.ToPointer(), dst.ToPointer(), max_value, (int)adaptive_method, (int)threshold_type, 3, 5);
        }

        /// <summary>
        /// Only param1 keeps its default of 5. With the mean method, that constant is subtracted
        /// from the local average, so a neighbourhood mean of 120 gives a threshold of 115.
        /// </summary>
        public static void AdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type, int block_size)
        {
            cxcore.cvAdaptiveThreshold(src.ToPointer(), dst.ToPointer(), max_value, (int)adaptive_method, (int)threshold_type, block_size, 5);
        }

        /// <summary>
        /// Every argument is forwarded unchanged, so the defaults used by the other three overloads
        /// can be reproduced here as threshold type 0, block size 3 and param1 5.
        /// </summary>
        public static void AdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, AdaptiveThreshMethod adaptive_method, ThreshTypeFlag threshold_type, int block_size, double param1)
        {
            cxcore.cvAdaptiveThreshold(src.ToPointer(), dst.ToPointer(), max_value, (int)adaptive_method, (int)threshold_type, block_size, param1);
        }

        public static void Canny(IntPtr image, IntPtr edges, double threshold1, double threshold2)
        {
            // The Sobel aperture is fixed at 3. The two thresholds drive hysteresis: gradients
            // above the larger one start edges, and gradients above the smaller one only extend
            // edges that are already connected.
            cxcore.cvCanny(image.ToPointer(), edges.ToPointer(), threshold1, threshold2, 3);
        }

        /// <summary>
        /// The aperture is the ApertureSize enum's integer value, so that enum's members must hold
        /// the numeric kernel sizes the native routine accepts.
        /// </summary>
        public static void Canny(IntPtr image, IntPtr edges, double threshold1, double threshold2, ApertureSize aperture_size)
        {
            cxcore.cvCanny(image.ToPointer(), edges.ToPointer(), threshold1, threshold2, (int)aperture_size);
        }

        public static void PreCornerDetect(IntPtr image, IntPtr corners)
        {
            // Aperture 3 is the same default Canny uses. The corners image receives a per-pixel
            // response that the caller thresholds or searches for extrema.
            cxcore.cvPreCornerDetect(image.ToPointer(), corners.ToPointer(), 3);
        }

        /// <summary>
        /// Same call, with the caller's aperture cast to int instead of the fixed 3.
        /// </summary>
        public static void PreCornerDetect(IntPtr image, IntPtr corners, ApertureSize aperture_size)
        {
            cxcore.cvPreCornerDetect(image.ToPointer(), corners.ToPointer(), (int)aperture_size);
        }

        public static void CornerEigenValsAndVecs(IntPtr image, IntPtr eigenvv, int block_size)
        {
            // The aperture defaults to 3. The eigenvv image must be six times as wide as the
            // input, because each pixel stores two eigenvalues and two 2-component eigenvectors.
            cxcore.cvCornerEigenValsAndVecs(image.ToPointer(), eigenvv.ToPointer(), block_size, 3);
        }

        /// <summary>
        /// Same call with the caller's aperture. block_size is the neighbourhood over which the
        /// gradient covariance matrix is summed.
        /// </summary>
        public static void CornerEigenValsAndVecs(IntPtr image, IntPtr eigenvv, int block_size, ApertureSize aperture_size)
        {
            cxcore.cvCornerEigenValsAndVecs(image.ToPointer(), eigenvv.ToPointer(), block_size, (int)aperture_size);
        }

        public static void CornerMinEigenVal(IntPtr image, IntPtr eigenval, int block_size)
        {
            // The aperture defaults to 3. The output gets only the smaller eigenvalue per pixel,
            // and that value is the score the min-eigenvalue corner test ranks by.
            cxcore.cvCornerMinEigenVal(image.ToPointer(), eigenval.ToPointer(), block_size, 3);
        }

        public static void CornerMinEigenVal(IntPtr image, IntPtr eigenval, int block_size, ApertureSize aperture_size)
        {
            cxcore.cvCornerMinEigenVal(image.ToPointer(), eigenval.ToPointer(), block_size, (int)aperture_size);
        }

        /// <summary>
        /// The Harris free parameter k defaults to 0.04 and the aperture to 3. The response is
        /// det(M) − k·trace(M)², so det 10 and trace 10 give 10 − 0.04·100 = 6.
        /// </summary>
        public static void CornerHarris(IntPtr image, IntPtr harris_responce, int block_size)
        {
            cxcore.cvCornerHarris(image.ToPointer(), harris_responce.ToPointer(), block_size, 3, 0.04);
        }

        public static void CornerHarris(IntPtr image, IntPtr harris_responce, int block_size, ApertureSize aperture_size)
        {
            cxcore.cvCornerHarris(image.ToPointer(), harris_responce.ToPointer(), block_size, (int)aperture_size, 0.04);
        }

        /// <summary>
        /// Every Harris argument is explicit here. A larger k lowers responses along edges, where
        /// the trace is large compared with the determinant.
        /// </summary>
        public static void CornerHarris(IntPtr image, IntPtr harris_responce, int block_size, ApertureSize aperture_size, double k)
        {
            cxcore.cvCornerHarris(image.ToPointer(), harris_responce.ToPointer(), block_size, (int)aperture_size, k);
        }

        /// <summary>
        /// eig_image and temp_image are scratch images for the native routine. corner_count points
        /// to an int that the native call reads as the capacity of the corners buffer and
        /// overwrites with the number of corners found.
        /// </summary>
        public static void GoodFeaturesToTrack(IntPtr image, IntPtr eig_image, IntPtr temp_image, IntPtr corners, IntPtr corner_count, double quality_level, double min_distance)
        {
            // corners is reinterpreted as CvPoint2D32f*, so it must address at least *corner_count
            // contiguous float pairs. Defaults: no mask, block size 3, min-eigenvalue scoring, and
            // k 0.04, which matters only when Harris scoring is on. A corner is kept only if its
            // score is at least quality_level times the strongest score, so a best of 200 with
            // quality 0.01 sets the cut at 2.
            cxcore.cvGoodFeaturesToTrack(image.ToPointer(), eig_image.ToPointer(), temp_image.ToPointer(), (CvPoint2D32f*)corners.ToPointer(), (int*)corner_count.ToPointer(), quality_level, min_distance, (void*)0, 3, 0, 0.04);
        }

        /// <summary>
        /// The mask restricts the search to its nonzero pixels. Passing IntPtr.Zero gives the same
        /// null mask the first overload uses.
        /// </summary>
        public static void GoodFeaturesToTrack(IntPtr image, IntPtr eig_image, IntPtr temp_image, IntPtr corners, IntPtr corner_count, double quality_level, double min_distance, IntPtr mask)
        {
            cxcore.cvGoodFeaturesToTrack(image.ToPointer(), eig_image.ToPointer(), temp_image.ToPointer(), (CvPoint2D32f*)corners.ToPointer(), (int*)corner_count.ToPointer(), quality_level, min_distance, mask.ToPointer(), 3, 0, 0.04);
        }

        /// <summary>
        /// block_size replaces the default of 3 as the averaging window for the corner score.
        /// Harris scoring stays off.
        /// </summary>
        public static void GoodFeaturesToTrack(IntPtr image, IntPtr eig_image, IntPtr temp_image, IntPtr corners, IntPtr corner_count, double quality_level, double min_distance, IntPtr mask, int block_size)
        {
            cxcore.cvGoodFeaturesToTrack(image.ToPointer(), eig_image.ToPointer(), temp_image.ToPointer(), (CvPoint2D32f*)corners.ToPointer(), (int*)corner_count.ToPointer(), quality_level, min_distance, mask.ToPointer(), block_size, 0, 0.04);
        }

        public static void GoodFeaturesToTrack(IntPtr image, IntPtr eig_image, IntPtr temp_image, IntPtr corners, IntPtr corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, bool use_harris)
        {
            // The bool becomes 1 or 0 for the native int flag. k stays at 0.04, which only applies
            // when use_harris is true.
            cxcore.cvGoodFeaturesToTrack(image.ToPointer(), eig_image.ToPointer(), temp_image.ToPointer(), (CvPoint2D32f*)corners.ToPointer(), (int*)corner_count.ToPointer(), quality_level, min_distance, mask.ToPointer(), block_size, use_harris ? 1 : 0, 0.04);
        }

        /// <summary>
        /// Every tuning value is forwarded. k is read only when use_harris is true.
        /// </summary>
        public static void GoodFeaturesToTrack(IntPtr image, IntPtr eig_image, IntPtr temp_image, IntPtr corners, IntPtr corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, bool use_harris, double k)
        {
            cxcore.cvGoodFeaturesToTrack(image.ToPointer(), eig_image.ToPointer(), temp_image.ToPointer(), (CvPoint2D32f*)corners.ToPointer(), (int*)corner_count.ToPointer(), quality_level, min_distance, mask.ToPointer(), block_size, use_harris ? 1 : 0, k);
        }

        #endregion

        #region imgproc\imgproc.h

        /// <summary>
        /// rho and theta set the accumulator resolution, so rho 1 with theta π/180 gives 1-pixel by
        /// 1-degree bins. threshold is the minimum number of votes a line needs.
        /// </summary>
        public static IntPtr HoughLines2(IntPtr image, IntPtr line_storage, HoughMethod method, double rho, double theta, int threshold)
        {
            // This overload passes 0 for both method parameters. The native pointer returned is
            // wrapped as is, and a null result becomes IntPtr.Zero.
            return new IntPtr(cxcore.cvHoughLines2(image.ToPointer(), line_storage.ToPointer(), (int)method, rho, theta, threshold, 0, 0));
        }

        /// <summary>
        /// param1 is forwarded and param2 stays 0. For the probabilistic method, these two hold the
        /// minimum segment length and the maximum gap joined within a segment.
        /// </summary>
        public static IntPtr HoughLines2(IntPtr image, IntPtr line_storage, HoughMethod method, double rho, double theta, int threshold, double param1)
        {
            return new IntPtr(cxcore.cvHoughLines2(image.ToPointer(), line_storage.ToPointer(), (int)method, rho, theta, threshold, param1, 0));
        }

        public static IntPtr HoughLines2(IntPtr image, IntPtr line_storage, HoughMethod method, double rho, double theta, int threshold, double param1, double param2)
        {
            return new IntPtr(cxcore.cvHoughLines2(image.ToPointer(), line_storage.ToPointer(), (int)method, rho, theta, threshold, param1, param2));
        }

        /// <summary>
        /// dp is the inverse ratio of accumulator resolution to image resolution, so dp 2 makes the
        /// accumulator half the image's width and height. min_dist is the minimum distance between
        /// detected centres.
        /// </summary>
        public static IntPtr HoughCircles(IntPtr image, IntPtr circle_storage, HoughMethod method, double dp, double min_dist)
        {
            // This overload uses 100 for both the edge threshold (param1) and the accumulator
            // threshold (param2). A radius of 0 for both bounds leaves the radius range open.
            return new IntPtr(imgproc.cvHoughCircles(image.ToPointer(), circle_storage.ToPointer(), (int)method, dp, min_dist, 100, 100, 0, 0));
        }

        /// <summary>
        /// Only the upper edge-detector threshold changes. The accumulator threshold stays 100 and
        /// the radius range stays open.
        /// </summary>
        public static IntPtr HoughCircles(IntPtr image, IntPtr circle_storage, HoughMethod method, double dp, double min_dist, double param1)
        {
            return new IntPtr(imgproc.cvHoughCircles(image.ToPointer(), circle_storage.ToPointer(), (int)method, dp, min_dist, param1, 100, 0, 0));
        }

        /// <summary>
        /// A lower param2 accepts centres with fewer votes, which finds more circles and more false
        /// ones.
        /// </summary>
        public static IntPtr HoughCircles(IntPtr image, IntPtr circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2)
        {
            return new IntPtr(imgproc.cvHoughCircles(image.ToPointer(), circle_storage.ToPointer(), (int)method, dp, min_dist, param1, param2, 0, 0));
        }

        /// <summary>
        /// min_radius is forwarded while max_radius stays 0, so only the lower radius bound
        /// applies.
        /// </summary>
        public static IntPtr HoughCircles(IntPtr image, IntPtr circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2, int min_radius)
        {
            return new IntPtr(imgproc.cvHoughCircles(image.ToPointer(), circle_storage.ToPointer(), (int)method, dp, min_dist, param1, param2, min_radius, 0));
        }

        /// <summary>
        /// Every Hough circle argument is explicit. Passing 0 for both radii matches the unbounded
        /// default of the shorter overloads.
        /// </summary>
        public static IntPtr HoughCircles(IntPtr image, IntPtr circle_storage, HoughMethod method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius)
        {
            return new IntPtr(imgproc.cvHoughCircles(image.ToPointer(), circle_storage.ToPointer(), (int)method, dp, min_dist, param1, param2, min_radius, max_radius));
        }

        /// <summary>
        /// param is the numeric parameter of the chosen distance type. reps and aeps are the
        /// accuracy targets for the line's distance and angle.
        /// </summary>
        public static void FitLine(IntPtr points, DistanceType dist_type, double param, double reps, double aeps, IntPtr line)
        {
            // line is reinterpreted as float*, so it must have room for the result: 4 floats for
            // 2D points (direction vx, vy, then a point x0, y0) or 6 for 3D points.
            imgproc.cvFitLine(points.ToPointer(), (int)dist_type, param, reps, aeps, (float*)line.ToPointer());
        }

        #endregion

        #region kdtree.h

        /// <summary>
        /// Creates a kd-tree with default parameters
        /// </summary>
        /// <param name="desc">one row per feature point</param>
        /// <returns>algorithm handle</returns>
        public static IntPtr CreateKDTree(IntPtr desc)
        {
            // desc is reinterpreted as CvMat* without any check, so it must point to a real matrix
            // header. The handle returned must later go to ReleaseFeatureTree.
            return new IntPtr(cvkdtree.cvCreateKDTree((CvMat*)desc.ToPointer()));
        }

        /// <summary>
        /// Creates a spill-tree with default parameters.
        /// </summary>
        /// <param name="raw_data">features, one per row.</param>
        /// <returns>algorithm handle</returns>
        public static IntPtr CreateSpillTree(IntPtr raw_data)
        {
            // The naive threshold 50, rho 0.7 and tau 0.1 are used in the shorter overloads for
            // any argument the caller leaves out.
            return new IntPtr(cvkdtree.cvCreateSpillTree((CvMat*)raw_data.ToPointer(), 50, 0.7, 0.1));
        }

        /// <summary>
        /// Creates a spill-tree with default parameters.
        /// </summary>
        /// <param name="raw_data">features, one per row.</param>
        /// <param name="naive">Threshold on the number of points. Nodes with less points than this are autmatically converted to buffer-nodes</param>
        /// <returns>algorithm handle</returns>
        public static IntPtr CreateSpillTree(IntPtr raw_data, int naive)
        {
            // Only the leaf-size threshold changes. rho stays 0.7 and tau stays 0.1.
            return new IntPtr(cvkdtree.cvCreateSpillTree((CvMat*)raw_data.ToPointer(), naive, 0.7, 0.1));
        }

        /// <summary>
        /// Creates a spill-tree with default parameters.
        /// </summary>
        /// <param name="raw_data">features, one per row.</param>
        /// <param name="naive">Threshold on the number of points. Nodes with less points than this are autmatically converted to buffer-nodes</param>
        /// <param name="rho">Overlapping region size (recommended value = 0.7)</param>
        /// <returns>algorithm handle</returns>
        public static IntPtr CreateSpillTree(IntPtr raw_data, int naive, double rho)
        {
            // rho is forwarded and tau stays 0.1.
            return new IntPtr(cvkdtree.cvCreateSpillTree((CvMat*)raw_data.ToPointer(), naive, rho, 0.1));
        }

        /// <summary>
        /// Creates a spill-tree with default parameters.
        /// </summary>
        /// <param name="raw_data">features, one per row.</param>
        /// <param name="naive">Threshold on the number of points. Nodes with less points than this are autmatically converted to buffer-nodes</param>
        /// <param name="rho">Overlapping region size (recommended value = 0.7)</param>
        /// <param name="tau">Overlapping region hyperplane closeness threshold (recommended value = 0.1)</param>
        /// <returns>algorithm handle</returns>
        public static IntPtr CreateSpillTree(IntPtr raw_data, int naive, double rho, double tau)
        {
            // Every spill-tree parameter is forwarded. The handle comes back wrapped, and a null
            // native result becomes IntPtr.Zero.
            return new IntPtr(cvkdtree.cvCreateSpillTree((CvMat*)raw_data.ToPointer(), naive, rho, tau));
        }

        /// <summary>
        /// Deallocates the tree’s structures.
        /// </summary>
        /// <param name="tr">The KD-tree/Spill-tree handle, returned by cvCreateKDTree() or cvCreateSpillTree().</param>
        public static void ReleaseFeatureTree(IntPtr tr)
        {
            // The handle is passed by value, so the caller's IntPtr still holds the freed address
            // afterwards. It must not be passed to FindFeatures or released again.
            cvkdtree.cvReleaseFeatureTree((CvFeatureTree*)tr.ToPointer());
        }


        /// <summary>
        /// Finds the K nearest neighbors of the query point(s).
        /// </summary>
        /// <param name="tr">The KD-tree or Spill-tree handle.</param>
        /// <param name="query_points">The query point or set of query points.</param>
        /// <param name="indices">The matrix that will indicate the indices of the k nearest neighbors of each query point within the tree. Must be initialized with k columns. The number of rows shoud be the same as in query_points (number of query points)</param>
        /// <param name="dist">The matrix that will give the distances from each query point to its k nearest neighbors. Must be initialized with k columns. The number of rows shoud be the same as in query_points (number of query points).</param>
        /// <param name="k">Number of nearest neighbors to search for</param>
        public static void FindFeatures(IntPtr tr, IntPtr query_points, IntPtr indices, IntPtr dist, int k)
        {
            // emax defaults to 20 leaf checks. indices and dist must already be sized to the query
            // row count by k columns, because the native routine writes into them.
            cvkdtree.cvFindFeatures((CvFeatureTree*)tr.ToPointer(), (CvMat*)query_points.ToPointer(), (CvMat*)indices.ToPointer(), (CvMat*)dist.ToPointer(), k, 20);
        }

        /// <summary>
        /// Finds the K nearest neighbors of the query point(s).
        /// </summary>
        /// <param name="tr">The KD-tree or Spill-tree handle.</param>
        /// <param name="query_points">The query point or set of query points.</param>
        /// <param name="indices">The matrix that will indicate the indices of the k nearest neighbors of each query point within the tree. Must be initialized with k columns. The number of rows shoud be the same as in query_points (number of query points)</param>
        /// <param name="dist">The matrix that will give the distances from each query point to its k nearest neighbors. Must be initialized with k columns. The number of rows shoud be the same as in query_points (number of query points).</param>
        /// <param name="k">Number of nearest neighbors to search for</param>
        /// <param name="emax">For Spill-Trees only! Maximum leaf nodes to check for performing defeatist search.</param>
        public static void FindFeatures(IntPtr tr, IntPtr query_points, IntPtr indices, IntPtr dist, int k, int emax)
        {
            // A larger emax lets a spill-tree search inspect more leaves, which trades speed for
            // accuracy in the neighbours it returns.
            cvkdtree.cvFindFeatures((CvFeatureTree*)tr.ToPointer(), (CvMat*)query_points.ToPointer(), (CvMat*)indices.ToPointer(), (CvMat*)dist.ToPointer(), k, emax);
        }

        /// <summary>
        /// Finds (in a kd-tree) or approximates (in a spill-tree) all the points contained in a given hypercube.
        /// </summary>
        /// <param name="tr">The kd-or Spill-Tree</param>
        /// <param name="bounds_min">Lower bounds of the hypercube, a single row with veclength columns</param>
        /// <param name="bounds_max">Upper bounds of the hypercube, a single row with veclength columns</param>
        /// <param name="out_indices">The vector in which the indices of the points are returned. Size must be at least the number of points stored in the tree (SIC!!). It should be initialized to -1.</param>
        /// <returns>number of points found</returns>
        public static int FindFeaturesBoxed(IntPtr tr, IntPtr bounds_min, IntPtr bounds_max, IntPtr out_indices)
        {
            // The returned count tells how many leading entries of out_indices hold real point
            // indices. Entries after that stay at the caller's initial values.
            return cvkdtree.cvFindFeaturesBoxed((CvFeatureTree*)tr.ToPointer(), (CvMat*)bounds_min.ToPointer(), (CvMat*)bounds_max.ToPointer(), (CvMat*)out_indices.ToPointer());
        }
        #endregion

        #region lshfeatures.h

        /// <summary>
        /// The shortest LSH creator passes 10 for L, 10 for k, the raw type value 6, radius 4 and
        /// seed -1. In the MatFlag overloads, that raw type value is replaced by the cast enum
        /// value.
        /// </summary>
        public static IntPtr CreateLSH(IntPtr ops, int d)
        {
            // ops must point to a CvLSHOperations table that supplies the storage callbacks. d is
            // the dimension of every vector later added or queried.
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, 10, 10, 6, 4, -1));
        }

        /// <summary>
        /// L sets how many hash tables are built. More tables usually raise recall, at the cost of
        /// memory and query time.
        /// </summary>
        public static IntPtr CreateLSH(IntPtr ops, int d, int L)
        {
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, L, 10, 6, 4, -1));
        }

        public static IntPtr CreateLSH(IntPtr ops, int d, int L, int k)
        {
            // k sets how many hash functions are concatenated per table. The other arguments keep
            // the defaults listed for the shortest overload.
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, L, k, 6, 4.0, -1));
        }

        /// <summary>
        /// The MatFlag value replaces the raw 6 as the element type of stored vectors, so data
        /// passed to LSHAdd and LSHQuery must use that element type.
        /// </summary>
        public static IntPtr CreateLSH(IntPtr ops, int d, int L, int k, MatFlag type)
        {
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, L, k, (int)type, 4.0, -1));
        }

        /// <summary>
        /// r is the bucket width of the hash projections and replaces the default 4.0. The seed
        /// stays -1.
        /// </summary>
        public static IntPtr CreateLSH(IntPtr ops, int d, int L, int k, MatFlag type, double r)
        {
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, L, k, (int)type, r, -1));
        }

        /// <summary>
        /// Every LSH parameter is forwarded, including the random seed. Passing the same seed with
        /// the same other arguments should give the same hash functions.
        /// </summary>
        public static IntPtr CreateLSH(IntPtr ops, int d, int L, int k, MatFlag type, double r, long seed)
        {
            return new IntPtr(lshfeatures.cvCreateLSH((CvLSHOperations*)ops.ToPointer(), d, L, k, (int)type, r, seed));
        }

        /// <summary>
        /// Same defaults as CreateLSH, except the native routine owns in-memory storage sized by n
        /// instead of using caller-supplied operations.
        /// </summary>
        public static IntPtr CreateMemoryLSH(int d, int n)
        {
            // d and n are forwarded as given. L 10, k 10, type 6, r 4.0 and seed -1 fill the rest.
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, 10, 10, 6, 4.0, -1));
        }

        public static IntPtr CreateMemoryLSH(int d, int n, int L)
        {
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, L, 10, 6, 4.0, -1));
        }

        public static IntPtr CreateMemoryLSH(int d, int n, int L, int k)
        {
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, L, k, 6, 4.0, -1));
        }

        /// <summary>
        /// As with CreateLSH, the MatFlag overload replaces the raw element type 6 with the enum's
        /// integer value.
        /// </summary>
        public static IntPtr CreateMemoryLSH(int d, int n, int L, int k, MatFlag type)
        {
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, L, k, (int)type, 4.0, -1));
        }

        public static IntPtr CreateMemoryLSH(int d, int n, int L, int k, MatFlag type, double r)
        {
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, L, k, (int)type, r, -1));
        }

        /// <summary>
        /// Every parameter is forwarded. The handle must later be freed with ReleaseLSH.
        /// </summary>
        public static IntPtr CreateMemoryLSH(int d, int n, int L, int k, MatFlag type, double r, long seed)
        {
            return new IntPtr(lshfeatures.cvCreateMemoryLSH(d, n, L, k, (int)type, r, seed));
        }

        /// <summary>
        /// Unlike ReleaseFeatureTree, this wrapper takes the address of a variable that holds the
        /// handle, not the handle itself.
        /// </summary>
        public static void ReleaseLSH(IntPtr lsh)
        {
            // The cast to CvLSH** means lsh must point to memory holding a CvLSH*. Passing the raw
            // handle from CreateLSH would make the native call treat the structure's first bytes
            // as a pointer.
            lshfeatures.cvReleaseLSH((CvLSH**)lsh.ToPointer());
        }

        /// <summary>
        /// The LSHSize result is passed through unchanged as an unsigned count.
        /// </summary>
        public static uint HSize(IntPtr lsh)
        {
            return lshfeatures.LSHSize((CvLSH*)lsh.ToPointer());
        }

        /// <summary>
        /// Every row of data is one d-dimensional vector with the element type chosen at creation.
        /// </summary>
        public static void LSHAdd(IntPtr lsh, IntPtr data)
        {
            // The null indices matrix means the caller does not receive the indices given to the
            // new rows, so those rows cannot be named to LSHRemove later.
            lshfeatures.cvLSHAdd((CvLSH*)lsh.ToPointer(), (CvMat*)data.ToPointer(), (CvMat*)0);
        }

        /// <summary>
        /// indices receives one entry per added row. Those values are what LSHRemove and the query
        /// results refer to.
        /// </summary>
        public static void LSHAdd(IntPtr lsh, IntPtr data, IntPtr indices)
        {
            lshfeatures.cvLSHAdd((CvLSH*)lsh.ToPointer(), (CvMat*)data.ToPointer(), (CvMat*)indices.ToPointer());
        }

        /// <summary>
        /// indices must hold values earlier reported by LSHAdd or LSHQuery for this same handle.
        /// </summary>
        public static void LSHRemove(IntPtr lsh, IntPtr indices)
        {
            lshfeatures.cvLSHRemove((CvLSH*)lsh.ToPointer(), (CvMat*)indices.ToPointer());
        }

        /// <summary>
        /// indices and dist must already be sized to the query row count by k columns. emax bounds
        /// how many candidate points are checked per query.
        /// </summary>
        public static void LSHQuery(IntPtr lsh, IntPtr query_points, IntPtr indices, IntPtr dist, int k, int emax)
        {
            lshfeatures.cvLSHQuery((CvLSH*)lsh.ToPointer(), (CvMat*)query_points.ToPointer(), (CvMat*)indices.ToPointer(), (CvMat*)dist.ToPointer(), k, emax);
        }

        #endregion

        #region ijintrin.h

        /// <summary>
        /// The returned pointer addresses a sequence allocated inside storage, so it stays usable
        /// only while that storage is neither cleared nor released.
        /// </summary>
        public static IntPtr GetStarKeypoints(IntPtr img, IntPtr storage)
        {
            // The detector parameters are rebuilt on every call from the same fixed values. They
            // are passed to the native call by value, so nothing here keeps them between calls.
            CvStarDetectorParams param = cxcore.cvStarDetectorParams(45, 30, 10, 8, 5);
            // storage is reinterpreted as CvMemStorage* with no check. img is passed untyped, as
            // the native signature takes void*.
            return new IntPtr(cxcore.cvGetStarKeypoints(img.ToPointer(), (CvMemStorage*)storage.ToPointer(), param));
        }

        #endregion

        #region objdetect.h

        /// <summary>
        /// As with ReleaseLSH, this takes the address of a variable holding the cascade pointer,
        /// because the argument is cast to a double pointer.
        /// </summary>
        public static void ReleaseHaarClassifierCascade(IntPtr cascade)
        {
            // The native call receives a CvHaarClassifierCascade**, so passing the cascade handle
            // itself would be read as the wrong level of indirection.
            objdetect.cvReleaseHaarClassifierCascade((CvHaarClassifierCascade**)cascade.ToPointer());
        }

        /// <summary>
        /// The default scale factor of 1.1 grows the search window about 10% per pass, so a
        /// 24-pixel window goes to 26.4 and then 29.04 pixels.
        /// </summary>
        public static IntPtr HaarDetectObjects(IntPtr image, IntPtr cascade, IntPtr storage)
        {
            // A 0 by 0 minimum size places no lower limit on the window size. The value is built
            // fresh in every overload.
            CvSize size = cxcore.cvSize(0, 0);
            // With min_neighbors 3, any group of fewer than 3 overlapping raw hits is dropped as
            // noise. Flags 0 selects no special search mode.
            return new IntPtr(objdetect.cvHaarDetectObjects(image.ToPointer(), (CvHaarClassifierCascade*)cascade.ToPointer(), (CvMemStorage*)storage.ToPointer(), 1.1, 3, 0, size));
        }

        public static IntPtr HaarDetectObjects(IntPtr image, IntPtr cascade, IntPtr storage, double scale_factor)
        {
            CvSize size = cxcore.cvSize(0, 0);
            return new IntPtr(objdetect.cvHaarDetectObjects(image.ToPointer(), (CvHaarClassifierCascade*)cascade.ToPointer(), (CvMemStorage*)storage.ToPointer(), scale_factor, 3, 0, size));
        }

        /// <summary>
        /// min_neighbors 0 would keep every raw hit without grouping, and larger values keep only
        /// more strongly confirmed objects.
        /// </summary>
        public static IntPtr HaarDetectObjects(IntPtr image, IntPtr cascade, IntPtr storage, double scale_factor, int min_neighbors)
        {
            CvSize size = cxcore.cvSize(0, 0);
            return new IntPtr(objdetect.cvHaarDetectObjects(image.ToPointer(), (CvHaarClassifierCascade*)cascade.ToPointer(), (CvMemStorage*)storage.ToPointer(), scale_factor, min_neighbors, 0, size));
        }

        /// <summary>
        /// The HaarFlag value is cast to int and passed as is, so combined flags must already be
        /// OR-ed into one enum value.
        /// </summary>
        public static IntPtr HaarDetectObjects(IntPtr image, IntPtr cascade, IntPtr storage, double scale_factor, int min_neighbors, HaarFlag flags)
        {
            CvSize size = cxcore.cvSize(0, 0);
            return new IntPtr(objdetect.cvHaarDetectObjects(image.ToPointer(), (CvHaarClassifierCascade*)cascade.ToPointer(), (CvMemStorage*)storage.ToPointer(), scale_factor, min_neighbors, (int)flags, size));
        }

        /// <summary>
        /// sum, sqsum and tilted_sum are the integral images the cascade evaluates its features on.
        /// scale sets the window size relative to the cascade's trained size.
        /// </summary>
        public static void SetImagesForHaarClassifierCascade(IntPtr cascade, IntPtr sum, IntPtr sqsum, IntPtr tilted_sum, double scale)
        {
            // The three images are passed untyped. Only the cascade pointer is cast to its native
            // struct type.
            objdetect.cvSetImagesForHaarClassifierCascade((CvHaarClassifierCascade*)cascade.ToPointer(), sum.ToPointer(), sqsum.ToPointer(), tilted_sum.ToPointer(), scale);
        }

        #endregion

        #region calib3d.h

        /// <summary>
        /// src and dst are untyped images. The camera matrix is the 3×3 intrinsic matrix, and the
        /// distortion coefficients are the 4- or 5-element lens model.
        /// </summary>
        public static void Undistort2(IntPtr src, IntPtr dst, IntPtr camera_matrix, IntPtr distortion_coeffs)
        {
            // Undistorting a frame in one step recomputes the pixel mapping each time. For many
            // frames, building maps once with InitUndistortMap avoids that repeated work.
            calib3d.cvUndistort2(src.ToPointer(), dst.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer());
        }

        /// <summary>
        /// mapx and mapy receive, for each destination pixel, the source coordinates to sample.
        /// They are meant for a later remap call.
        /// </summary>
        public static void InitUndistortMap(IntPtr camera_matrix, IntPtr distortion_coeffs, IntPtr mapx, IntPtr mapy)
        {
            calib3d.cvInitUndistortMap((CvMat*)camera_matrix.ToPointer(), (CvMat*)distortion_coeffs.ToPointer(), mapx.ToPointer(), mapy.ToPointer());
        }

        public static void InitUndistortRectifyMap(IntPtr camera_matrix, IntPtr dist_coeffs, IntPtr R, IntPtr new_camera_matrix, IntPtr mapx, IntPtr mapy)
        {
            // R is the rectification rotation applied before projecting through new_camera_matrix,
            // which is how the maps for stereo pairs are built.
            calib3d.cvInitUndistortRectifyMap((CvMat*)camera_matrix.ToPointer(), (CvMat*)dist_coeffs.ToPointer(), (CvMat*)R.ToPointer(), (CvMat*)new_camera_matrix.ToPointer(), mapx.ToPointer(), mapy.ToPointer());
        }

        /// <summary>
        /// With R and P both null, the output points are normalized camera coordinates rather than
        /// pixels.
        /// </summary>
        public static void UndistortPoints(IntPtr src, IntPtr dst, IntPtr camera_matrix, IntPtr dist_coeffs)
        {
            // The two trailing nulls stand for no rectification and no new projection matrix.
            calib3d.cvUndistortPoints((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)dist_coeffs.ToPointer(), (CvMat*)0, (CvMat*)0);
        }

        public static void UndistortPoints(IntPtr src, IntPtr dst, IntPtr camera_matrix, IntPtr dist_coeffs, IntPtr R)
        {
            // R rotates the normalized points. P is still null, so the results are not projected
            // back to pixels.
            calib3d.cvUndistortPoints((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)dist_coeffs.ToPointer(), (CvMat*)R.ToPointer(), (CvMat*)0);
        }

        public static void UndistortPoints(IntPtr src, IntPtr dst, IntPtr camera_matrix, IntPtr dist_coeffs, IntPtr R, IntPtr P)
        {
            // P reprojects the corrected points, so the output is in pixel coordinates of that
            // projection.
            calib3d.cvUndistortPoints((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer(), (CvMat*)camera_matrix.ToPointer(), (CvMat*)dist_coeffs.ToPointer(), (CvMat*)R.ToPointer(), (CvMat*)P.ToPointer());
        }

        /// <summary>
        /// The direction of conversion follows the input shape: a 3-element rotation vector becomes
        /// a 3×3 matrix, and a 3×3 matrix becomes a vector. The vector (0, 0, π/2) gives a 90° turn
        /// about z.
        /// </summary>
        public static int Rodrigues2(IntPtr src, IntPtr dst)
        {
            // The Jacobian is skipped by passing null. The native int result is returned
            // unchanged.
            return calib3d.cvRodrigues2((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer(), (CvMat*)0);
        }

        public static int Rodrigues2(IntPtr src, IntPtr dst, IntPtr jacobian)
        {
            return calib3d.cvRodrigues2((CvMat*)src.ToPointer(), (CvMat*)dst.ToPointer(), (CvMat*)jacobian.ToPointer());
        }

        /// <summary>
        /// Method 0 fits the homography by least squares over every point pair, with no outlier
        /// rejection and no mask output.
        /// </summary>
        public static int FindHomography(IntPtr src_points, IntPtr dst_points, IntPtr homography)
        {
            // The threshold 0 and the null mask matter only for the robust methods. Here they only
            // fill in the native signature.
            return calib3d.cvFindHomography((CvMat*)src_points.ToPointer(), (CvMat*)dst_points.ToPointer(), (CvMat*)homography.ToPointer(), 0, 0, (CvMat*)0);
        }

        public static int FindHomography(IntPtr src_points, IntPtr dst_points, IntPtr homography, FindHomographyMethod method)
        {
            return calib3d.cvFindHomography((CvMat*)src_points.ToPointer(), (CvMat*)dst_points.ToPointer(), (CvMat*)homography.ToPointer(), (int)method, 0, (CvMat*)0);
        }

        /// <summary>
        /// ransacReprojThreshold is the largest reprojection error, in pixels, for a pair to count
        /// as an inlier. A value of 3 accepts pairs that land within 3 pixels.
        /// </summary>
        public static int FindHomography(IntPtr src_points, IntPtr dst_points, IntPtr homography, FindHomographyMethod method, double ransacReprojThreshold)
        {
            return calib3d.cvFindHomography((CvMat*)src_points.ToPointer(), (CvMat*)dst_points.ToPointer(), (CvMat*)homography.ToPointer(), (int)method, ransacReprojThreshold, (CvMat*)0);
        }

        public static int FindHomography(IntPtr src_points, IntPtr dst_points, IntPtr homography, FindHomographyMethod method, double ransacReprojThreshold, IntPtr mask)
        {
            // mask receives one entry per point pair, marking the pairs the robust method kept as
            // inliers.
            return calib3d.cvFindHomography((CvMat*)src_points.ToPointer(), (CvMat*)dst_points.ToPointer(), (CvMat*)homography.ToPointer(), (int)method, ransacReprojThreshold, (CvMat*)mask.ToPointer());
        }

        /// <summary>
        /// The input M is split as M = R·Q, where R is upper triangular and Q is orthogonal. The
        /// optional per-axis rotations and Euler angles are left null.
        /// </summary>
        public static void RQDecomp3x3(IntPtr matrixM, IntPtr matrixR, IntPtr matrixQ)
        {
            // Each null pointer here drops an optional output. Longer overloads replace them one
            // by one, from left to right.
            calib3d.cvRQDecomp3x3((CvMat*)matrixM.ToPointer(), (CvMat*)matrixR.ToPointer(), (CvMat*)matrixQ.ToPointer(), (CvMat*)0, (CvMat*)0, (CvMat*)0, (CvPoint3D64f*)0);
        }

        public static void RQDecomp3x3(IntPtr matrixM, IntPtr matrixR, IntPtr matrixQ, IntPtr matrixQx)
        {
            calib3d.cvRQDecomp3x3((CvMat*)matrixM.ToPointer(), (CvMat*)matrixR.ToPointer(), (CvMat*)matrixQ.ToPointer(), (CvMat*)matrixQx.ToPointer(), (CvMat*)0, (CvMat*)0, (CvPoint3D64f*)0);
        }

        public static void RQDecomp3x3(IntPtr matrixM, IntPtr matrixR, IntPtr matrixQ, IntPtr matrixQx, IntPtr matrixQy)
        {
            calib3d.cvRQDecomp3x3((CvMat*)matrixM.ToPointer(), (CvMat*)matrixR.ToPointer(), (CvMat*)matrixQ.ToPointer(), (CvMat*)matrixQx.ToPointer(), (CvMat*)matrixQy.ToPointer(), (CvMat*)0, (CvPoint3D64f*)0);
        }

        public static void RQDecomp3x3(IntPtr matrixM, IntPtr matrixR, IntPtr matrixQ, IntPtr matrixQx, IntPtr matrixQy, IntPtr matrixQz)
        {
            calib3d.cvRQDecomp3x3((CvMat*)matrixM.ToPointer(), (CvMat*)matrixR.ToPointer(), (CvMat*)matrixQ.ToPointer(), (CvMat*)matrixQx.ToPointer(), (CvMat*)matrixQy.ToPointer(), (CvMat*)matrixQz.ToPointer(), (CvPoint3D64f*)0);
        }

        /// <summary>
        /// eulerAngles is reinterpreted as CvPoint3D64f*, so it must address three contiguous
        /// doubles. The native routine writes the angles there in degrees.
        /// </summary>
        public static void RQDecomp3x3(IntPtr matrixM, IntPtr matrixR, IntPtr matrixQ, IntPtr matrixQx, IntPtr matrixQy, IntPtr matrixQz, IntPtr eulerAngles)
        {
            calib3d.cvRQDecomp3x3((CvMat*)matrixM.ToPointer(), (CvMat*)matrixR.ToPointer(), (CvMat*)matrixQ.ToPointer(), (CvMat*)matrixQx.ToPointer(), (CvMat*)matrixQy.ToPointer(), (CvMat*)matrixQz.ToPointer(), (CvPoint3D64f*)eulerAngles.ToPointer());
        }

        /// <summary>
        /// projMatr is a 3×4 projection matrix. It is split into the intrinsic calibration matrix,
        /// the rotation, and the camera position as a 4-element homogeneous vector.
        /// </summary>
        public static void DecomposeProjectionMatrix(IntPtr projMatr, IntPtr calibMatr, IntPtr rotMatr, IntPtr posVect)
        {
            // The per-axis rotation matrices and the Euler angles are dropped by passing null.
            calib3d.cvDecomposeProjectionMatrix((CvMat*)projMatr.ToPointer(), (CvMat*)calibMatr.ToPointer(), (CvMat*)rotMatr.ToPointer(), (CvMat*)posVect.ToPointer(), (CvMat*)0, (CvMat*)0, (CvMat*)0, (CvPoint3D64f*)0);
        }

        public static void DecomposeProjectionMatrix(IntPtr projMatr, IntPtr calibMatr, IntPtr rotMatr, IntPtr posVect, IntPtr rotMatrX)
        {
            calib3d.cvDecomposeProjectionMatrix((CvMat*)projMatr.ToPointer(), (CvMat*)calibMatr.ToPointer(), (CvMat*)rotMatr.ToPointer(), (CvMat*)posVect.ToPointer(), (CvMat*)rotMatrX.ToPointer(), (CvMat*)0, (CvMat*)0, (CvPoint3D64f*)0);
        }

        /// <summary>
        /// rotMatrX and rotMatrY receive the rotations about those axes. The z rotation and the
        /// Euler angles stay null.
        /// </summary>
        public static void DecomposeProjectionMatrix(IntPtr projMatr, IntPtr calibMatr, IntPtr rotMatr, IntPtr posVect, IntPtr rotMatrX, IntPtr rotMatrY)
        {
            calib3d.cvDecomposeProjectionMatrix((CvMat*)projMatr.ToPointer(), (CvMat*)calibMatr.ToPointer(), (CvMat*)rotMatr.ToPointer(), (CvMat*)posVect.ToPointer(), (CvMat*)rotMatrX.ToPointer(), (CvMat*)rotMatrY.ToPointer(), (CvMat*)0, (CvPoint3D64f*)0);
        }

        public static void DecomposeProjectionMatrix(IntPtr projMatr, IntPtr calibMatr, IntPtr rotMatr, IntPtr posVect, IntPtr rotMatrX, IntPtr rotMatrY, IntPtr rotMatrZ)
        {
            calib3d.cvDecomposeProjectionMatrix((CvMat*)projMatr.ToPointer(), (CvMat*)calibMatr.ToPointer(), (CvMat*)rotMatr.ToPointer(), (CvMat*)posVect.ToPointer(), (CvMat*)rotMatrX.ToPointer(), (CvMat*)rotMatrY.ToPointer(), (CvMat*)rotMatrZ.ToPointer(), (CvPoint3D64f*)0);
        }

        /// <summary>
        /// As in RQDecomp3x3, eulerAngles must address three contiguous doubles, and the angles are
        /// written there in degrees.
        /// </summary>
        public static void DecomposeProjectionMatrix(IntPtr projMatr, IntPtr calibMatr, IntPtr rotMatr, IntPtr posVect, IntPtr rotMatrX, IntPtr rotMatrY, IntPtr rotMatrZ, IntPtr eulerAngles)
        {
            calib3d.cvDecomposeProjectionMatrix((CvMat*)projMatr.ToPointer(), (CvMat*)calibMatr.ToPointer(), (CvMat*)rotMatr.ToPointer(), (CvMat*)posVect.ToPointer(), (CvMat*)rotMatrX.ToPointer(), (CvMat*)rotMatrY.ToPointer(), (CvMat*)rotMatrZ.ToPointer(), (CvPoint3D64f*)eulerAngles.ToPointer());
        }

        #endregion
    }
}
