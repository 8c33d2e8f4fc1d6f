/*
 * Binds the OpenCV C entry points as extern methods with P/Invoke attributes and no managed logic,
 * each routed to one of the named shared libraries. Generic OpenCV arrays (CvArr) appear as void*,
 * C strings as sbyte*, and size_t as nuint. Small structs such as CvSize, CvPoint, CvScalar,
 * CvSlice and CvTermCriteria are passed by value. Every declaration uses the Cdecl calling
 * convention. Several of these are the building blocks that the header helpers of the same class
 * call, for example cvGetRows, cvGetSeqElem, cvSetAdd, cvSeqSlice, cvReleaseMat and cvFree_.
 */
using System;
using System.Runtime.InteropServices;
using Zennotia.ManagedCv;

#pragma warning disable 1591

namespace Zennotia.ManagedCv.Lite.Win32
{
    /// <summary>
    /// OpenCV's C functions: one declaration each, with the C signature, against Debian's OpenCV 4.6
    /// (opencv_core, opencv_imgproc, opencv_highgui) or, for the 2.x functions that 4.6 no longer
    /// exports or no longer serves, against stubs/opencv_compat.
    /// </summary>
    public static unsafe partial class NativeMethods
    {
        /// <summary>
        /// Bare library names with no prefix or extension. The .NET runtime resolves them with its
        /// platform probing, which on Linux tries variants such as a lib prefix and a .so suffix.
        /// </summary>
        private const string Core = "opencv_core";
        private const string Imgproc = "opencv_imgproc";
        private const string Highgui = "opencv_highgui";
        private const string Compat = "opencv_compat";

