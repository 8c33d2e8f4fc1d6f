// Stands in for the removed OpenCV 2.x C functions of eigen objects (PCA of images); hands them on
// to OpenCV 4.6's cv::calcCovarMatrix and cv::eigen. Only arrays of IplImage* (CV_EIGOBJ_NO_CALLBACK).
#include "cvarr_util.h"

using namespace cv;

namespace {

IplImage** imagesOf(void* p, int ioFlags)
{
    if (ioFlags != 0) CV_Error(Error::StsNotImplemented, "only CV_EIGOBJ_NO_CALLBACK is supported");
    if (!p) CV_Error(Error::StsNullPtr, "no image array");
    return static_cast<IplImage**>(p);
}

// One 1-channel image (its ROI) as a row of doubles.
Mat rowOf(const IplImage* img)
{
    Mat a = cvarrToMat(img), r;
    CV_Assert(a.channels() == 1);
    a.convertTo(r, CV_64F);
    return r.reshape(1, 1);
}

Mat samplesOf(int n, IplImage** in)
{
    Mat s;
    for (int i = 0; i < n; i++) s.push_back(rowOf(in[i]));
    return s;
}

// The nObjects x nObjects matrix of dot products of the centred objects (2.x: not divided by n).
Mat scrambledCovar(const Mat& samples, const Mat& avg)
{
    Mat c, mean = avg;
    calcCovarMatrix(samples, c, mean, COVAR_SCRAMBLED | COVAR_ROWS | COVAR_USE_AVG, CV_64F);
    return c;
}

} // namespace

extern "C" {

void cvCalcCovarMatrixEx(int nObjects, void* input, int ioFlags, int /*ioBufSize*/, uchar* /*buffer*/, void* /*userData*/,
                         IplImage* avg, float* covarMatrix)
{
    COMPAT_TRY
    Mat c = scrambledCovar(samplesOf(nObjects, imagesOf(input, ioFlags)), rowOf(avg));
    c.convertTo(Mat(nObjects, nObjects, CV_32F, covarMatrix), CV_32F);
    COMPAT_CATCH()
}

// Eigen objects are unit-norm 32F images in descending eigenvalue order; calcLimit picks how many
// (max_iter, and/or eigenvalue/first eigenvalue >= epsilon) and gets back the count and last ratio.
void cvCalcEigenObjects(int nObjects, void* input, void* output, int ioFlags, int /*ioBufSize*/, void* /*userData*/,
                        CvTermCriteria* calcLimit, IplImage* avg, float* eigVals)
{
    COMPAT_TRY
    if (nObjects < 2) CV_Error(Error::StsBadArg, "at least two objects are needed");
    IplImage** out = imagesOf(output, ioFlags);
    Mat s = samplesOf(nObjects, imagesOf(input, ioFlags)), mean, ev, evec;
    reduce(s, mean, 0, REDUCE_AVG);
    put(mean, avg);
    eigen(scrambledCovar(s, mean), ev, evec);
    int m = nObjects - 1;
    if (calcLimit && (calcLimit->type & CV_TERMCRIT_ITER)) m = std::min(m, calcLimit->max_iter);
    if (calcLimit && (calcLimit->type & CV_TERMCRIT_EPS))
        for (int i = 0; i < m; i++) if (std::abs(ev.at<double>(i) / ev.at<double>(0)) < calcLimit->epsilon) { m = i; break; }
    if (calcLimit) { calcLimit->max_iter = m; calcLimit->epsilon = m > 0 ? std::abs(ev.at<double>(m - 1) / ev.at<double>(0)) : 0; }
    Mat centred = s - repeat(mean, nObjects, 1);
    for (int i = 0; i < m; i++) {
        double l = ev.at<double>(i);
        put(evec.row(i) * centred / std::sqrt(std::max(l, DBL_MIN)), out[i]);
        if (eigVals) eigVals[i] = (float)l;
    }
    COMPAT_CATCH()
}

double cvCalcDecompCoeff(IplImage* obj, IplImage* eigObj, IplImage* avg)
{
    COMPAT_TRY
    return (rowOf(obj) - rowOf(avg)).dot(rowOf(eigObj));
    COMPAT_CATCH(0)
}

void cvEigenDecomposite(IplImage* obj, int nEigObjs, void* eigInput, int ioFlags, void* /*userData*/, IplImage* avg, float* coeffs)
{
    COMPAT_TRY
    IplImage** eig = imagesOf(eigInput, ioFlags);
    Mat d = rowOf(obj) - rowOf(avg);
    for (int i = 0; i < nEigObjs; i++) coeffs[i] = (float)d.dot(rowOf(eig[i]));
    COMPAT_CATCH()
}

// proj = avg + sum coeffs[i] * eigen object i, saturated to the type of proj.
void cvEigenProjection(void* eigInput, int nEigObjs, int ioFlags, void* /*userData*/, float* coeffs, IplImage* avg, IplImage* proj)
{
    COMPAT_TRY
    IplImage** eig = imagesOf(eigInput, ioFlags);
    Mat r = rowOf(avg);
    for (int i = 0; i < nEigObjs; i++) r += coeffs[i] * rowOf(eig[i]);
    put(r, proj);
    COMPAT_CATCH()
}

} // extern "C"
