// Plain stand-ins for OpenCV 2.x C functions that no served package provides: each reports CV_StsNotImplemented
// through cvError and returns a neutral value. The few whose 2.x work is a few lines over 4.6's exports do that work.
#include "cvarr_util.h"
#include <opencv2/core/core_c.h>
#include <opencv2/imgproc/imgproc_c.h>
#include <algorithm>
#include <cfloat>
#include <cmath>

struct CvEHMM; struct CvImgObsInfo; struct CvGLCM; struct CvLSH; struct CvLSHOperations;
struct CvConDensation; struct CvBGCodeBookModel; struct CvBGStatModel; struct CvFGDStatModelParams;
struct CvStereoGCState; struct CvPOSITObject; struct CvStereoLineCoeff; struct CvStereoCamera;
struct CvVoronoiDiagram2D; struct CvFaceTracker; struct CvContourTree; struct CvSubdiv2D;
struct CvHaarClassifierCascade; struct CvModuleInfo;
struct Cv3dTrackerCameraInfo; struct Cv3dTracker2dTrackedObject; struct Cv3dTrackerTrackedObject;
struct CvStarDetectorParams { int maxSize, responseThreshold, lineThresholdProjected, lineThresholdBinarized, suppressNonmaxSize; };
typedef void* (*CvAllocFunc)(size_t size, void* userdata);
typedef int (*CvFreeFunc)(void* pptr, void* userdata);

namespace {

void notImplemented(const char* func)
{
    report(CV_StsNotImplemented, func, "This OpenCV 2.x function has no implementation in OpenCV 4.6");
}

}  // namespace

// A stand-in with its 2.x C signature; `neutral` is what it returns (empty for void).
#define STANDIN(ret, name, params, neutral) extern "C" ret name params { notImplemented(#name); return neutral; }
// Nothing here creates these objects, so releasing a NULL handle is silent, as in 2.x.
#define RELEASE(name, type) extern "C" void name(type** p) { if (p && *p) notImplemented(#name); }

// Embedded HMM
STANDIN(CvEHMM*, cvCreate2DHMM, (int* stateNumber, int* numMix, int obsSize), 0)
RELEASE(cvRelease2DHMM, CvEHMM)
RELEASE(cvReleaseObsInfo, CvImgObsInfo)
STANDIN(void, cvUniformImgSegm, (CvImgObsInfo* obs_info, CvEHMM* ehmm), )
STANDIN(void, cvInitMixSegm, (CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm), )
STANDIN(void, cvEstimateHMMStateParams, (CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm), )
STANDIN(void, cvEstimateTransProb, (CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm), )
STANDIN(void, cvEstimateObsProb, (CvImgObsInfo* obs_info, CvEHMM* hmm), )
STANDIN(float, cvEViterbi, (CvImgObsInfo* obs_info, CvEHMM* hmm), 0)
STANDIN(void, cvMixSegmL2, (CvImgObsInfo** obs_info_array, int num_img, CvEHMM* hmm), )

// GLCM texture descriptors
STANDIN(CvGLCM*, cvCreateGLCM, (const IplImage* srcImage, int stepMagnitude, const int* stepDirections, int numStepDirections, int optimizationType), 0)
STANDIN(void, cvCreateGLCMDescriptors, (CvGLCM* destGLCM, int descriptorOptimizationType), )
STANDIN(double, cvGetGLCMDescriptor, (CvGLCM* GLCM, int step, int descriptor), 0)
STANDIN(void, cvGetGLCMDescriptorStatistics, (CvGLCM* GLCM, int descriptor, double* average, double* standardDeviation), )
STANDIN(IplImage*, cvCreateGLCMImage, (CvGLCM* GLCM, int step), 0)
extern "C" void cvReleaseGLCM(CvGLCM** GLCM, int flag) { if (GLCM && *GLCM) notImplemented(__func__); }