        /// <summary>
        /// Writes the per-element absolute difference of src1 and src2 into dst, so elements 3 and
        /// 7 give 4. cvAbsDiffS does the same against a single CvScalar passed by value.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAbsDiff(void* src1, void* src2, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAbsDiffS(void* src, void* dst, CvScalar value);
        /// <summary>
        /// cvAcc, cvSquareAcc, cvMultiplyAcc and cvRunningAvg add into an existing accumulator in
        /// place. The caller creates and zeroes that array before the first call.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAcc(void* image, void* sum, void* mask);
        /// <summary>
        /// block_size is the side of the neighbourhood used for each pixel's own threshold. param1
        /// is subtracted from that neighbourhood's mean or weighted mean.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAdaptiveThreshold(void* src, void* dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1);
        /// <summary>
        /// cvAdd and the other calls here that take a mask write dst only where the mask is
        /// non-zero; a null mask covers the whole array.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAdd(void* src1, void* src2, void* dst, void* mask);
        /// <summary>
        /// Computes src1*alpha + src2*beta + gamma per element: with alpha and beta 0.5, gamma 0
        /// and inputs 100 and 200, the result is 150.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAddWeighted(void* src1, double alpha, void* src2, double beta, double gamma, void* dst);
        /// <summary>
        /// The size is nuint so the request is pointer-sized in both 32- and 64-bit processes.
        /// Memory from cvAlloc goes back through cvFree_.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvAlloc(nuint size);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAnd(void* src1, void* src2, void* dst, void* mask);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvApproxChains(CvSeq* src_seq, CvMemStorage* storage, int method, double parameter, int minimal_perimeter, int recursive);
        /// <summary>
        /// header_size sets the size of the result sequence headers. parameter is the approximation
        /// accuracy, and a non-zero recursive also processes the sequence's sibling and child
        /// contours.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvApproxPoly(void* src_seq, int header_size, CvMemStorage* storage, int method, double parameter, int recursive);
        /// <summary>
        /// Measures the part of the curve named by slice. is_closed of -1 takes closedness from the
        /// sequence flags, while 0 or 1 forces it.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvArcLength(void* curve, CvSlice slice, int is_closed);
        /// <summary>
        /// Both out pointers receive one value per channel: the mean and the standard deviation
        /// over the masked elements.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvAvgSdv(void* arr, CvScalar* mean, CvScalar* std_dev, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvBackProjectPCA(void* proj, void* mean, void* eigenvects, void* result);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcArrBackProject(void** image, void* dst, CvHistogram* hist);
        /// <summary>
        /// Takes one array pointer per histogram dimension. A non-zero accumulate adds to the
        /// existing bins instead of clearing them first.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcArrHist(void** arr, CvHistogram* hist, int accumulate, void* mask);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcBayesianProb(CvHistogram** src, int number, CvHistogram** dst);
        /// <summary>
        /// vects is an array of count vector pointers. cov_mat and avg receive the covariance and
        /// the mean, depending on flags.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcCovarMatrix(void** vects, int count, void* cov_mat, void* avg, int flags);
        /// <summary>
        /// distance_func is a native function pointer passed as void*, so a managed delegate must
        /// be converted with Marshal.GetFunctionPointerForDelegate and kept reachable until the
        /// call returns.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern float cvCalcEMD2(void* signature1, void* signature2, int distance_type, void* distance_func, void* cost_matrix, void* flow, float* lower_bound, void* userdata);
        /// <summary>
        /// Fills mean, eigenvals and eigenvects from data. cvProjectPCA and cvBackProjectPCA then
        /// map vectors into and out of that basis, using the same mean and eigenvects.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcPCA(void* data, void* mean, void* eigenvals, void* eigenvects, int flags);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCalcProbDensity(CvHistogram* hist1, CvHistogram* hist2, CvHistogram* dst_hist, double scale);
        /// <summary>
        /// threshold1 and threshold2 form the hysteresis pair for edge linking, and aperture_size
        /// is the Sobel kernel size.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCanny(void* image, void* edges, double threshold1, double threshold2, int aperture_size);
        /// <summary>
        /// A non-zero angle_in_degrees gives degrees, otherwise radians; x = 1, y = 1 gives a
        /// magnitude of about 1.414 and an angle of 45 degrees. cvPolarToCart is the inverse.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCartToPolar(void* x, void* y, void* magnitude, void* angle, int angle_in_degrees);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern float cvCbrt(float value);
        /// <summary>
        /// Moves a sequence reader or writer, passed untyped, to the neighbouring block; the sign
        /// of direction picks forward or back.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvChangeSeqBlock(void* reader, int direction);
        /// <summary>
        /// Returns non-zero when every element is finite and, if flags ask for a range test, lies
        /// between min_val and max_val.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvCheckArr(void* arr, int flags, double min_val, double max_val);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvCheckContourConvexity(void* contour);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearGraph(CvGraph* graph);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearHist(CvHistogram* hist);
        /// <summary>
        /// Makes the storage's blocks reusable without returning them to the system. Every
        /// sequence, set or graph built in that storage stops being valid at once.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearMemStorage(CvMemStorage* storage);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearND(void* arr, int* idx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearSeq(CvSeq* seq);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvClearSet(CvSet* set_header);
        /// <summary>
        /// Clips the segment in place through the two point pointers to an image of img_size, and
        /// returns 0 when the segment lies wholly outside.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvClipLine(CvSize img_size, CvPoint* pt1, CvPoint* pt2);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraph* cvCloneGraph(CvGraph* graph, CvMemStorage* storage);
        /// <summary>
        /// cvCloneImage and the other clone calls allocate a new header and new data. The caller
        /// releases the result with the matching release call.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvCloneImage(IplImage* image);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvCloneMat(CvMat* mat);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMatND* cvCloneMatND(CvMatND* mat);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSparseMat* cvCloneSparseMat(CvSparseMat* mat);
        /// <summary>
        /// dst is an 8-bit mask set to 255 where the comparison chosen by cmp_op holds and 0
        /// elsewhere; cvCmpS compares against one value.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCmp(void* src1, void* src2, void* dst, int cmp_op);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCmpS(void* src, double value, void* dst, int cmp_op);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvCompareHist(CvHistogram* hist1, CvHistogram* hist2, int method);
        /// <summary>
        /// A non-zero LtoR copies the lower triangle into the upper one; zero copies the upper into
        /// the lower.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCompleteSymm(CvMat* matrix, int LtoR);
        /// <summary>
        /// The C# default for oriented is inserted at each call site. Omitting it gives an unsigned
        /// area, while non-zero gives an area whose sign follows the contour's direction.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvContourArea(void* contour, CvSlice slice, int oriented = 0);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConvertMaps(void* mapx, void* mapy, void* mapxy, void* mapalpha);
        /// <summary>
        /// Computes src*scale + shift and converts to dst's type with rounding and saturation.
        /// cvConvertScaleAbs also takes the absolute value and writes 8-bit: 200 with scale 2 and
        /// shift 10 gives 410, stored as 255.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConvertScale(void* src, void* dst, double scale, double shift);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvConvertScaleAbs(void* src, void* dst, double scale, double shift);
        /// <summary>
        /// hull_storage is untyped because it may be a CvMemStorage or an output array. A non-zero
        /// return_points yields the hull's points; zero yields references into the input.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvConvexHull2(void* input, void* hull_storage, int orientation, int return_points);
        /// <summary>
        /// convexhull must reference the contour's points, as cvConvexHull2 produces with
        /// return_points 0, rather than hold hull points.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvConvexityDefects(void* contour, void* convexhull, CvMemStorage* storage);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCopy(void* src, void* dst, void* mask);
        /// <summary>
        /// Takes the address of dst so that a new histogram can be allocated when *dst is null.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCopyHist(CvHistogram* src, CvHistogram** dst);
        /// <summary>
        /// The three corner calls share block_size as the neighbourhood side and aperture_size as
        /// the derivative kernel. cvCornerHarris also takes the Harris k.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCornerEigenValsAndVecs(void* image, void* eigenvv, int block_size, int aperture_size);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCornerHarris(void* image, void* harris_response, int block_size, int aperture_size, double k);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCornerMinEigenVal(void* image, void* eigenval, int block_size, int aperture_size);
        /// <summary>
        /// Counts the non-zero elements of a single-channel array.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvCountNonZero(void* arr);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMemStorage* cvCreateChildMemStorage(CvMemStorage* parent);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCreateData(void* arr);
        /// <summary>
        /// vtx_size and edge_size are the byte sizes of vertex and edge records. They must cover at
        /// least the CvGraphVtx and CvGraphEdge fields.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraph* cvCreateGraph(int graph_flags, int header_size, int vtx_size, int edge_size, CvMemStorage* storage);
        /// <summary>
        /// A traversal starts here, then the caller loops on cvNextGraphItem and finally passes the
        /// scanner's address to cvReleaseGraphScanner.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraphScanner* cvCreateGraphScanner(CvGraph* graph, CvGraphVtx* vtx, int mask);
        /// <summary>
        /// sizes has dims entries and ranges holds one float array per dimension. A non-zero
        /// uniform means each of those arrays gives only the lower and upper bounds.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvHistogram* cvCreateHist(int dims, int* sizes, int type, float** ranges, int uniform);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvCreateImage(CvSize size, int depth, int channels);
        /// <summary>
        /// A header-only image carries no pixel data. Data is attached with cvSetData, and the
        /// header is freed with cvReleaseImageHeader rather than cvReleaseImage.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvCreateImageHeader(CvSize size, int depth, int channels);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvCreateMat(int rows, int cols, int type);
        /// <summary>
        /// Like cvCreateImageHeader, the header calls for matrices allocate no element data;
        /// cvCreateMat and cvCreateMatND allocate both header and data.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvCreateMatHeader(int rows, int cols, int type);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMatND* cvCreateMatND(int dims, int* sizes, int type);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMatND* cvCreateMatNDHeader(int dims, int* sizes, int type);
        /// <summary>
        /// A block_size of 0 selects the library's default block size.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMemStorage* cvCreateMemStorage(int block_size);
        /// <summary>
        /// Returns an array of matrix pointers. It goes back through cvReleasePyramid, which takes
        /// the address of that array and the same extra_layers.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat** cvCreatePyramid(void* img, int extra_layers, double rate, CvSize* threshold, void* local_bin_size, int flags, int filter);
        /// <summary>
        /// header_size and elem_size are pointer-sized here, while the other sequence and set
        /// creators take int.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvCreateSeq(int seq_flags, nint header_size, nint elem_size, CvMemStorage* storage);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCreateSeqBlock(CvSeqWriter* writer);
        /// <summary>
        /// Every element must be at least as large as CvSetElem, because the helpers of this class
        /// read flags and next_free from every element.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSet* cvCreateSet(int set_flags, int header_size, int elem_size, CvMemStorage* storage);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSparseMat* cvCreateSparseMat(int dims, int* sizes, int type);
        /// <summary>
        /// values is read only for a custom shape, as cols*rows ints. A 3x3 kernel anchored at its
        /// centre has anchor_x and anchor_y of 1.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplConvKernel* cvCreateStructuringElementEx(int cols, int rows, int anchor_x, int anchor_y, int shape, int* values);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCrossProduct(void* src1, void* src2, void* dst);
        /// <summary>
        /// code selects the colour conversion, and dst must have the channel count that conversion
        /// produces.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvCvtColor(void* src, void* dst, int code);
        /// <summary>
        /// elements must hold the slice's element count times the sequence's element size; the same
        /// pointer is returned.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvCvtSeqToArray(CvSeq* seq, void* elements, CvSlice slice);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDCT(void* src, void* dst, int flags);
        /// <summary>
        /// nonzero_rows lets the transform treat only that many leading rows as non-zero input.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDFT(void* src, void* dst, int flags, int nonzero_rows);
        /// <summary>
        /// HighGUI windows are addressed by their null-terminated name strings, passed as sbyte*.
        /// </summary>
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDestroyAllWindows();
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDestroyWindow(sbyte* name);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvDet(void* mat);
        /// <summary>
        /// A null element means a 3x3 rectangle, and iterations repeats the pass: two passes with
        /// 3x3 act like one pass with 5x5.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDilate(void* src, void* dst, IplConvKernel* element, int iterations);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDistTransform(void* src, void* dst, int distance_type, int mask_size, float* mask, void* labels, int labelType = 0);
        /// <summary>
        /// Computes scale*src1/src2 per element; a null src1 stands for all ones, giving
        /// scale/src2.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvDiv(void* src1, void* src2, void* dst, double scale);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvDotProduct(void* src1, void* src2);
        /// <summary>
        /// mat must be symmetric. Eigenvectors are stored as rows of evects, in descending order of
        /// eigenvalue.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEigenVV(void* mat, void* evects, void* evals, double eps, int lowindex, int highindex);
        /// <summary>
        /// Takes the scanner's address, finishes the scan and returns the first top-level contour.
        /// Before that, the caller pairs cvStartFindContours with repeated cvFindNextContour calls
        /// and may call cvSubstituteContour on the contour just returned.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvEndFindContours(_CvContourScanner** scanner);
        /// <summary>
        /// Finishes writing after cvStartWriteSeq or cvStartAppendToSeq and returns the sequence.
        /// cvFlushSeqWriter updates the sequence mid-write so it can be read before the end.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvEndWriteSeq(CvSeqWriter* writer);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvEqualizeHist(void* src, void* dst);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvErode(void* src, void* dst, IplConvKernel* element, int iterations);
        /// <summary>
        /// Reports an error through the currently installed error handler, as set by
        /// cvRedirectError.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvError(int status, sbyte* func_name, sbyte* err_msg, sbyte* file_name, int line);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvErrorFromIppStatus(int ipp_status);
        /// <summary>
        /// Returns a native string for a status code; the pointer is not freed by the caller.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvErrorStr(int status);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvExp(void* src, void* dst);
        /// <summary>
        /// Returns the angle of the vector in degrees from 0 to 360: y = 1, x = 1 gives about 45.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern float cvFastArctan(float y, float x);
        /// <summary>
        /// The anchor is the kernel point placed over each pixel, and (-1, -1) means the kernel
        /// centre.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFilter2D(void* src, void* dst, CvMat* kernel, CvPoint anchor);
        /// <summary>
        /// Writes the first top-level contour through first_contour and returns how many contours
        /// were found.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvFindContours(void* image, CvMemStorage* storage, CvSeq** first_contour, int header_size, int mode, int method, CvPoint offset);
        /// <summary>
        /// The edge lookups and edits come in two forms: by vertex index, or ByPtr with vertex
        /// pointers.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraphEdge* cvFindGraphEdge(CvGraph* graph, int start_idx, int end_idx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvGraphEdge* cvFindGraphEdgeByPtr(CvGraph* graph, CvGraphVtx* start_vtx, CvGraphVtx* end_vtx);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvFindNextContour(_CvContourScanner* scanner);
        /// <summary>
        /// line receives 4 floats for 2D points (direction then a point on the line) or 6 for 3D.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFitLine(void* points, int dist_type, double param, double reps, double aeps, float* line);
        /// <summary>
        /// flip_mode 0 flips around the x-axis, a positive value around the y-axis, and a negative
        /// value around both.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFlip(void* src, void* dst, int flip_mode);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFlushSeqWriter(CvSeqWriter* writer);
        /// <summary>
        /// Takes the pointer itself, not its address, so the caller's variable is not cleared.
        /// cvDecRefData frees the reference counter block through this call.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvFree_(void* ptr);
        /// <summary>
        /// Computes alpha*op(src1)*op(src2) + beta*op(src3), where the bits of tABC choose which
        /// operands are transposed.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGEMM(void* src1, void* src2, double alpha, void* src3, double beta, void* dst, int tABC);
        /// <summary>
        /// The affine map needs three point pairs in each array; cvGetPerspectiveTransform needs
        /// four.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetAffineTransform(CvPoint2D32f* src, CvPoint2D32f* dst, CvMat* map_matrix);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetCentralMoment(CvMoments* moments, int x_order, int y_order);
        /// <summary>
        /// end_col is exclusive, as with end_row in cvGetRows. cvGetCol and cvGetRow in this class
        /// request one-wide ranges through these.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetCols(void* arr, CvMat* submat, int start_col, int end_col);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetDiag(void* arr, CvMat* submat, int diag);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetDimSize(void* arr, int index);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetDims(void* arr, int* sizes);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetElemType(void* arr);
        /// <summary>
        /// Each out pointer receives the last error's code text, description, file and line.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetErrInfo(sbyte** errcode_desc, sbyte** description, sbyte** filename, int* line);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetHuMoments(CvMoments* moments, CvHuMoments* hu_moments);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvGetImage(void* arr, IplImage* image_header);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetImageCOI(IplImage* image);
        /// <summary>
        /// Returns a CvMat header over arr, filling header. coi receives the channel of interest of
        /// an image, and a non-zero allowND accepts an N-dimensional array.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetMat(void* arr, CvMat* header, int* coi, int allowND);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetMinMaxHistValue(CvHistogram* hist, float* min_value, float* max_value, int* min_idx, int* max_idx);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetNormalizedCentralMoment(CvMoments* moments, int x_order, int y_order);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetNumThreads();
        /// <summary>
        /// Returns the smallest size at least size0 that factors into 2, 3 and 5 only: 97 gives
        /// 100.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetOptimalDFTSize(int size0);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetPerspectiveTransform(CvPoint2D32f* src, CvPoint2D32f* dst, CvMat* map_matrix);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetQuadrangleSubPix(void* src, void* dst, CvMat* map_matrix);
        /// <summary>
        /// Each out pointer receives the start of the data, the row step in bytes and the ROI size.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetRawData(void* arr, byte** data, int* step, CvSize* roi_size);
        /// <summary>
        /// The Real getters and setters work only on single-channel arrays and convert through
        /// double.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetReal1D(void* arr, int idx0);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetReal2D(void* arr, int idx0, int idx1);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetReal3D(void* arr, int idx0, int idx1, int idx2);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetRealND(void* arr, int* idx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvGetRows(void* arr, CvMat* submat, int start_row, int end_row, int delta_row);
        /// <summary>
        /// A negative index counts from the end, so -1 is the last element; an out-of-range index
        /// returns null, which cvGetSetElem relies on.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvGetSeqElem(CvSeq* seq, int index);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetSeqReaderPos(CvSeqReader* reader);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetSpatialMoment(CvMoments* moments, int x_order, int y_order);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGetTextSize(sbyte* text_string, CvFont* font, CvSize* text_size, int* baseline);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetThreadNum();
        /// <summary>
        /// Tick counts come back as 64-bit long, so long runs do not wrap.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern long cvGetTickCount();
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvGetTickFrequency();
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGetTrackbarPos(sbyte* trackbar_name, sbyte* window_name);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvGetWindowHandle(sbyte* name);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvGetWindowName(void* window_handle);
        /// <summary>
        /// corner_count is in and out: the capacity of corners on entry and the number found on
        /// return.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGoodFeaturesToTrack(void* image, void* eig_image, void* temp_image, CvPoint2D32f* corners, int* corner_count, double quality_level, double min_distance, void* mask, int block_size, int use_harris, double k);
        /// <summary>
        /// inserted_edge, when non-null, receives the edge now joining the two vertices.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphAddEdge(CvGraph* graph, int start_idx, int end_idx, CvGraphEdge* edge, CvGraphEdge** inserted_edge);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphAddEdgeByPtr(CvGraph* graph, CvGraphVtx* start_vtx, CvGraphVtx* end_vtx, CvGraphEdge* edge, CvGraphEdge** inserted_edge);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphAddVtx(CvGraph* graph, CvGraphVtx* vtx, CvGraphVtx** inserted_vtx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGraphRemoveEdge(CvGraph* graph, int start_idx, int end_idx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvGraphRemoveEdgeByPtr(CvGraph* graph, CvGraphVtx* start_vtx, CvGraphVtx* end_vtx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphRemoveVtx(CvGraph* graph, int index);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphRemoveVtxByPtr(CvGraph* graph, CvGraphVtx* vtx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphVtxDegree(CvGraph* graph, int vtx_idx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGraphVtxDegreeByPtr(CvGraph* graph, CvGraphVtx* vtx);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvGuiBoxReport(int status, sbyte* func_name, sbyte* err_msg, sbyte* file_name, int line, void* userdata);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvHoughCircles(void* image, void* circle_storage, int method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius);
        /// <summary>
        /// The C# defaults for min_theta and max_theta (0 and Math.PI) are inserted at each call
        /// site; line_storage may be a storage or an output matrix.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvHoughLines2(void* image, void* line_storage, int method, double rho, double theta, int threshold, double param1, double param2, double min_theta = 0, double max_theta = Math.PI);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInRange(void* src, void* lower, void* upper, void* dst);
        /// <summary>
        /// Fills the caller's CvFont struct in place for later use by cvPutText and cvGetTextSize.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInitFont(CvFont* font, int font_face, double hscale, double vscale, double shear, int thickness, int line_type);
        /// <summary>
        /// The Init header calls fill a header the caller owns and allocate nothing; data set this
        /// way stays owned by the caller.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IplImage* cvInitImageHeader(IplImage* image, CvSize size, int depth, int channels, int origin, int align);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvInitMatHeader(CvMat* mat, int rows, int cols, int type, void* data, int step);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMatND* cvInitMatNDHeader(CvMatND* mat, int dims, int* sizes, int type, void* data);
        /// <summary>
        /// Prepares joint iteration over count arrays. cvNextNArraySlice then steps to each
        /// following slice and returns zero when none remains.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvInitNArrayIterator(int count, void** arrs, void* mask, CvMatND* stubs, CvNArrayIterator* array_iterator, int flags);
        /// <summary>
        /// Returns the first node, or null for an empty matrix. cvGetNextSparseNode in this class
        /// continues from the iterator it fills.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSparseNode* cvInitSparseMatIterator(CvSparseMat* mat, CvSparseMatIterator* mat_iterator);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvInitSystem(int argc, sbyte** argv);
        /// <summary>
        /// After this call, cvNextTreeNode and cvPrevTreeNode walk the tree from first, down to
        /// max_level.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInitTreeNodeIterator(CvTreeNodeIterator* tree_iterator, void* first, int max_level);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvInsertNodeIntoTree(void* node, void* parent, void* frame);
        /// <summary>
        /// sum is one larger in each dimension than image: a 640x480 image needs a 641x481 sum.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvIntegral(void* image, void* sum, void* sqsum, void* tilted_sum);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvInvert(void* src, void* dst, int method);
        /// <summary>
        /// For 8-bit source arrays, lut holds 256 entries indexed by the source value.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLUT(void* src, void* dst, void* lut);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLaplace(void* src, void* dst, int aperture_size);
        /// <summary>
        /// shift is the number of fractional bits in the point coordinates.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLine(void* img, CvPoint pt1, CvPoint pt2, CvScalar color, int thickness, int line_type, int shift);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvLog(void* src, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvMahalanobis(void* vec1, void* vec2, void* mat);
        /// <summary>
        /// Wraps the existing float data in a histogram header without copying it, so data must
        /// outlive hist.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvHistogram* cvMakeHistHeaderForArray(int dims, int* sizes, CvHistogram* hist, float* data, float** ranges, int uniform);
        /// <summary>
        /// Wraps an existing element array as a sequence using the caller's seq and block, without
        /// copying.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvMakeSeqHeaderForArray(int seq_type, int header_size, int elem_size, void* elements, int total, CvSeq* seq, CvSeqBlock* block);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvMatchShapes(void* object1, void* object2, int method, double parameter);
        /// <summary>
        /// result must be (W-w+1) by (H-h+1): a 100x100 image with a 10x10 template gives 91x91.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMatchTemplate(void* image, void* templ, void* result, int method);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMax(void* src1, void* src2, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMaxS(void* src, double value, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvMemStorageAlloc(CvMemStorage* storage, nuint size);
        /// <summary>
        /// cvMerge takes unused planes as null, and cvSplit treats unused outputs the same way.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMerge(void* src0, void* src1, void* src2, void* src3, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMin(void* src1, void* src2, void* dst);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvMinEnclosingCircle(void* points, CvPoint2D32f* center, float* radius);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMinMaxLoc(void* arr, double* min_val, double* max_val, CvPoint* min_loc, CvPoint* max_loc, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMinS(void* src, double value, void* dst);
        /// <summary>
        /// from_to holds pair_count pairs of channel indices, so it is 2*pair_count ints long.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMixChannels(void** src, int src_count, void** dst, int dst_count, int* from_to, int pair_count);
        /// <summary>
        /// Fills moments. cvGetSpatialMoment, cvGetCentralMoment, cvGetNormalizedCentralMoment and
        /// cvGetHuMoments then read from it.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMoments(void* arr, CvMoments* moments, int binary);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMorphologyEx(void* src, void* dst, void* temp, IplConvKernel* element, int operation, int iterations);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMoveWindow(sbyte* name, int x, int y);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMul(void* src1, void* src2, void* dst, double scale);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMulSpectrums(void* src1, void* src2, void* dst, int flags);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMulTransposed(void* src, void* dst, int order, void* delta, double scale);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvMultiplyAcc(void* image1, void* image2, void* acc, void* mask);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvNamedWindow(sbyte* name, int flags);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvNextGraphItem(CvGraphScanner* scanner);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvNextNArraySlice(CvNArrayIterator* array_iterator);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvNextTreeNode(CvTreeNodeIterator* tree_iterator);
        /// <summary>
        /// With a null arr2, this is the norm of arr1 alone; otherwise it is the norm of the
        /// difference.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvNorm(void* arr1, void* arr2, int norm_type, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvNormalize(void* src, void* dst, double a, double b, int norm_type, void* mask);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvNormalizeHist(CvHistogram* hist, double factor);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvNot(void* src, void* dst);
        /// <summary>
        /// cvNulDevReport, cvGuiBoxReport and cvStdErrReport share the error callback's parameter
        /// list.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvNulDevReport(int status, sbyte* func_name, sbyte* err_msg, sbyte* file_name, int line, void* userdata);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvOr(void* src1, void* src2, void* dst, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPerspectiveTransform(void* src, void* dst, CvMat* mat);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvPointSeqFromMat(int seq_kind, void* mat, CvContour* contour_header, CvSeqBlock* block);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPolarToCart(void* magnitude, void* angle, void* x, void* y, int angle_in_degrees);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPow(void* src, void* dst, double power);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPreCornerDetect(void* image, void* corners, int aperture_size);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvPrevTreeNode(CvTreeNodeIterator* tree_iterator);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvProjectPCA(void* data, void* mean, void* eigenvects, void* result);
        /// <summary>
        /// type, when non-null, receives the element type; the returned pointer addresses the
        /// element directly.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte* cvPtr1D(void* arr, int idx0, int* type);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte* cvPtr2D(void* arr, int idx0, int idx1, int* type);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte* cvPtr3D(void* arr, int idx0, int idx1, int idx2, int* type);
        /// <summary>
        /// A non-zero create_node adds a missing node to a sparse matrix instead of returning null.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte* cvPtrND(void* arr, int* idx, int* type, int create_node, uint* precalc_hashval);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPutText(void* img, sbyte* text, CvPoint org, CvFont* font, CvScalar color);
        /// <summary>
        /// cvPyrDown halves each dimension and cvPyrUp doubles it, so dst must be sized to match.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPyrDown(void* src, void* dst, int filter);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPyrMeanShiftFiltering(void* src, void* dst, double sp, double sr, int max_level, CvTermCriteria termcrit);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvPyrUp(void* src, void* dst, int filter);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRandShuffle(void* mat, ulong* rng, double iter_factor);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvRange(void* mat, double start, double end);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRawDataToScalar(void* data, int type, CvScalar* scalar);
        /// <summary>
        /// The delegate is marshaled to a native pointer. The caller must keep it reachable while
        /// it is installed. The previous handler comes back as a raw pointer.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr cvRedirectError(CvErrorCallback error_handler, void* userdata, void** prev_userdata);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReduce(void* src, void* dst, int dim, int op);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseData(void* arr);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseGraphScanner(CvGraphScanner** scanner);
        /// <summary>
        /// The release calls take the address of the pointer and set it to null after freeing.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseHist(CvHistogram** hist);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseImage(IplImage** image);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseImageHeader(IplImage** image);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseMat(CvMat** mat);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseMemStorage(CvMemStorage** storage);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleasePyramid(CvMat*** pyramid, int extra_layers);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseSparseMat(CvSparseMat** mat);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvReleaseStructuringElement(IplConvKernel** element);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRemap(void* src, void* dst, void* mapx, void* mapy, int flags, CvScalar fillval);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRemoveNodeFromTree(void* node, void* frame);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRepeat(void* src, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvResetImageROI(IplImage* image);
        /// <summary>
        /// new_cn or new_rows of 0 keeps the current value: a 4x6 single-channel matrix reshaped to
        /// 3 channels becomes 4x2.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvMat* cvReshape(void* arr, CvMat* header, int new_cn, int new_rows);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void* cvReshapeMatND(void* arr, int sizeof_header, void* header, int new_cn, int new_dims, int* new_sizes);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvResize(void* src, void* dst, int interpolation);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvResizeWindow(sbyte* name, int width, int height);
        /// <summary>
        /// Restores the storage to a position saved by cvSaveMemStoragePos, which frees what was
        /// allocated after it.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRestoreMemStoragePos(CvMemStorage* storage, CvMemStoragePos* pos);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvRunningAvg(void* image, void* acc, double alpha, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSVBkSb(void* W, void* U, void* V, void* B, void* X, int flags);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSVD(void* A, void* W, void* U, void* V, int flags);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSaveMemStoragePos(CvMemStorage* storage, CvMemStoragePos* pos);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvScalarToRawData(CvScalar* scalar, void* data, int type, int extend_to_12);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvScaleAdd(void* src1, CvScalar scale, void* src2, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSeqElemIdx(CvSeq* seq, void* element, CvSeqBlock** block);
        /// <summary>
        /// The push and insert calls return a pointer to the new slot; a null element reserves the
        /// slot without copying into it.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvSeqInsert(CvSeq* seq, int before_index, void* element);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqInsertSlice(CvSeq* seq, int before_index, void* from_arr);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqInvert(CvSeq* seq);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqPop(CvSeq* seq, void* element);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqPopFront(CvSeq* seq, void* element);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqPopMulti(CvSeq* seq, void* elements, int count, int in_front);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvSeqPush(CvSeq* seq, void* element);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern sbyte* cvSeqPushFront(CvSeq* seq, void* element);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqPushMulti(CvSeq* seq, void* elements, int count, int in_front);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSeqRemove(CvSeq* seq, int index);
        /// <summary>
        /// A copy_data of 0 shares the source's elements, while non-zero copies them into storage,
        /// as cvCloneSeq in this class does.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvSeqSlice(CvSeq* seq, CvSlice slice, CvMemStorage* storage, int copy_data);
        /// <summary>
        /// inserted_elem, when non-null, receives the new element's address, which cvSetNew in this
        /// class relies on.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSetAdd(CvSet* set_header, CvSetElem* elem, CvSetElem** inserted_elem);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetData(void* arr, void* data, int step);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetHistBinRanges(CvHistogram* hist, float** ranges, int uniform);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetIdentity(void* mat, CvScalar value);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetImageCOI(IplImage* image, int coi);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetNumThreads(int threads);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetReal1D(void* arr, int idx0, double value);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetReal2D(void* arr, int idx0, int idx1, double value);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetReal3D(void* arr, int idx0, int idx1, int idx2, double value);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetRealND(void* arr, int* idx, double value);
        /// <summary>
        /// Removes by index; cvSetRemoveByPtr in this class does the same by element address.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetRemove(CvSet* set_header, int index);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetSeqBlockSize(CvSeq* seq, int delta_elems);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetSeqReaderPos(CvSeqReader* reader, int index, int is_relative);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetTrackbarPos(sbyte* trackbar_name, sbyte* window_name, int pos);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSetZero(void* arr);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvShowImage(sbyte* name, void* image);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSmooth(void* src, void* dst, int smoothtype, int size1, int size2, double sigma1, double sigma2);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSobel(void* src, void* dst, int xorder, int yorder, int aperture_size);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSolve(void* src1, void* src2, void* dst, int method);
        /// <summary>
        /// coeffs holds the cubic's coefficients, and the return value is the number of roots
        /// written to roots.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvSolveCubic(CvMat* coeffs, CvMat* roots);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSolvePoly(CvMat* coeffs, CvMat* roots2, int maxiter, int fig);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSort(void* src, void* dst, void* idxmat, int flags);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSplit(void* src, void* dst0, void* dst1, void* dst2, void* dst3);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSquareAcc(void* image, void* sqsum, void* mask);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartAppendToSeq(CvSeq* seq, CvSeqWriter* writer);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern _CvContourScanner* cvStartFindContours(void* image, CvMemStorage* storage, int header_size, int mode, int method, CvPoint offset);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartReadChainPoints(CvChain* chain, CvChainPtReader* reader);
        /// <summary>
        /// A non-zero reverse starts the reader at the last element and reads backwards.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartReadSeq(CvSeq* seq, CvSeqReader* reader, int reverse);
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvStartWindowThread();
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvStartWriteSeq(int seq_flags, int header_size, int elem_size, CvMemStorage* storage, CvSeqWriter* writer);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvStdErrReport(int status, sbyte* func_name, sbyte* err_msg, sbyte* file_name, int line, void* userdata);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSub(void* src1, void* src2, void* dst, void* mask);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvSubstituteContour(_CvContourScanner* scanner, CvSeq* new_contour);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvThreshHist(CvHistogram* hist, double threshold);
        /// <summary>
        /// Returns the threshold actually applied, which matters when threshold_type asks for an
        /// automatic threshold.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern double cvThreshold(void* src, void* dst, double threshold, double max_value, int threshold_type);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvTransform(void* src, void* dst, CvMat* transmat, CvMat* shiftvec);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvTranspose(void* src, void* dst);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern CvSeq* cvTreeToNodeSeq(void* first, int header_size, CvMemStorage* storage);
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvUseOptimized(int on_off);
        /// <summary>
        /// A delay of 0 or less waits until a key arrives; otherwise it waits up to delay
        /// milliseconds and returns -1 if none arrives.
        /// </summary>
        [DllImport(Highgui, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cvWaitKey(int delay);
        /// <summary>
        /// flags combine the interpolation method with options. Pixels that map from outside the
        /// source may be set to fillval.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWarpAffine(void* src, void* dst, CvMat* map_matrix, int flags, CvScalar fillval);
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWarpPerspective(void* src, void* dst, CvMat* map_matrix, int flags, CvScalar fillval);
        /// <summary>
        /// markers is a 32-bit single-channel image. Seeds go in beforehand, and region boundaries
        /// come back marked -1.
        /// </summary>
        [DllImport(Imgproc, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvWatershed(void* image, void* markers);
        /// <summary>
        /// Bitwise exclusive or per element, limited to the non-zero mask like cvAnd and cvOr.
        /// </summary>
        [DllImport(Core, CallingConvention = CallingConvention.Cdecl)]
        public static extern void cvXor(void* src1, void* src2, void* dst, void* mask);
    }
}
