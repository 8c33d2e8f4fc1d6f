// Stands in for the removed OpenCV 2.x C functions of tracking and motion (Kalman filter, motion
// templates, rigid transform, Gaussian background model); hands them on to OpenCV 4.6's
// cv::KalmanFilter, cv::motempl, cv::estimateAffine[Partial]2D and cv::bgsegm::BackgroundSubtractorMOG.
#include "cvarr_util.h"
#include <opencv2/imgproc.hpp>
#include <opencv2/imgproc/imgproc_c.h>
#include <opencv2/video/tracking.hpp>
#include <opencv2/optflow/motempl.hpp>
#include <opencv2/bgsegm.hpp>

using namespace cv;

// 2.0 layouts (cvaux.h / cv.h); the caller reads and fills their fields.
struct CvKalman
{
    int MP, DP, CP;
    float *PosterState, *PriorState, *DynamMatr, *MeasurementMatr, *MNCovariance, *PNCovariance,
          *KalmGainMatr, *PriorErrorCovariance, *PosterErrorCovariance, *Temp1, *Temp2;
    CvMat *state_pre, *state_post, *transition_matrix, *control_matrix, *measurement_matrix, *process_noise_cov,
          *measurement_noise_cov, *error_cov_pre, *gain, *error_cov_post, *temp1, *temp2, *temp3, *temp4, *temp5;
};

struct CvBGStatModel
{
    int type;
    void (*release)(CvBGStatModel** bg_model);
    int (*update)(IplImage* curr_frame, CvBGStatModel* bg_model);
    IplImage *background, *foreground, **layers;
    int layer_count;
    CvMemStorage* storage;
    CvSeq* foreground_regions;
};

struct CvGaussBGStatModelParams { int win_size, n_gauss; double bg_threshold, std_threshold, minArea, weight_init, variance_init; };

namespace {

// The 15 CvMat* fields of CvKalman and the cv::KalmanFilter matrices, in the same order.
CvMat* CvKalman::* const kalmanMats[15] = {
    &CvKalman::state_pre, &CvKalman::state_post, &CvKalman::transition_matrix, &CvKalman::control_matrix,
    &CvKalman::measurement_matrix, &CvKalman::process_noise_cov, &CvKalman::measurement_noise_cov,
    &CvKalman::error_cov_pre, &CvKalman::gain, &CvKalman::error_cov_post,
    &CvKalman::temp1, &CvKalman::temp2, &CvKalman::temp3, &CvKalman::temp4, &CvKalman::temp5 };
Mat KalmanFilter::* const filterMats[15] = {
    &KalmanFilter::statePre, &KalmanFilter::statePost, &KalmanFilter::transitionMatrix, &KalmanFilter::controlMatrix,
    &KalmanFilter::measurementMatrix, &KalmanFilter::processNoiseCov, &KalmanFilter::measurementNoiseCov,
    &KalmanFilter::errorCovPre, &KalmanFilter::gain, &KalmanFilter::errorCovPost,
    &KalmanFilter::temp1, &KalmanFilter::temp2, &KalmanFilter::temp3, &KalmanFilter::temp4, &KalmanFilter::temp5 };

// A cv::KalmanFilter whose matrices are headers over the struct's own CvMats, so 4.6 computes in place.
struct KalmanOver
{
    KalmanFilter f;
    CvKalman* k;
    explicit KalmanOver(CvKalman* kalman) : k(kalman)
    {
        for (int i = 0; i < 15; i++) f.*filterMats[i] = arrOrEmpty(k->*kalmanMats[i]);
    }
    void check()   // 4.6 reallocates a matrix whose size or type does not fit; 2.x never did
    {
        for (int i = 0; i < 15; i++)
            if (k->*kalmanMats[i] && (f.*filterMats[i]).data != (k->*kalmanMats[i])->data.ptr)
                CV_Error(Error::StsUnmatchedSizes, "a CvKalman matrix has the wrong size or type");
    }
};

struct GaussBGModel { CvBGStatModel m; CvGaussBGStatModelParams p; Ptr<bgsegm::BackgroundSubtractorMOG> mog; Mat bg; int frames; };

void gaussRelease(CvBGStatModel** model)
{
    COMPAT_TRY
    if (!model || !*model) return;
    CvBGStatModel* m = *model;
    cvReleaseImage(&m->background);
    cvReleaseImage(&m->foreground);
    cvReleaseMemStorage(&m->storage);
    delete reinterpret_cast<GaussBGModel*>(m);
    *model = nullptr;
    COMPAT_CATCH()
}

// One frame: MOG foreground, background as the running mean of background pixels, then as in
// 2.x the foreground blobs smaller than minArea are dropped and the rest listed in foreground_regions.
int gaussUpdate(IplImage* frame, CvBGStatModel* model)
{
    COMPAT_TRY
    GaussBGModel* g = reinterpret_cast<GaussBGModel*>(model);
    Mat f = cvarrToMat(frame), fg = cvarrToMat(model->foreground), bg = cvarrToMat(model->background);
    g->mog->apply(f, fg);
    accumulateWeighted(f, g->bg, 1.0 / std::min(++g->frames, std::max(g->p.win_size, 1)), fg == 0);
    g->bg.convertTo(bg, bg.type());
    cvClearMemStorage(model->storage);
    CvSeq *first = nullptr, *kept = nullptr, *last = nullptr;
    cvFindContours(model->foreground, model->storage, &first, sizeof(CvContour), CV_RETR_LIST, CV_CHAIN_APPROX_SIMPLE);
    int count = 0;
    for (CvSeq* s = first; s; s = s->h_next) {
        CvRect r = cvBoundingRect(s, 1);
        if (r.width * r.height < g->p.minArea) continue;
        s->h_prev = last;
        (last ? last->h_next : kept) = s;
        last = s;
        count++;
    }
    if (last) last->h_next = nullptr;
    cvSetZero(model->foreground);
    if (kept) cvDrawContours(model->foreground, kept, cvScalarAll(255), cvScalarAll(255), 10, CV_FILLED);
    model->foreground_regions = kept;
    return count;
    COMPAT_CATCH(0)
}

} // namespace