// LSH, kd-tree box query, star keypoints
STANDIN(CvLSH*, cvCreateLSH, (CvLSHOperations* ops, int d, int L, int k, int type, double r, int64 seed), 0)
STANDIN(CvLSH*, cvCreateMemoryLSH, (int d, int n, int L, int k, int type, double r, int64 seed), 0)
RELEASE(cvReleaseLSH, CvLSH)
STANDIN(void, cvLSHAdd, (CvLSH* lsh, const CvMat* data, CvMat* indices), )
STANDIN(void, cvLSHRemove, (CvLSH* lsh, const CvMat* indices), )
STANDIN(void, cvLSHQuery, (CvLSH* lsh, const CvMat* query_points, CvMat* indices, CvMat* dist, int k, int emax), )
STANDIN(unsigned int, LSHSize, (CvLSH* lsh), 0)
STANDIN(CvSeq*, cvGetStarKeypoints, (const CvArr* img, CvMemStorage* storage, CvStarDetectorParams params), 0)

// ConDensation
STANDIN(CvConDensation*, cvCreateConDensation, (int dynam_params, int measure_params, int sample_count), 0)
RELEASE(cvReleaseConDensation, CvConDensation)
STANDIN(void, cvConDensUpdateByTime, (CvConDensation* condens), )
STANDIN(void, cvConDensInitSampleSet, (CvConDensation* condens, CvMat* lower_bound, CvMat* upper_bound), )

// Codebook and FGD background models
STANDIN(CvBGCodeBookModel*, cvCreateBGCodeBookModel, (void), 0)
RELEASE(cvReleaseBGCodeBookModel, CvBGCodeBookModel)
STANDIN(void, cvBGCodeBookUpdate, (CvBGCodeBookModel* model, const CvArr* image, CvRect roi, const CvArr* mask), )
STANDIN(int, cvBGCodeBookDiff, (const CvBGCodeBookModel* model, const CvArr* image, CvArr* fgmask, CvRect roi), 0)
STANDIN(void, cvBGCodeBookClearStale, (CvBGCodeBookModel* model, int staleThresh, CvRect roi, const CvArr* mask), )
STANDIN(CvBGStatModel*, cvCreateFGDStatModel, (IplImage* first_frame, CvFGDStatModelParams* parameters), 0)
STANDIN(int, cvChangeDetection, (IplImage* prev_frame, IplImage* curr_frame, IplImage* change_mask), 0)

// Graph-cut stereo, POSIT, Birchfield stereo
STANDIN(CvStereoGCState*, cvCreateStereoGCState, (int numberOfDisparities, int maxIters), 0)
RELEASE(cvReleaseStereoGCState, CvStereoGCState)
STANDIN(void, cvFindStereoCorrespondenceGC, (const CvArr* left, const CvArr* right, CvArr* disparityLeft, CvArr* disparityRight, CvStereoGCState* state, int useDisparityGuess), )
STANDIN(CvPOSITObject*, cvCreatePOSITObject, (CvPoint3D32f* points, int point_count), 0)
RELEASE(cvReleasePOSITObject, CvPOSITObject)
STANDIN(void, cvFindStereoCorrespondence, (const CvArr* leftImage, const CvArr* rightImage, int mode, CvArr* dispImage, int maxDisparity, double param1, double param2, double param3, double param4, double param5), )

