// Stands in for the removed OpenCV 2.x C functions of calibration, 3D geometry and stereo block
// matching; hands them on to OpenCV 4.6's calib3d C++ API (cv::Rodrigues, cv::findHomography, cv::StereoBM, ...).
#include "cvarr_util.h"
#include <opencv2/calib3d.hpp>

using namespace cv;

// CvStereoBMState as the 2.0 header lays it out; the caller tunes these fields.
struct CvStereoBMState
{
    int preFilterType, preFilterSize, preFilterCap, SADWindowSize, minDisparity, numberOfDisparities,
        textureThreshold, uniquenessRatio, speckleWindowSize, speckleRange, trySmallerWindows;
    CvMat *preFilteredImg0, *preFilteredImg1, *slidingSumBuf, *dbmin, *dbmax;
};

namespace {
struct StereoBMHandle { CvStereoBMState state; Ptr<StereoBM> bm; };   // state first: same address
void putEuler(const Vec3d& e, CvPoint3D64f* out) { if (out) *out = cvPoint3D64f(e[0], e[1], e[2]); }
}

extern "C" {

int cvRodrigues2(const CvMat* src, CvMat* dst, CvMat* jacobian)
{
    COMPAT_TRY
    Mat d, j;
    Rodrigues(cvarrToMat(src), d, opt(jacobian, j));
    put(d, dst);
    put(j, jacobian);
    return 1;
    COMPAT_CATCH(0)
}

int cvFindHomography(const CvMat* srcPoints, const CvMat* dstPoints, CvMat* homography, int method,
                     double ransacReprojThreshold, CvMat* mask)
{
    COMPAT_TRY
    Mat m, H = findHomography(pointsOf(srcPoints, 2), pointsOf(dstPoints, 2), method,
                              ransacReprojThreshold > 0 ? ransacReprojThreshold : 3, opt(mask, m));
    if (H.empty()) return 0;
    put(H, homography);
    put(m, mask);
    return 1;
    COMPAT_CATCH(0)
}

int cvFindFundamentalMat(const CvMat* points1, const CvMat* points2, CvMat* fundamentalMatrix, int method,
                         double param1, double param2, CvMat* status)
{
    COMPAT_TRY
    Mat m, F = findFundamentalMat(pointsOf(points1, 2), pointsOf(points2, 2), method, param1, param2, opt(status, m));
    int n = F.rows / 3;   // the 7-point method may give up to three stacked 3x3 solutions
    if (n == 0) return 0;
    Mat dst = cvarrToMat(fundamentalMatrix);
    put(F.rowRange(0, std::min(n, dst.rows / 3) * 3), fundamentalMatrix);
    put(m, status);
    return n;
    COMPAT_CATCH(0)
}

void cvComputeCorrespondEpilines(const CvMat* points, int whichImage, const CvMat* F, CvMat* lines)
{
    COMPAT_TRY
    Mat l;
    computeCorrespondEpilines(pointsOf(points, 2), whichImage, cvarrToMat(F), l);
    put(l.reshape(1, l.rows), lines);
    COMPAT_CATCH()
}

void cvConvertPointsHomogeneous(const CvMat* src, CvMat* dst)
{
    COMPAT_TRY
    Mat s = cvarrToMat(src), d = cvarrToMat(dst);
    auto dims = [](const Mat& a, int n) {   // coordinates per point; points are rows unless there are more columns
        return a.channels() > 1 ? a.channels() : n < 0 ? std::min(a.rows, a.cols) : a.rows == n ? a.cols : a.rows; };
    int sd = dims(s, -1), n = (int)(s.total() * s.channels() / sd), dd = dims(d, n);
    Mat p = pointsOf(src, sd), q;
    if (dd == sd + 1) convertPointsToHomogeneous(p, q);
    else if (dd == sd - 1) convertPointsFromHomogeneous(p, q);
    else { CV_Assert(dd == sd); q = p; }
    put(q.reshape(1, n), dst);
    COMPAT_CATCH()
}

void cvCorrectMatches(CvMat* F, CvMat* points1, CvMat* points2, CvMat* newPoints1, CvMat* newPoints2)
{
    COMPAT_TRY
    Mat n1, n2;
    correctMatches(cvarrToMat(F), pointsOf(points1, 2).t(), pointsOf(points2, 2).t(), n1, n2);   // 1xN 2-channel
    put(n1.reshape(1, n1.cols), newPoints1);
    put(n2.reshape(1, n2.cols), newPoints2);
    COMPAT_CATCH()
}

void cvTriangulatePoints(CvMat* projMatr1, CvMat* projMatr2, CvMat* projPoints1, CvMat* projPoints2, CvMat* points4D)
{
    COMPAT_TRY
    Mat p1 = pointsOf(projPoints1, 2).reshape(1).t(), p2 = pointsOf(projPoints2, 2).reshape(1).t(), X;   // 2xN
    triangulatePoints(cvarrToMat(projMatr1), cvarrToMat(projMatr2), p1, p2, X);
    put(X, points4D);
    COMPAT_CATCH()
}

void cvProjectPoints2(const CvMat* objectPoints, const CvMat* rvec, const CvMat* tvec, const CvMat* cameraMatrix,
                      const CvMat* distCoeffs, CvMat* imagePoints, CvMat* dpdrot, CvMat* dpdt, CvMat* dpdf,
                      CvMat* dpdc, CvMat* dpddist, double aspectRatio)
{
    COMPAT_TRY
    Mat img, J, dist = arrOrEmpty(distCoeffs);
    bool jac = dpdrot || dpdt || dpdf || dpdc || dpddist;
    projectPoints(pointsOf(objectPoints, 3), cvarrToMat(rvec), cvarrToMat(tvec), cvarrToMat(cameraMatrix), dist, img,
                  jac ? _OutputArray(J) : _OutputArray(), aspectRatio);
    put(img.reshape(1, img.rows), imagePoints);
    if (!jac) return;   // J columns: rotation 3, translation 3, focal 2, centre 2, distortion
    put(J.colRange(0, 3), dpdrot); put(J.colRange(3, 6), dpdt); put(J.colRange(6, 8), dpdf); put(J.colRange(8, 10), dpdc);
    put(J.colRange(10, J.cols), dpddist);
    COMPAT_CATCH()
}

void cvFindExtrinsicCameraParams2(const CvMat* objectPoints, const CvMat* imagePoints, const CvMat* cameraMatrix,
                                  const CvMat* distCoeffs, CvMat* rvec, CvMat* tvec, int useExtrinsicGuess)
{
    COMPAT_TRY
    Mat r, t;
    cvarrToMat(rvec).reshape(1, 3).convertTo(r, CV_64F);
    cvarrToMat(tvec).reshape(1, 3).convertTo(t, CV_64F);
    solvePnP(pointsOf(objectPoints, 3), pointsOf(imagePoints, 2), cvarrToMat(cameraMatrix), arrOrEmpty(distCoeffs),
             r, t, useExtrinsicGuess != 0, SOLVEPNP_ITERATIVE);
    put(r, rvec);
    put(t, tvec);
    COMPAT_CATCH()
}

void cvCalcMatMulDeriv(const CvMat* A, const CvMat* B, CvMat* dABdA, CvMat* dABdB)
{
    COMPAT_TRY
    Mat da, db;
    matMulDeriv(cvarrToMat(A), cvarrToMat(B), da, db);
    put(da, dABdA);
    put(db, dABdB);
    COMPAT_CATCH()
}

void cvComposeRT(const CvMat* rvec1, const CvMat* tvec1, const CvMat* rvec2, const CvMat* tvec2, CvMat* rvec3,
                 CvMat* tvec3, CvMat* dr3dr1, CvMat* dr3dt1, CvMat* dr3dr2, CvMat* dr3dt2, CvMat* dt3dr1,
                 CvMat* dt3dt1, CvMat* dt3dr2, CvMat* dt3dt2)
{
    COMPAT_TRY
    Mat r3, t3, d[8];
    CvMat* out[8] = { dr3dr1, dr3dt1, dr3dr2, dr3dt2, dt3dr1, dt3dt1, dt3dr2, dt3dt2 };
    composeRT(cvarrToMat(rvec1), cvarrToMat(tvec1), cvarrToMat(rvec2), cvarrToMat(tvec2), opt(rvec3, r3), opt(tvec3, t3),
              opt(out[0], d[0]), opt(out[1], d[1]), opt(out[2], d[2]), opt(out[3], d[3]),
              opt(out[4], d[4]), opt(out[5], d[5]), opt(out[6], d[6]), opt(out[7], d[7]));
    put(r3, rvec3);
    put(t3, tvec3);
    for (int i = 0; i < 8; i++) put(d[i], out[i]);
    COMPAT_CATCH()
}

void cvRQDecomp3x3(const CvMat* matrixM, CvMat* matrixR, CvMat* matrixQ, CvMat* matrixQx, CvMat* matrixQy,
                   CvMat* matrixQz, CvPoint3D64f* eulerAngles)
{
    COMPAT_TRY
    Mat R, Q, qx, qy, qz;
    putEuler(RQDecomp3x3(cvarrToMat(matrixM), R, Q, opt(matrixQx, qx), opt(matrixQy, qy), opt(matrixQz, qz)), eulerAngles);
    put(R, matrixR); put(Q, matrixQ); put(qx, matrixQx); put(qy, matrixQy); put(qz, matrixQz);
    COMPAT_CATCH()
}

void cvDecomposeProjectionMatrix(const CvMat* projMatr, CvMat* calibMatr, CvMat* rotMatr, CvMat* posVect,
                                 CvMat* rotMatrX, CvMat* rotMatrY, CvMat* rotMatrZ, CvPoint3D64f* eulerAngles)
{
    COMPAT_TRY
    Mat K, R, t, rx, ry, rz, e;
    decomposeProjectionMatrix(cvarrToMat(projMatr), K, R, t, opt(rotMatrX, rx), opt(rotMatrY, ry), opt(rotMatrZ, rz),
                              opt(eulerAngles, e));
    if (eulerAngles) putEuler(Vec3d(e), eulerAngles);
    put(K, calibMatr); put(R, rotMatr); put(t, posVect); put(rx, rotMatrX); put(ry, rotMatrY); put(rz, rotMatrZ);
    COMPAT_CATCH()
}

void cvInitUndistortRectifyMap(const CvMat* cameraMatrix, const CvMat* distCoeffs, const CvMat* R,
                               const CvMat* newCameraMatrix, CvArr* mapx, CvArr* mapy)
{
    COMPAT_TRY
    Mat mx = cvarrToMat(mapx), m1, m2;
    initUndistortRectifyMap(cvarrToMat(cameraMatrix), arrOrEmpty(distCoeffs), arrOrEmpty(R),
                            arrOrEmpty(newCameraMatrix), mx.size(), mx.type(), m1, m2);
    put(m1, mapx);
    put(m2, mapy);
    COMPAT_CATCH()
}

void cvInitUndistortMap(const CvMat* cameraMatrix, const CvMat* distCoeffs, CvArr* mapx, CvArr* mapy)
{
    COMPAT_TRY
    cvInitUndistortRectifyMap(cameraMatrix, distCoeffs, nullptr, cameraMatrix, mapx, mapy);
    COMPAT_CATCH()
}

void cvUndistort2(const CvArr* src, CvArr* dst, const CvMat* cameraMatrix, const CvMat* distCoeffs)
{
    COMPAT_TRY
    Mat d;
    undistort(cvarrToMat(src), d, cvarrToMat(cameraMatrix), arrOrEmpty(distCoeffs));
    put(d, dst);
    COMPAT_CATCH()
}

void cvUndistortPoints(const CvMat* src, CvMat* dst, const CvMat* cameraMatrix, const CvMat* distCoeffs,
                       const CvMat* R, const CvMat* P)
{
    COMPAT_TRY
    Mat d;
    undistortPoints(pointsOf(src, 2), d, cvarrToMat(cameraMatrix), arrOrEmpty(distCoeffs), arrOrEmpty(R), arrOrEmpty(P));
    put(d.reshape(1, d.rows), dst);
    COMPAT_CATCH()
}

void cvReprojectImageTo3D(const CvArr* disparityImage, CvArr* _3dImage, const CvMat* Q, int handleMissingValues)
{
    COMPAT_TRY
    Mat d;
    reprojectImageTo3D(cvarrToMat(disparityImage), d, cvarrToMat(Q), handleMissingValues != 0,
                       cvarrToMat(_3dImage).depth());
    put(d, _3dImage);
    COMPAT_CATCH()
}

CvStereoBMState* cvCreateStereoBMState(int /*preset: all 2.x presets share these defaults*/, int numberOfDisparities)
{
    COMPAT_TRY
    StereoBMHandle* h = new StereoBMHandle();
    h->state = { 1 /*CV_STEREO_BM_XSOBEL*/, 9, 31, 15, 0, numberOfDisparities > 0 ? numberOfDisparities : 64,
                 10, 15, 0, 0, 0, nullptr, nullptr, nullptr, nullptr, nullptr };
    h->bm = StereoBM::create();
    return &h->state;
    COMPAT_CATCH(nullptr)
}

void cvReleaseStereoBMState(CvStereoBMState** state)
{
    if (!state || !*state) return;
    delete reinterpret_cast<StereoBMHandle*>(*state);
    *state = nullptr;
}

void cvFindStereoCorrespondenceBM(const CvArr* left, const CvArr* right, CvArr* disparity, CvStereoBMState* state)
{
    COMPAT_TRY
    if (!state) CV_Error(Error::StsNullPtr, "state is NULL");
    const CvStereoBMState& s = *state;
    StereoBM& bm = *reinterpret_cast<StereoBMHandle*>(state)->bm;
    bm.setPreFilterType(s.preFilterType); bm.setPreFilterSize(s.preFilterSize); bm.setPreFilterCap(s.preFilterCap);
    bm.setBlockSize(s.SADWindowSize); bm.setMinDisparity(s.minDisparity); bm.setNumDisparities(s.numberOfDisparities);
    bm.setTextureThreshold(s.textureThreshold); bm.setUniquenessRatio(s.uniquenessRatio);
    bm.setSpeckleWindowSize(s.speckleWindowSize); bm.setSpeckleRange(s.speckleRange);
    Mat d, dst = cvarrToMat(disparity);
    bm.compute(cvarrToMat(left), cvarrToMat(right), d);   // CV_16S, disparity * 16
    if (dst.depth() == CV_16S) put(d, disparity);
    else d.convertTo(dst, dst.depth(), 1. / 16);
    COMPAT_CATCH()
}

} // extern "C"