extern "C" {

CvKalman* cvCreateKalman(int dynamParams, int measureParams, int controlParams)
{
    COMPAT_TRY
    if (dynamParams <= 0 || measureParams <= 0 || controlParams < 0)
        CV_Error(Error::StsOutOfRange, "dynam_params and measure_params must be positive, control_params not negative");
    int D = dynamParams, M = measureParams, C = controlParams;
    CvKalman* k = new CvKalman();
    k->DP = D; k->MP = M; k->CP = C;
    const int size[15][2] = { {D,1}, {D,1}, {D,D}, {D,C}, {M,D}, {D,D}, {M,M}, {D,D}, {D,M}, {D,D}, {D,D}, {M,D}, {M,M}, {M,D}, {M,1} };
    for (int i = 0; i < 15; i++)
        if (size[i][1] > 0) { k->*kalmanMats[i] = cvCreateMat(size[i][0], size[i][1], CV_32FC1); cvSetZero(k->*kalmanMats[i]); }
    cvSetIdentity(k->transition_matrix);
    cvSetIdentity(k->process_noise_cov);
    cvSetIdentity(k->measurement_noise_cov);
    k->PosterState = k->state_pre->data.fl;   // the 2.x aliases, paired as 2.x pairs them
    k->PriorState = k->state_post->data.fl;
    k->DynamMatr = k->transition_matrix->data.fl;
    k->MeasurementMatr = k->measurement_matrix->data.fl;
    k->MNCovariance = k->measurement_noise_cov->data.fl;
    k->PNCovariance = k->process_noise_cov->data.fl;
    k->KalmGainMatr = k->gain->data.fl;
    k->PriorErrorCovariance = k->error_cov_pre->data.fl;
    k->PosterErrorCovariance = k->error_cov_post->data.fl;
    k->Temp1 = k->temp1->data.fl;
    k->Temp2 = k->temp2->data.fl;
    return k;
    COMPAT_CATCH(nullptr)
}

void cvReleaseKalman(CvKalman** kalman)
{
    COMPAT_TRY
    if (!kalman || !*kalman) return;
    CvKalman* k = *kalman;
    for (int i = 0; i < 15; i++) cvReleaseMat(&(k->*kalmanMats[i]));
    delete k;
    *kalman = nullptr;
    COMPAT_CATCH()
}

// As 4.6's KalmanFilter::predict, the prediction also stands in state_post/error_cov_post until a
// measurement corrects it (2.0 left them untouched), so repeated predictions keep advancing.
const CvMat* cvKalmanPredict(CvKalman* kalman, const CvMat* control)
{
    COMPAT_TRY
    KalmanOver o(kalman);
    o.f.predict(control && kalman->CP > 0 ? cvarrToMat(control) : Mat());
    o.check();
    return kalman->state_pre;
    COMPAT_CATCH(nullptr)
}

const CvMat* cvKalmanCorrect(CvKalman* kalman, const CvMat* measurement)
{
    COMPAT_TRY
    KalmanOver o(kalman);
    o.f.correct(cvarrToMat(measurement));
    o.check();
    return kalman->state_post;
    COMPAT_CATCH(nullptr)
}

void cvUpdateMotionHistory(const CvArr* silhouette, CvArr* mhi, double timestamp, double duration)
{
    COMPAT_TRY
    Mat m = cvarrToMat(mhi);   // updated in place
    motempl::updateMotionHistory(cvarrToMat(silhouette), m, timestamp, duration);
    COMPAT_CATCH()
}

void cvCalcMotionGradient(const CvArr* mhi, CvArr* mask, CvArr* orientation, double delta1, double delta2, int apertureSize)
{
    COMPAT_TRY
    Mat m, o;
    motempl::calcMotionGradient(cvarrToMat(mhi), m, o, delta1, delta2, apertureSize);
    put(m, mask);
    put(o, orientation);
    COMPAT_CATCH()
}

double cvCalcGlobalOrientation(const CvArr* orientation, const CvArr* mask, const CvArr* mhi, double timestamp, double duration)
{
    COMPAT_TRY
    return motempl::calcGlobalOrientation(cvarrToMat(orientation), cvarrToMat(mask), cvarrToMat(mhi), timestamp, duration);
    COMPAT_CATCH(0)
}

// Components as 2.x gives them: rect, value = label i+1 in seg_mask, area = its pixel count.
CvSeq* cvSegmentMotion(const CvArr* mhi, CvArr* segMask, CvMemStorage* storage, double timestamp, double segThresh)
{
    COMPAT_TRY
    Mat seg;
    std::vector<Rect> rects;
    motempl::segmentMotion(cvarrToMat(mhi), seg, rects, timestamp, segThresh);
    put(seg, segMask);
    CvSeq* comps = cvCreateSeq(0, sizeof(CvSeq), sizeof(CvConnectedComp), storage);
    for (size_t i = 0; i < rects.size(); i++) {
        CvConnectedComp c = {};
        c.rect = cvRect(rects[i].x, rects[i].y, rects[i].width, rects[i].height);
        c.value = cvRealScalar((double)(i + 1));
        c.area = countNonZero(seg(rects[i]) == (float)(i + 1));
        cvSeqPush(comps, &c);
    }
    return comps;
    COMPAT_CATCH(nullptr)
}

// Point sets (any depth but 8U) are matched directly; 8-bit images are matched as 2.x did, through
// corners tracked from A to B. Both go through RANSAC: full affine, or rotation+scale+shift.
int cvEstimateRigidTransform(const CvArr* A, const CvArr* B, CvMat* M, int fullAffine)
{
    COMPAT_TRY
    Mat a = cvarrToMat(A), b = cvarrToMat(B), pa, pb;
    if (a.depth() != CV_8U) {
        pointsOf(A, 2).convertTo(pa, CV_32F);
        pointsOf(B, 2).convertTo(pb, CV_32F);
    } else {
        Mat ga = a, gb = b;
        if (a.channels() > 1) cvtColor(a, ga, a.channels() == 4 ? COLOR_BGRA2GRAY : COLOR_BGR2GRAY);
        if (b.channels() > 1) cvtColor(b, gb, b.channels() == 4 ? COLOR_BGRA2GRAY : COLOR_BGR2GRAY);
        std::vector<Point2f> ca, cb, ka, kb;
        std::vector<uchar> status;
        std::vector<float> err;
        goodFeaturesToTrack(ga, ca, 500, 0.01, std::max(3, std::min(ga.cols, ga.rows) / 40));
        if (ca.size() < 3) return 0;
        calcOpticalFlowPyrLK(ga, gb, ca, cb, status, err);
        for (size_t i = 0; i < ca.size(); i++)
            if (status[i]) { ka.push_back(ca[i]); kb.push_back(cb[i]); }
        pa = Mat(ka, true); pb = Mat(kb, true);
    }
    if (pa.rows < 3 || pa.rows != pb.rows) return 0;
    Mat T = fullAffine ? estimateAffine2D(pa, pb) : estimateAffinePartial2D(pa, pb);
    if (T.empty()) return 0;
    put(T, M);
    return 1;
    COMPAT_CATCH(0)
}

// The 2.0 CvGaussBGModel over MOG (KaewTraKuPong-Bowden, the 2.0 algorithm). win_size, n_gauss,
// bg_threshold, variance_init and minArea are used; std_threshold 2.5 and weight_init 0.05 are fixed in 4.6.
CvBGStatModel* cvCreateGaussianBGModel(IplImage* firstFrame, CvGaussBGStatModelParams* parameters)
{
    COMPAT_TRY
    if (!firstFrame) CV_Error(Error::StsNullPtr, "first_frame is NULL");
    GaussBGModel* g = new GaussBGModel();
    g->p = parameters ? *parameters : CvGaussBGStatModelParams{ 200, 5, 0.7, 2.5, 15, 0.05, 30 * 30 };
    g->mog = bgsegm::createBackgroundSubtractorMOG(g->p.win_size, g->p.n_gauss, g->p.bg_threshold, std::sqrt(g->p.variance_init));
    CvBGStatModel& m = g->m;
    m.type = 1;   // CV_BG_MODEL_MOG
    m.release = gaussRelease;
    m.update = gaussUpdate;
    CvSize size = cvGetSize(firstFrame);
    m.background = cvCreateImage(size, IPL_DEPTH_8U, firstFrame->nChannels);
    m.foreground = cvCreateImage(size, IPL_DEPTH_8U, 1);
    m.storage = cvCreateMemStorage(0);
    Mat f = cvarrToMat(firstFrame), fg = cvarrToMat(m.foreground);
    g->mog->apply(f, fg);   // the first frame initialises the mixtures
    fg.setTo(0);
    f.convertTo(g->bg, CV_32F);
    f.copyTo(cvarrToMat(m.background));
    g->frames = 1;
    return &m;
    COMPAT_CATCH(nullptr)
}

} // extern "C"