// Stereo-camera helpers and view morphing
STANDIN(int, icvConvertWarpCoordinates, (double coeffs[3][3], CvPoint2D32f* cameraPoint, CvPoint2D32f* warpPoint, int direction), 0)
STANDIN(int, icvCompute3DPoint, (double alpha, double betta, CvStereoLineCoeff* coeffs, CvPoint3D64f* point), 0)
STANDIN(int, icvCreateConvertMatrVect, (double* rotMatr1, double* transVect1, double* rotMatr2, double* transVect2, double* convRotMatr, double* convTransVect), 0)
STANDIN(int, icvComputeCoeffForStereo, (CvStereoCamera* stereoCamera), 0)
STANDIN(int, icvComputeRestStereoParams, (CvStereoCamera* stereoparams), 0)
STANDIN(void, icvGetCrossDirectDirect, (double* direct1, double* direct2, CvPoint2D64f* cross, int* result), )
STANDIN(void, icvGetQuadsTransformStruct, (CvStereoCamera* stereoCamera), )
STANDIN(void, icvComputeStereoParamsForCameras, (CvStereoCamera* stereoCamera), )
STANDIN(void, cvPreWarpImage, (int line_count, IplImage* img, uchar* dst, int* dst_nums, int* scanlines), )
STANDIN(void, cvFindRuns, (int line_count, uchar* prewarp1, uchar* prewarp2, int* line_lengths1, int* line_lengths2, int* runs1, int* runs2, int* num_runs1, int* num_runs2), )
STANDIN(void, cvDynamicCorrespondMulti, (int line_count, int* first, int* first_runs, int* second, int* second_runs, int* first_corr, int* second_corr), )
STANDIN(void, cvMakeAlphaScanlines, (int* scanlines1, int* scanlines2, int* scanlinesA, int* lengths, int line_count, float alpha), )
STANDIN(void, cvMorphEpilinesMulti, (int line_count, uchar* first_pix, int* first_num, uchar* second_pix, int* second_num, uchar* dst_pix, int* dst_num, float alpha, int* first, int* first_runs, int* second, int* second_runs, int* first_corr, int* second_corr), )
STANDIN(void, cvPostWarpImage, (int line_count, uchar* src, int* src_nums, IplImage* img, int* scanlines), )
STANDIN(void, cvDeleteMoire, (IplImage* img), )
STANDIN(void, cvCalcImageHomography, (float* line, CvPoint3D32f* center, float* intrinsic, float* homography), )
STANDIN(int, cv3dTrackerLocateObjects, (int num_cameras, int num_objects, const Cv3dTrackerCameraInfo* camera_info, const Cv3dTracker2dTrackedObject* tracking_info, Cv3dTrackerTrackedObject* tracked_objects), 0)

// Voronoi diagrams of contours and the linear contour model
STANDIN(int, cvVoronoiDiagramFromContour, (CvSeq* ContourSeq, CvVoronoiDiagram2D** VoronoiDiagram, CvMemStorage* VoronoiStorage, int contour_type, int contour_orientation, int attempt_number), 0)
STANDIN(int, cvVoronoiDiagramFromImage, (IplImage* pImage, CvSeq** ContourSeq, CvVoronoiDiagram2D** VoronoiDiagram, CvMemStorage* VoronoiStorage, int regularization_method, float approx_precision), 0)
STANDIN(CvGraph*, cvLinearContorModelFromVoronoiDiagram, (CvVoronoiDiagram2D* VoronoiDiagram, float maxWidth), 0)
extern "C" int cvReleaseLinearContorModelStorage(CvGraph** Graph)
{
    if (Graph && *Graph) notImplemented(__func__);
    return 0;  // 2.x returned 0 for a NULL graph
}
// With no diagram (nothing here builds one) the 2.x work is releasing the caller's storage.
extern "C" void cvReleaseVoronoiStorage(CvVoronoiDiagram2D* VoronoiDiagram, CvMemStorage** pVoronoiStorage)
{
    if (VoronoiDiagram) notImplemented(__func__);
    else if (pVoronoiStorage && *pVoronoiStorage) cvReleaseMemStorage(pVoronoiStorage);
}

// Face tracker, hand mask
STANDIN(CvFaceTracker*, cvInitFaceTracker, (CvFaceTracker* pFaceTracking, const IplImage* imgGray, CvRect* pRects, int nRects), 0)
STANDIN(int, cvTrackFace, (CvFaceTracker* pFaceTracker, IplImage* imgGray, CvRect* pRects, int nRects, CvPoint* ptRotate, double* dbAngleRotate), 0)
RELEASE(cvReleaseFaceTracker, CvFaceTracker)
STANDIN(void, cvCreateHandMask, (CvSeq* hand_points, IplImage* img_mask, CvRect* roi), )

