/*
 * Declares the raw P/Invoke entry points into the compatibility native library named by Compat, so
 * managed code can reach the legacy OpenCV C API for capture, error status, legacy vision, file
 * storage and the helpers of the ML wrappers. Every declaration is a Cdecl extern, and no managed
 * state, checks or ownership tracking stand between a call and native code. Handles come from the
 * cvCreate* functions or mlDataCreate and must be handed back to the matching release function,
 * most of which take the address of the handle rather than the handle itself. Strings cross as
 * sbyte* pointers to null-terminated bytes, and any managed memory behind a pointer argument must
 * stay pinned until the call returns.
 */
using System;
using System.Runtime.InteropServices;
using Zennotia.ManagedCv;

#pragma warning disable 1591

namespace Zennotia.ManagedCv.Lite.Win32
{
    /// <summary>
    /// The OpenCV 2.x functions that OpenCV 4.6 no longer exports (or, like the capture and error
    /// status functions, exports but no longer serves), and the helpers of the ML wrappers: they
    /// live in stubs/opencv_compat (libopencv_compat.so).
    /// </summary>
    public static unsafe partial class NativeMethods
    {
        /// <summary>
        /// A null return means no capture could be opened. A non-null capture is freed with
        /// cvReleaseCapture.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvCapture* cvCreateCameraCapture(int index);
        /// <summary>
        /// filename is a raw pointer to null-terminated bytes. A managed string has to be encoded
        /// first, for example with Marshal.StringToHGlobalAnsi or a fixed byte array ending in
        /// zero, and that memory must stay alive until the call returns.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvCapture* cvCreateFileCapture(sbyte* filename);
        /// <summary>
        /// Advances the capture by one frame without decoding it. The int result is a C-style flag,
        /// and zero means no frame was grabbed. cvRetrieveFrame then decodes what this call
        /// grabbed.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGrabFrame(CvCapture* capture);
        /// <summary>
        /// Grabs and retrieves in one call. The returned image belongs to the capture and is
        /// overwritten by the next query, so copy it before querying again and never free it
        /// yourself.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvQueryFrame(CvCapture* capture);
        /// <summary>
        /// Takes the address of the handle, so a caller passes &amp;capture. By the C API's
        /// convention the object is freed and the pointed-to variable is set to null.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseCapture(CvCapture** capture);
        /// <summary>
        /// streamIdx selects which stream of the last grabbed frame to decode, with 0 as the main
        /// one. As with cvQueryFrame, the image is owned by the capture.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvRetrieveFrame(CvCapture* capture, int streamIdx);
        /// <summary>
        /// These four calls read and write the native error mode and status. The mode values of the
        /// C API are 0 (leaf), 1 (parent) and 2 (silent).
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetErrMode();
        /// <summary>
        /// Returns the status code of the last error. 0 means no error, and error codes in the C
        /// API are negative, for example -5 for a bad argument.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetErrStatus();
        /// <summary>
        /// Returns the previous mode. A caller that switches to silent mode (2) can restore the old
        /// mode afterwards by passing that result back.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSetErrMode(int mode);
        /// <summary>
        /// Passing 0 clears the status. A caller in silent mode needs this before the next call, so
        /// that a stale error is not read as a new one.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetErrStatus(int status);
        /// <summary>
        /// Returns the number of stored vectors as an unsigned 32-bit value. Values above
        /// 2,147,483,647 do not fit in an int, so cast with care.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LSHSize(CvLSH* lsh);
        /// <summary>
        /// tracking_info holds num_cameras × num_objects entries, and tracked_objects receives
        /// num_objects results. For example, 2 cameras and 3 objects need 6 tracking entries. The
        /// int result is the count of objects located.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cv3dTrackerLocateObjects(int num_cameras, int num_objects, Cv3dTrackerCameraInfo* camera_info, Cv3dTracker2dTrackedObject* tracking_info, Cv3dTrackerTrackedObject* tracked_objects);
        /// <summary>
        /// Looks a name up in an attribute list and returns a pointer to the native value string,
        /// or null when the name is absent. The caller does not own the string.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvAttrValue(CvAttrList* attr, sbyte* attr_name);
        /// <summary>
        /// The three codebook calls share one model from cvCreateBGCodeBookModel: update it while
        /// learning the background, clear stale entries, then diff new frames. Entries not matched
        /// for more than staleThresh frames are dropped within roi. CvRect is passed by value, so
        /// its managed layout must match the native struct exactly.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvBGCodeBookClearStale(CvBGCodeBookModel* model, int staleThresh, CvRect roi, void* mask);
        /// <summary>
        /// Writes the foreground mask for roi into fgmask and returns the number of foreground
        /// pixels. image and fgmask are void*, so an IplImage* or a CvMat* fits either one.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvBGCodeBookDiff(CvBGCodeBookModel* model, void* image, void* fgmask, CvRect roi);
        /// <summary>
        /// mask may be null to learn from the whole roi. Each call extends the codebooks with the
        /// pixels of image.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvBGCodeBookUpdate(CvBGCodeBookModel* model, void* image, CvRect roi, void* mask);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcCovarMatrixEx(int nObjects, void* input, int ioFlags, int ioBufSize, byte* buffer, void* userData, IplImage* avg, float* covarMatrix);
        /// <summary>
        /// obj, eigObj and avg must all be the same size. The result is the coefficient of obj
        /// along eigObj after avg is subtracted.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvCalcDecompCoeff(IplImage* obj, IplImage* eigObj, IplImage* avg);
        /// <summary>
        /// ioFlags 0 means input and output are plain arrays of nObjects IplImage pointers. The
        /// callback flags instead make the native side read and write through userData. calcLimit
        /// bounds the number of eigen objects and the accuracy, and eigVals receives one float per
        /// computed object.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcEigenObjects(int nObjects, void* input, void* output, int ioFlags, int ioBufSize, void* userData, CvTermCriteria* calcLimit, IplImage* avg, float* eigVals);
        /// <summary>
        /// Returns the dominant motion direction in degrees within mask. Only history newer than
        /// timestamp - duration counts, and more recent motion weighs more.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvCalcGlobalOrientation(void* orientation, void* mask, void* mhi, double timestamp, double duration);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcImageHomography(float* line, CvPoint3D32f* center, float* intrinsic, float* homography);
        /// <summary>
        /// For A of m×n and B of n×p, dABdA is (m·p)×(m·n) and dABdB is (m·p)×(n·p). For two 3×3
        /// inputs, both are 9×9.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcMatMulDeriv(CvMat* A, CvMat* B, CvMat* dABdA, CvMat* dABdB);
        /// <summary>
        /// delta1 and delta2 bound the allowed time difference between neighbouring mhi pixels.
        /// aperture_size is the derivative kernel size: 3, 5 or 7. orientation receives angles in
        /// degrees, and mask marks where they are valid.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcMotionGradient(void* mhi, void* mask, void* orientation, double delta1, double delta2, int aperture_size);
        /// <summary>
        /// hist must be two-dimensional, with one axis for the angle between contour edges and one
        /// for their distance.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcPGH(CvSeq* contour, CvHistogram* hist);
        /// <summary>
        /// Builds Voronoi cells for the points already inserted into subdiv. After more points are
        /// added, cvClearSubdivVoronoi2D drops the cells so they can be rebuilt.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcSubdivVoronoi2D(CvSubdiv2D* subdiv);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvChangeDetection(IplImage* prev_frame, IplImage* curr_frame, IplImage* change_mask);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearSubdivVoronoi2D(CvSubdiv2D* subdiv);
        /// <summary>
        /// The managed name cvClone binds to the export cvCloneRegistered through EntryPoint.
        /// Renaming the C# method leaves the binding alone, while editing EntryPoint changes which
        /// symbol loads. The copy is freed with cvRelease.
        /// </summary>
        [DllImport(Compat, EntryPoint = "cvCloneRegistered", CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvClone(void* struct_ptr);
        /// <summary>
        /// rvec3 and tvec3 receive the composition of the two rigid transforms, with the second
        /// applied after the first. Each of the eight derivative outputs may be null, and each
        /// non-null one is 3×3.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvComposeRT(CvMat* rvec1, CvMat* tvec1, CvMat* rvec2, CvMat* tvec2, CvMat* rvec3, CvMat* tvec3, CvMat* dr3dr1, CvMat* dr3dt1, CvMat* dr3dr2, CvMat* dr3dt2, CvMat* dt3dr1, CvMat* dt3dt1, CvMat* dt3dr2, CvMat* dt3dt2);
        /// <summary>
        /// whichImage is 1 or 2 and says which image the points come from. lines receives one (a,
        /// b, c) line per point in the other image, scaled so that a² + b² = 1.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvComputeCorrespondEpilines(CvMat* points, int whichImage, CvMat* F, CvMat* lines);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvComputePerspectiveMap(double* c, void* rectMapX, void* rectMapY);
        /// <summary>
        /// Spreads the samples uniformly between the two bounds, with one bound per dynamic
        /// parameter. Call it before the first cvConDensUpdateByTime.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConDensInitSampleSet(CvConDensation* condens, CvMat* lower_bound, CvMat* upper_bound);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConDensUpdateByTime(CvConDensation* condens);
        /// <summary>
        /// flags is a bit set: 1 flips vertically and 2 swaps red and blue, so 3 does both in one
        /// pass.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConvertImage(void* srcarr, void* dstarr, int flags);
        /// <summary>
        /// Adds or drops the homogeneous coordinate. 2D points converted to a 3-component dst get z
        /// = 1, and 3-component points converted to 2D are divided by their last component, so (4,
        /// 6, 2) becomes (2, 3).
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConvertPointsHomogeneous(CvMat* src, CvMat* dst);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCorrectMatches(CvMat* F, CvMat* points1, CvMat* points2, CvMat* newPoints1, CvMat* newPoints2);
        /// <summary>
        /// stateNumber starts with the superstate count, followed by the state count of each
        /// superstate. numMix holds one mixture count per embedded state, and obsSize is the
        /// observation vector length. So two superstates with 3 and 4 states give stateNumber {2,
        /// 3, 4} and 7 entries in numMix. Freed with cvRelease2DHMM.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvEHMM* cvCreate2DHMM(int* stateNumber, int* numMix, int obsSize);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvBGCodeBookModel* cvCreateBGCodeBookModel();
        /// <summary>
        /// Sizes the filter for dynam_params state values, measure_params measurement values and
        /// sample_count particles. Freed with cvReleaseConDensation.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvConDensation* cvCreateConDensation(int dynam_params, int measure_params, int sample_count);
        /// <summary>
        /// The tree is allocated in storage and lives until that storage is released.
        /// cvMatchContourTrees compares two such trees.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvContourTree* cvCreateContourTree(CvSeq* contour, CvMemStorage* storage, double threshold);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvBGStatModel* cvCreateFGDStatModel(IplImage* first_frame, CvFGDStatModelParams* parameters);
        /// <summary>
        /// stepDirections holds numStepDirections direction codes and may be null for the default
        /// set. stepMagnitude is the pixel distance between the paired pixels.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGLCM* cvCreateGLCM(IplImage* srcImage, int stepMagnitude, int* stepDirections, int numStepDirections, int optimizationType);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCreateGLCMDescriptors(CvGLCM* destGLCM, int descriptorOptimizationType);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvCreateGLCMImage(CvGLCM* GLCM, int step);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvBGStatModel* cvCreateGaussianBGModel(IplImage* firstFrame, CvGaussBGStatModelParams* parameters);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCreateHandMask(CvSeq* hand_points, IplImage* img_mask, CvRect* roi);
        /// <summary>
        /// Builds a kd-tree over the rows of desc, one descriptor per row. It is queried with
        /// cvFindFeatures or cvFindFeaturesBoxed and freed with cvReleaseFeatureTree.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFeatureTree* cvCreateKDTree(CvMat* desc);
        /// <summary>
        /// control_params may be 0 when the system has no control input. In that case
        /// cvKalmanPredict is given a null control.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvKalman* cvCreateKalman(int dynam_params, int measure_params, int control_params);
        /// <summary>
        /// seed is a C# long, always 64 bits, so it must meet a 64-bit integer on the native side.
        /// d is the vector dimension, L the number of hash tables and k the hash size.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvLSH* cvCreateLSH(CvLSHOperations* ops, int d, int L, int k, int type, double r, long seed);
        /// <summary>
        /// n is the capacity, in points, of the in-memory store. The other parameters have the same
        /// meaning as in cvCreateLSH.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvLSH* cvCreateMemoryLSH(int d, int n, int L, int k, int type, double r, long seed);
        /// <summary>
        /// points holds point_count model points, and POSIT needs at least four non-coplanar ones.
        /// Freed with cvReleasePOSITObject.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvPOSITObject* cvCreatePOSITObject(CvPoint3D32f* points, int point_count);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFeatureTree* cvCreateSpillTree(CvMat* rawData, int naive, double rho, double tau);
        /// <summary>
        /// preset 0 is the basic setting. numberOfDisparities must be positive and a multiple of
        /// 16; for example, 64 searches disparities 0 through 63.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvStereoBMState* cvCreateStereoBMState(int preset, int numberOfDisparities);
        /// <summary>
        /// maxIters caps the graph-cut iterations. numberOfDisparities sets the search range, as in
        /// the block-matching state.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvStereoGCState* cvCreateStereoGCState(int numberOfDisparities, int maxIters);
        /// <summary>
        /// The three size arguments let callers embed the structures in larger ones, so each must
        /// be at least the size of its base native struct. All of them are allocated in storage.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSubdiv2D* cvCreateSubdiv2D(int subdiv_type, int header_size, int vtx_size, int quadedge_size, CvMemStorage* storage);
        /// <summary>
        /// Splits an interlaced frame into its even and odd fields. Each field has half the rows,
        /// so a 480-row frame gives two 240-row fields.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDeInterlace(void* frame, void* fieldEven, void* fieldOdd);
        /// <summary>
        /// buf holds encoded file bytes. iscolor works as in cvLoadImage, and a null return means
        /// the bytes could not be decoded. The M variant below returns a CvMat* instead of an
        /// IplImage*.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvDecodeImage(CvMat* buf, int iscolor);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvDecodeImageM(CvMat* buf, int iscolor);
        /// <summary>
        /// Splits a 3×4 projection matrix into calibration, rotation and camera position. The three
        /// per-axis rotation outputs and eulerAngles may be null.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDecomposeProjectionMatrix(CvMat* projMatr, CvMat* calibMatr, CvMat* rotMatr, CvMat* posVect, CvMat* rotMatrX, CvMat* rotMatrY, CvMat* rotMatrZ, CvPoint3D64f* eulerAngles);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDeleteMoire(IplImage* img);
        /// <summary>
        /// One step in the view-morphing chain: cvPreWarpImage, cvFindRuns, this call,
        /// cvMakeAlphaScanlines, cvMorphEpilinesMulti, cvPostWarpImage, then cvDeleteMoire.
        /// first_corr and second_corr receive the correspondences between the runs that cvFindRuns
        /// produced.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDynamicCorrespondMulti(int line_count, int* first, int* first_runs, int* second, int* second_runs, int* first_corr, int* second_corr);
        /// <summary>
        /// Returns the log-likelihood of the best state path. The observation probabilities must
        /// already be filled by cvEstimateObsProb.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern float cvEViterbi(CvImgObsInfo* obs_info, CvEHMM* hmm);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEigenDecomposite(IplImage* obj, int nEigObjs, void* eigInput, int ioFlags, void* userData, IplImage* avg, float* coeffs);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEigenProjection(void* eigInput, int nEigObjs, int ioFlags, void* userData, float* coeffs, IplImage* avg, IplImage* proj);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvEncodeImage(sbyte* ext, void* image, int* @params);
        /// <summary>
        /// Closes the innermost structure opened by cvStartWriteStruct. Start and end calls must
        /// nest like brackets.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEndWriteStruct(CvFileStorage* fs);
        /// <summary>
        /// An embedded HMM is trained in this order: cvUniformImgSegm on each observation set, then
        /// cvInitMixSegm, then repeated rounds of cvEstimateHMMStateParams, cvEstimateTransProb,
        /// cvEstimateObsProb, cvEViterbi and cvMixSegmL2. obs_info_array is an array of num_img
        /// pointers.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEstimateHMMStateParams(CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEstimateObsProb(CvImgObsInfo* obs_info, CvEHMM* hmm);
        /// <summary>
        /// A nonzero full_affine allows a general 2×3 affine matrix. 0 limits M to rotation,
        /// uniform scale and translation. Returns nonzero when M was found.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvEstimateRigidTransform(void* A, void* B, CvMat* M, int full_affine);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEstimateTransProb(CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvFindDominantPoints(CvSeq* contour, CvMemStorage* storage, int method, double parameter1, double parameter2, double parameter3, double parameter4);
        /// <summary>
        /// A nonzero useExtrinsicGuess makes the solver start from the values already in rvec and
        /// tvec instead of computing a first guess. distCoeffs may be null for no distortion.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindExtrinsicCameraParams2(CvMat* objectPoints, CvMat* imagePoints, CvMat* cameraMatrix, CvMat* distCoeffs, CvMat* rvec, CvMat* tvec, int useExtrinsicGuess);
        /// <summary>
        /// For each row of queryPoints, finds k neighbours. indices and dist need k columns, and
        /// emax caps the leaves examined, which trades accuracy for speed. Slots with no neighbour
        /// found get index -1.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindFeatures(CvFeatureTree* tr, CvMat* queryPoints, CvMat* indices, CvMat* dist, int k, int emax);
        /// <summary>
        /// Writes the indices of the points inside the box from bounds_min to bounds_max into
        /// out_indices and returns how many there are.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvFindFeaturesBoxed(CvFeatureTree* tr, CvMat* bounds_min, CvMat* bounds_max, CvMat* out_indices);
        /// <summary>
        /// Returns the number of matrices found. The seven-point method can yield up to three,
        /// stacked as a 9×3 fundamentalMatrix. With the robust methods, status marks the inlier
        /// points.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvFindFundamentalMat(CvMat* points1, CvMat* points2, CvMat* fundamentalMatrix, int method, double param1, double param2, CvMat* status);
        /// <summary>
        /// method 0 uses all points, 4 is least-median and 8 is RANSAC. ransacReprojThreshold is
        /// read only for RANSAC, and mask receives 1 for each inlier. Returns nonzero on success.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvFindHomography(CvMat* srcPoints, CvMat* dstPoints, CvMat* homography, int method, double ransacReprojThreshold, CvMat* mask);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindRuns(int line_count, byte* prewarp1, byte* prewarp2, int* line_lengths1, int* line_lengths2, int* runs1, int* runs2, int* num_runs1, int* num_runs2);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindStereoCorrespondence(void* leftImage, void* rightImage, int mode, void* dispImage, int maxDisparity, double param1, double param2, double param3, double param4, double param5);
        /// <summary>
        /// left and right must be single-channel 8-bit images of the same size. The state carries
        /// the matching parameters.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindStereoCorrespondenceBM(void* left, void* right, void* disparity, CvStereoBMState* state);
        /// <summary>
        /// A nonzero useDisparityGuess starts from the disparities already in the two outputs.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFindStereoCorrespondenceGC(void* left, void* right, void* disparityLeft, void* disparityRight, CvStereoGCState* state, int useDisparityGuess);
        /// <summary>
        /// The type registry calls share one native list: cvRegisterType adds an entry,
        /// cvUnregisterType removes one, cvFindType looks one up by name and cvFirstType starts a
        /// walk. cvTypeOf returns the entry that recognises an object, or null when none does.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvTypeInfo* cvFindType(sbyte* type_name);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvTypeInfo* cvFirstType();
        /// <summary>
        /// map may be null to search the top-level maps of all streams. A nonzero create_missing
        /// adds the node when it is absent.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFileNode* cvGetFileNode(CvFileStorage* fs, CvFileNode* map, CvStringHashNode* key, int create_missing);
        /// <summary>
        /// Returns null when the name is not found.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFileNode* cvGetFileNodeByName(CvFileStorage* fs, CvFileNode* map, sbyte* name);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvGetFileNodeName(CvFileNode* node);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetGLCMDescriptor(CvGLCM* GLCM, int step, int descriptor);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetGLCMDescriptorStatistics(CvGLCM* GLCM, int descriptor, double* average, double* standardDeviation);
        /// <summary>
        /// Turns a name into a key once, so later cvGetFileNode calls can skip hashing the string.
        /// len -1 means the name is null-terminated, and a nonzero create_missing adds the key if
        /// it is absent.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvStringHashNode* cvGetHashedKey(CvFileStorage* fs, sbyte* name, int len, int create_missing);
        /// <summary>
        /// version and loadedAddonPlugins receive pointers to native strings, which the caller
        /// reads but does not free. A null moduleName asks about all modules.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetModuleInfo(sbyte* moduleName, sbyte** version, sbyte** loadedAddonPlugins);
        /// <summary>
        /// stream_index picks among the documents of a multi-document file, starting at 0.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFileNode* cvGetRootFileNode(CvFileStorage* fs, int stream_index);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvGetStarKeypoints(void* img, CvMemStorage* storage, CvStarDetectorParams @params);
        /// <summary>
        /// scaleFactor is the step between scan sizes, so 1.1 grows the window by 10% each pass.
        /// minNeighbors is how many overlapping hits a detection needs, and minSize, passed by
        /// value, is the smallest window tried. Results are CvRect entries in a sequence in
        /// storage.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvHaarDetectObjects(void* image, CvHaarClassifierCascade* cascade, CvMemStorage* storage, double scaleFactor, int minNeighbors, int flags, CvSize minSize);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFaceTracker* cvInitFaceTracker(CvFaceTracker* pFaceTracking, IplImage* imgGray, CvRect* pRects, int nRects);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInitMixSegm(CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm);
        /// <summary>
        /// mapx and mapy receive a source coordinate for each pixel. Computing them once and
        /// remapping every frame costs less than calling cvUndistort2 per frame.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInitUndistortMap(CvMat* cameraMatrix, CvMat* distCoeffs, void* mapx, void* mapy);
        /// <summary>
        /// R may be null for the identity, and newCameraMatrix may be null to keep cameraMatrix.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInitUndistortRectifyMap(CvMat* cameraMatrix, CvMat* distCoeffs, CvMat* R, CvMat* newCameraMatrix, void* mapx, void* mapy);
        /// <summary>
        /// flags 0 selects the Navier-Stokes method and 1 the Telea method. inpaintRange is the
        /// neighbourhood radius, and only pixels set in inpaint_mask are filled.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInpaint(void* src, void* inpaint_mask, void* dst, double inpaintRange, int flags);
        /// <summary>
        /// Each step calls cvKalmanPredict first, then this with the measurement. Both return a
        /// matrix owned by the filter that the next step overwrites.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvKalmanCorrect(CvKalman* kalman, CvMat* measurement);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvKalmanPredict(CvKalman* kalman, CvMat* control);
        /// <summary>
        /// indices, when given, receives one index per row of data. Those are the values cvLSHQuery
        /// reports and cvLSHRemove accepts.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLSHAdd(CvLSH* lsh, CvMat* data, CvMat* indices);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLSHQuery(CvLSH* lsh, CvMat* query_points, CvMat* indices, CvMat* dist, int k, int emax);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLSHRemove(CvLSH* lsh, CvMat* indices);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraph* cvLinearContorModelFromVoronoiDiagram(CvVoronoiDiagram2D* VoronoiDiagram, float maxWidth);
        /// <summary>
        /// name selects one object in the file, or the first object when null, and real_name can
        /// receive the name actually read. The untyped result is freed with cvRelease.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvLoad(sbyte* filename, CvMemStorage* memstorage, sbyte* name, sbyte** real_name);
        /// <summary>
        /// iscolor -1 keeps the file's channels, 0 forces grey and 1 forces three-channel colour. A
        /// null return means the file could not be read.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvLoadImage(sbyte* filename, int iscolor);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvLoadImageM(sbyte* filename, int iscolor);
        /// <summary>
        /// alpha in [0, 1] places the virtual view between the two cameras, so 0.5 gives the
        /// midpoint.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMakeAlphaScanlines(int* scanlines1, int* scanlines2, int* scanlinesA, int* lengths, int line_count, float alpha);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvMatchContourTrees(CvContourTree* tree1, CvContourTree* tree2, int method, double threshold);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMixSegmL2(CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMorphEpilinesMulti(int line_count, byte* first_pix, int* first_num, byte* second_pix, int* second_num, byte* dst_pix, int* dst_num, float alpha, int* first, int* first_runs, int* second, int* second_runs, int* first_corr, int* second_corr);
        /// <summary>
        /// flags 0 reads, 1 writes and 2 appends. The handle goes back through
        /// cvReleaseFileStorage, which also completes a written file.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvFileStorage* cvOpenFileStorage(sbyte* filename, CvMemStorage* memstorage, int flags);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPostWarpImage(int line_count, byte* src, int* src_nums, IplImage* img, int* scanlines);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPreWarpImage(int line_count, IplImage* img, byte* dst, int* dst_nums, int* scanlines);
        /// <summary>
        /// The five Jacobian outputs may each be null when they are not needed.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvProjectPoints2(CvMat* objectPoints, CvMat* rvec, CvMat* tvec, CvMat* cameraMatrix, CvMat* distCoeffs, CvMat* imagePoints, CvMat* dpdrot, CvMat* dpdt, CvMat* dpdf, CvMat* dpdc, CvMat* dpddist, double aspectRatio);
        /// <summary>
        /// Width and height must be divisible by 2^level, so level 3 needs multiples of 8 (640×480
        /// passes). comp receives the connected components as a sequence in storage.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPyrSegmentation(IplImage* src, IplImage* dst, CvMemStorage* storage, CvSeq** comp, int level, double threshold1, double threshold2);
        /// <summary>
        /// Estimates how many iterations give confidence p. For example, p = 0.99, err_prob = 0.5
        /// and model_points = 4 give log(0.01)/log(1 − 0.0625) ≈ 71.4, so about 71 iterations, and
        /// never more than max_iters.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvRANSACUpdateNumIters(double p, double err_prob, int model_points, int max_iters);
        /// <summary>
        /// Splits a 3×3 matrix into an upper-triangular R and an orthogonal Q. The per-axis
        /// rotations and eulerAngles, given in degrees, are optional.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRQDecomp3x3(CvMat* matrixM, CvMat* matrixR, CvMat* matrixQ, CvMat* matrixQx, CvMat* matrixQy, CvMat* matrixQz, CvPoint3D64f* eulerAngles);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvRead(CvFileStorage* fs, CvFileNode* node, CvAttrList* attributes);
        /// <summary>
        /// Reads a whole sequence node into dst in one go. dt describes each element, for example
        /// "3f" for three floats.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReadRawData(CvFileStorage* fs, CvFileNode* src, void* dst, sbyte* dt);
        /// <summary>
        /// reader must first be set up by cvStartReadRawData. Each call then reads the next count
        /// elements, so a long node can be read in slices.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReadRawDataSlice(CvFileStorage* fs, CvSeqReader* reader, int count, void* dst, sbyte* dt);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRefineForegroundMaskBySegm(CvSeq* segments, CvBGStatModel* bg_model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvRegisterModule(CvModuleInfo* module_info);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRegisterType(CvTypeInfo* info);
        /// <summary>
        /// Binds to cvReleaseRegistered. It takes the address of an object pointer and frees the
        /// object through its registered type.
        /// </summary>
        [DllImport(Compat, EntryPoint = "cvReleaseRegistered", CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRelease(void** struct_ptr);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRelease2DHMM(CvEHMM** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseBGCodeBookModel(CvBGCodeBookModel** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseConDensation(CvConDensation** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseFaceTracker(CvFaceTracker** p);
        /// <summary>
        /// Unlike most release calls here, this takes the tree pointer by value. The caller's
        /// variable keeps the old address and must be cleared by hand.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseFeatureTree(CvFeatureTree* tr);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseFileStorage(CvFileStorage** fs);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseGLCM(CvGLCM** GLCM, int flag);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseHaarClassifierCascade(CvHaarClassifierCascade** cascade);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseKalman(CvKalman** kalman);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseLSH(CvLSH** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvReleaseLinearContorModelStorage(CvGraph** Graph);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseObsInfo(CvImgObsInfo** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleasePOSITObject(CvPOSITObject** p);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseStereoBMState(CvStereoBMState** state);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseStereoGCState(CvStereoGCState** p);
        /// <summary>
        /// Takes the diagram by value and the storage by address. The diagram lives inside that
        /// storage, so both go at once.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseVoronoiStorage(CvVoronoiDiagram2D* VoronoiDiagram, CvMemStorage** pVoronoiStorage);
        /// <summary>
        /// Q is the 4×4 reprojection matrix from stereo rectification. A nonzero
        /// handleMissingValues maps pixels with the minimum disparity to a very large z (10000), so
        /// they can be filtered out.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReprojectImageTo3D(void* disparityImage, void* _3dImage, CvMat* Q, int handleMissingValues);
        /// <summary>
        /// Converts a 3×1 rotation vector to a 3×3 matrix and back. The vector's length is the
        /// angle, so (0, 0, π/2) is a quarter turn about z. jacobian may be null.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvRodrigues2(CvMat* src, CvMat* dst, CvMat* jacobian);
        /// <summary>
        /// attributes is passed by value as a whole CvAttrList, not by pointer, so its managed
        /// layout must match the native one.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSave(sbyte* filename, void* struct_ptr, sbyte* name, sbyte* comment, CvAttrList attributes);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSaveImage(sbyte* filename, void* image, int* @params);
        /// <summary>
        /// poly1Hull0 = 1 approximates each region with a polygon, and 0 uses its convex hull.
        /// perimScale drops regions whose perimeter is small against the image size.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvSegmentFGMask(void* fgmask, int poly1Hull0, float perimScale, CvMemStorage* storage, CvPoint offset);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvSegmentImage(void* srcarr, void* dstarr, double canny_threshold, double ffill_threshold, CvMemStorage* storage);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvSegmentMotion(void* mhi, void* seg_mask, CvMemStorage* storage, double timestamp, double seg_thresh);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetImagesForHaarClassifierCascade(CvHaarClassifierCascade* cascade, void* sum, void* sqsum, void* tilted_sum, double scale);
        /// <summary>
        /// alloc_func and free_func are raw function pointers. A managed delegate passed here must
        /// stay referenced for as long as native code may call it, or the collector can free it.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetMemoryManager(void* alloc_func, void* free_func, void* userdata);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartNextStream(CvFileStorage* fs);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartReadRawData(CvFileStorage* fs, CvFileNode* src, CvSeqReader* reader);
        /// <summary>
        /// struct_flags 5 opens a sequence and 6 opens a map. The structure stays open until the
        /// matching cvEndWriteStruct, and writes made in between go inside it.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartWriteStruct(CvFileStorage* fs, sbyte* name, int struct_flags, sbyte* type_name, CvAttrList attributes);
        /// <summary>
        /// Updates pRects in place for the new frame and writes the rotation point and angle
        /// through the two out pointers.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvTrackFace(CvFaceTracker* pFaceTracker, IplImage* imgGray, CvRect* pRects, int nRects, CvPoint* ptRotate, double* dbAngleRotate);
        /// <summary>
        /// points4D receives homogeneous coordinates, 4 rows by the point count. Dividing by the
        /// fourth row gives the 3D points.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvTriangulatePoints(CvMat* projMatr1, CvMat* projMatr2, CvMat* projPoints1, CvMat* projPoints2, CvMat* points4D);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvTypeInfo* cvTypeOf(void* struct_ptr);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvUndistort2(void* src, void* dst, CvMat* cameraMatrix, CvMat* distCoeffs);
        /// <summary>
        /// With R and P null, returns normalised coordinates. With P, the points are projected back
        /// into pixel coordinates.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvUndistortPoints(CvMat* src, CvMat* dst, CvMat* cameraMatrix, CvMat* distCoeffs, CvMat* R, CvMat* P);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvUniformImgSegm(CvImgObsInfo* obs_info, CvEHMM* ehmm);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvUnregisterType(sbyte* type_name);
        /// <summary>
        /// Pixels set in silhouette get timestamp, and other pixels older than timestamp - duration
        /// are zeroed. With timestamp 5.0 and duration 1.0, a value of 3.9 is cleared and 4.2 is
        /// kept.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvUpdateMotionHistory(void* silhouette, void* mhi, double timestamp, double duration);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvVoronoiDiagramFromContour(CvSeq* ContourSeq, CvVoronoiDiagram2D** VoronoiDiagram, CvMemStorage* VoronoiStorage, CvLeeParameters contour_type, int contour_orientation, int attempt_number);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvVoronoiDiagramFromImage(IplImage* pImage, CvSeq** ContourSeq, CvVoronoiDiagram2D** VoronoiDiagram, CvMemStorage* VoronoiStorage, CvLeeParameters regularization_method, float approx_precision);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWrite(CvFileStorage* fs, sbyte* name, void* ptr, CvAttrList attributes);
        /// <summary>
        /// A nonzero eol_comment puts the comment at the end of the current line rather than on a
        /// line of its own.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteComment(CvFileStorage* fs, sbyte* comment, int eol_comment);
        /// <summary>
        /// A nonzero embed copies the node's content into the current structure instead of nesting
        /// it under new_node_name.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteFileNode(CvFileStorage* fs, sbyte* new_node_name, CvFileNode* node, int embed);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteInt(CvFileStorage* fs, sbyte* name, int value);
        /// <summary>
        /// dt describes one element, for example "2if" for two ints and a float. len counts
        /// elements, not bytes.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteRawData(CvFileStorage* fs, void* src, int len, sbyte* dt);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteReal(CvFileStorage* fs, sbyte* name, double value);
        /// <summary>
        /// A nonzero quote forces the string to be quoted even where it could be written bare.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWriteString(CvFileStorage* fs, sbyte* name, sbyte* str, int quote);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double* getANN_MLP_Weights(CvANN_MLP* model, int layer);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getActiveVarMask(CvRTrees* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvDTreeTrainData* getBoostTrainData(CvBoost* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getBoostWeights(CvBoost* model);
        /// <summary>
        /// Returns an array of matrix pointers with one covariance matrix per cluster, so its
        /// length matches getNclusters.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat** getCovs(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getLayerCount(CvANN_MLP* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getLayerSizes(CvANN_MLP* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern double getLogLikelihood(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMaxK(CvKNearest* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getMeans(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getNclusters(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getProbs(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPrunedTreeIdx(CvDTree* model);
        /// <summary>
        /// The random generator state is one 64-bit value, hence ulong*.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong* getRNG(CvRTrees* model);
        /// <summary>
        /// The void* result is an untyped node pointer that the caller casts to the struct it
        /// needs. getTree below works the same way.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* getRoot(CvDTree* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getSampleCount(CvKNearest* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getSubtreeWeights(CvBoost* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* getTrainingParams(CvBoost* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* getTree(CvRTrees* model, int i);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getTreeCount(CvRTrees* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvDTreeTrainData* getTreeTrainData(CvDTree* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getVarCount(CvSVM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* getWeakPredictors(CvBoost* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getWeakResponse(CvBoost* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* getWeights(CvEM* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getvarCount_v8(CvKNearest* model);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvCompute3DPoint(double alpha, double betta, CvStereoLineCoeff* coeffs, CvPoint3D64f* point);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvComputeCoeffForStereo(CvStereoCamera* stereoCamera);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvComputeRestStereoParams(CvStereoCamera* stereoparams);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void icvComputeStereoParamsForCameras(CvStereoCamera* stereoCamera);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvConvertWarpCoordinates(double* coeffs, CvPoint2D32f* cameraPoint, CvPoint2D32f* warpPoint, int direction);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvCreateConvertMatrVect(double* rotMatr1, double* transVect1, double* rotMatr2, double* transVect2, double* convRotMatr, double* convTransVect);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* icvCreateIsometricImage(IplImage* src, IplImage* dst, int desired_depth, int desired_num_channels);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void icvDrawMosaic(CvSubdiv2D* subdiv, IplImage* src, IplImage* dst);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void icvGetCrossDirectDirect(double* direct1, double* direct2, CvPoint2D64f* cross, int* result);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void icvGetQuadsTransformStruct(CvStereoCamera* stereoCamera);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int icvSubdiv2DCheck(CvSubdiv2D* subdiv);
        /// <summary>
        /// Native bool is one byte. Without U1, the marshaller would read a four-byte Win32 BOOL
        /// and could pick up stray upper bytes.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool isRegression(CvKNearest* model);
        /// <summary>
        /// vi is the index of the variable whose inclusion changes. state crosses as one byte
        /// through U1, for the same reason as isRegression.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataChangeVarIdx2(CvMLData* data, int vi, [MarshalAs(UnmanagedType.U1)] bool state);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataChangeVarType2(CvMLData* data, int var_idx, int type);
        /// <summary>
        /// Creates the handle that every mlData*2 call here takes. It is freed once, with
        /// mlDataRelease.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMLData* mlDataCreate();
        /// <summary>
        /// The delimiter and the missing-value marker cross as a single C char (sbyte), so ',' is
        /// 44 and any value above 127 comes back negative.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte mlDataGetDelimiter2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte mlDataGetMissCh2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetMissing2(CvMLData* data);
        /// <summary>
        /// Returns the index of the response column; the other columns are the inputs.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int mlDataGetResponseIdx2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetResponses2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetTestSampleIdx2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetTrainSampleIdx2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetValues2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int mlDataGetVarType2(CvMLData* data, int var_idx);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetVarIdx2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* mlDataGetVarTypes2(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataMixTrainAndTestIdx2(CvMLData* data);
        /// <summary>
        /// Returns 0 when the file was read and nonzero otherwise. The delimiter and missing-value
        /// character steer parsing, so set them before this call.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern int mlDataReadCSV2(CvMLData* data, sbyte* filename);
        /// <summary>
        /// Takes the pointer by value, so the caller must null its own copy afterwards, as
        /// MLData.ReleaseMlData does.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataRelease(CvMLData* data);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataSetDelimiter2(CvMLData* data, sbyte ch);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataSetMissCh2(CvMLData* data, sbyte ch);
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataSetResponseIdx2(CvMLData* data, int idx);
        /// <summary>
        /// spl sets the training share by portion or count. For example, portion 0.8 of 100 rows
        /// gives 80 training and 20 test rows, and mlDataMixTrainAndTestIdx2 reshuffles them
        /// afterwards.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataSetTrainTestSplit2(CvMLData* data, CvTrainTestSplit* spl);
        /// <summary>
        /// str lists variable types by index. For example, "ord[0-9],cat[10]" marks ten ordered
        /// inputs and a categorical eleventh column.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mlDataSetVarTypes2(CvMLData* data, sbyte* str);
        /// <summary>
        /// Takes the model by value and frees it. The caller's pointer keeps the old address and
        /// has to be cleared separately.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void releaseStatModel(CvStatModel* model);
        /// <summary>
        /// As with releaseStatModel, the caller clears its own pointer afterwards, as
        /// DTreeTrainData.ReleaseTrainData does with its field.
        /// </summary>
        [DllImport(Compat, CallingConvention = CallingConvention.Cdecl)]
        public static extern void releaseTrainData(CvDTreeTrainData* data);
    }
}