// Segmentation, contour analysis, Voronoi of a Delaunay subdivision
STANDIN(void, cvPyrSegmentation, (IplImage* src, IplImage* dst, CvMemStorage* storage, CvSeq** comp, int level, double threshold1, double threshold2), )
STANDIN(CvSeq*, cvSegmentImage, (const CvArr* srcarr, CvArr* dstarr, double canny_threshold, double ffill_threshold, CvMemStorage* storage), 0)
STANDIN(CvSeq*, cvFindDominantPoints, (CvSeq* contour, CvMemStorage* storage, int method, double parameter1, double parameter2, double parameter3, double parameter4), 0)
STANDIN(CvContourTree*, cvCreateContourTree, (const CvSeq* contour, CvMemStorage* storage, double threshold), 0)
STANDIN(double, cvMatchContourTrees, (const CvContourTree* tree1, const CvContourTree* tree2, int method, double threshold), 0)
STANDIN(void, cvCalcPGH, (const CvSeq* contour, CvHistogram* hist), )
STANDIN(void, cvCalcSubdivVoronoi2D, (CvSubdiv2D* subdiv), )
STANDIN(void, cvClearSubdivVoronoi2D, (CvSubdiv2D* subdiv), )
STANDIN(int, icvSubdiv2DCheck, (CvSubdiv2D* subdiv), 0)
STANDIN(void, icvDrawMosaic, (CvSubdiv2D* subdiv, IplImage* src, IplImage* dst), )

// Haar cascade internals, module registry
STANDIN(void, cvSetImagesForHaarClassifierCascade, (CvHaarClassifierCascade* cascade, const CvArr* sum, const CvArr* sqsum, const CvArr* tilted_sum, double scale), )
STANDIN(int, cvRegisterModule, (const CvModuleInfo* module_info), 0)

// Functions that do their 2.x work.

// NULL hooks restore the default allocator, which 4.6 always uses; custom hooks are not supported.
extern "C" void cvSetMemoryManager(CvAllocFunc alloc_func, CvFreeFunc free_func, void* userdata)
{
    if (alloc_func || free_func || userdata) notImplemented(__func__);
}

// The number of RANSAC iterations for confidence p when a fraction err_prob of the points are outliers.
extern "C" int cvRANSACUpdateNumIters(double p, double err_prob, int model_points, int max_iters)
{
    if (model_points <= 0) { report(CV_StsOutOfRange, __func__, "the number of model points should be positive"); return 0; }
    p = std::min(std::max(p, 0.), 1.);
    err_prob = std::min(std::max(err_prob, 0.), 1.);
    double num = std::max(1. - p, DBL_MIN), denom = 1. - std::pow(1. - err_prob, model_points);
    if (denom < DBL_MIN) return 0;
    num = std::log(num);
    denom = std::log(denom);
    return denom >= 0 || -num >= max_iters * -denom ? max_iters : cvRound(num / denom);
}

// Splits an interlaced frame into its even and odd rows.
extern "C" void cvDeInterlace(const CvArr* frame, CvArr* fieldEven, CvArr* fieldOdd)
{
    COMPAT_TRY
    cv::Mat f = cv::cvarrToMat(frame), even = cv::cvarrToMat(fieldEven), odd = cv::cvarrToMat(fieldOdd);
    CV_Assert(f.type() == even.type() && f.type() == odd.type() && f.cols == even.cols && f.cols == odd.cols);
    CV_Assert(even.rows == (f.rows + 1) / 2 && odd.rows == f.rows / 2);
    for (int y = 0; y < f.rows; y++) f.row(y).copyTo((y & 1 ? odd : even).row(y / 2));
    COMPAT_CATCH()
}

// Cleans a foreground mask (open, close), keeps the outer contours longer than (rows + cols) / perimScale,
// smoothed to polygons (poly1Hull0 != 0) or convex hulls, and redraws the mask from them. The contours are
// returned in storage; with no storage they are dropped and NULL is returned.
extern "C" CvSeq* cvSegmentFGMask(CvArr* fgmask, int poly1Hull0, float perimScale, CvMemStorage* storage, CvPoint offset)
{
    COMPAT_TRY
    CvMat stub, *mask = cvGetMat(fgmask, &stub);
    CvMemStorage* mem = storage ? storage : cvCreateMemStorage(0);
    cvMorphologyEx(mask, mask, 0, 0, CV_MOP_OPEN, 1);
    cvMorphologyEx(mask, mask, 0, 0, CV_MOP_CLOSE, 1);
    CvContourScanner scanner = cvStartFindContours(mask, mem, sizeof(CvContour), CV_RETR_EXTERNAL, CV_CHAIN_APPROX_SIMPLE, offset);
    double minPerimeter = (mask->rows + mask->cols) / perimScale;
    for (CvSeq* c; (c = cvFindNextContour(scanner)) != 0;)
        cvSubstituteContour(scanner, cvContourPerimeter(c) < minPerimeter ? 0 : poly1Hull0
            ? cvApproxPoly(c, sizeof(CvContour), mem, CV_POLY_APPROX_DP, 2, 0) : cvConvexHull2(c, mem, CV_CLOCKWISE, 1));
    CvSeq* contours = cvEndFindContours(&scanner);
    cvZero(mask);
    for (CvSeq* c = contours; c; c = c->h_next)
        cvDrawContours(mask, c, cvScalarAll(255), cvScalarAll(0), -1, CV_FILLED, 8, cvPoint(-offset.x, -offset.y));
    if (mem != storage) { cvReleaseMemStorage(&mem); contours = 0; }
    return contours;
    COMPAT_CATCH(0)
}

// Sets each segment wholly to foreground when most of it is foreground in bg_model->foreground, else to background.
extern "C" void cvRefineForegroundMaskBySegm(CvSeq* segments, CvBGStatModel* bg_model)
{
    struct Head { int type; void* release; void* update; IplImage* background; IplImage* foreground; };  // 2.x CvBGStatModel
    COMPAT_TRY
    CV_Assert(bg_model && ((Head*)bg_model)->foreground);
    IplImage* fg = ((Head*)bg_model)->foreground;
    IplImage* tmp = cvCreateImage(cvGetSize(fg), IPL_DEPTH_8U, 1);
    for (; segments; segments = segments->h_next) {
        CvSeq seq = *segments;
        seq.h_next = seq.v_next = 0;
        cvZero(tmp);
        cvDrawContours(tmp, &seq, cvScalarAll(255), cvScalarAll(255), 10, CV_FILLED);
        int area = cvCountNonZero(tmp);
        cvAnd(tmp, fg, tmp);
        CvScalar value = cvScalarAll(cvCountNonZero(tmp) > area * 0.5 ? 255 : 0);
        cvDrawContours(fg, &seq, value, value, 10, CV_FILLED);
    }
    cvReleaseImage(&tmp);
    COMPAT_CATCH()
}

// Returns dst when it already has src's size and the wanted depth and channels; otherwise releases it and
// returns a new image of that kind with a whole-image ROI.
extern "C" IplImage* icvCreateIsometricImage(IplImage* src, IplImage* dst, int desired_depth, int desired_num_channels)
{
    COMPAT_TRY
    CV_Assert(src);
    if (dst && dst->depth == desired_depth && dst->nChannels == desired_num_channels && dst->width == src->width && dst->height == src->height)
        return dst;
    cvReleaseImage(&dst);
    dst = cvCreateImage(cvSize(src->width, src->height), desired_depth, desired_num_channels);
    cvSetImageROI(dst, cvRect(0, 0, src->width, src->height));
    return dst;
    COMPAT_CATCH(0)
}

// Fills the 32F remap tables with the perspective transform coeffs of each pixel (2.x takes coeffs[2][2] as 1).
extern "C" void cvComputePerspectiveMap(const double c[3][3], CvArr* rectMapX, CvArr* rectMapY)
{
    COMPAT_TRY
    cv::Mat mx = cv::cvarrToMat(rectMapX), my = cv::cvarrToMat(rectMapY);
    CV_Assert(c && mx.type() == CV_32FC1 && my.type() == CV_32FC1 && mx.size() == my.size());
    for (int i = 0; i < mx.rows; i++)
        for (int j = 0; j < mx.cols; j++) {
            double w = 1. / (c[2][0] * j + c[2][1] * i + 1.);
            mx.at<float>(i, j) = (float)((c[0][0] * j + c[0][1] * i + c[0][2]) * w);
            my.at<float>(i, j) = (float)((c[1][0] * j + c[1][1] * i + c[1][2]) * w);
        }
    COMPAT_CATCH()
}
