// Helpers for the stand-ins of the removed OpenCV 2.x C functions: read the caller's CvArr*
// as cv::Mat and write OpenCV 4.6 results back into the caller's own arrays.
#pragma once
#include <opencv2/core.hpp>
#include <opencv2/core/core_c.h>
#include <opencv2/calib3d.hpp>

// cv::error has already passed an OpenCV error to the redirected callback, other
// C++ errors go through cvError; no C++ exception leaves a C entry point, which returns a neutral value instead.
#define COMPAT_TRY try {
#define COMPAT_CATCH(neutral) } catch (const cv::Exception&) { \
    } catch (const std::exception& e) { report(CV_StsError, __func__, e.what()); } return neutral;

namespace {

[[maybe_unused]] void report(int status, const char* func, const char* msg)
{
    try { cvError(status, func, msg, __FILE__, __LINE__); } catch (...) {}
}

// Caller's optional array as a Mat (empty when the pointer is NULL).
[[maybe_unused]] cv::Mat arrOrEmpty(const void* arr) { return arr ? cv::cvarrToMat(arr) : cv::Mat(); }

// An optional output: a real output array when the caller passed one, noArray() otherwise.
[[maybe_unused]] cv::_OutputArray opt(const void* arr, cv::Mat& m) { return arr ? cv::_OutputArray(m) : cv::_OutputArray(); }

// Copies src into the caller's array in place, converting the depth. A transposed 1-channel
// shape (2xN for Nx2) is transposed; any other shape with the same number of values is reshaped.
[[maybe_unused]] void put(const cv::Mat& src, void* dstArr)
{
    if (!dstArr) return;
    cv::Mat dst = cv::cvarrToMat(dstArr), s = src;
    if (s.size() != dst.size() || s.channels() != dst.channels()) {
        if (s.channels() == 1 && dst.channels() == 1 && s.rows == dst.cols && s.cols == dst.rows)
            s = s.t();
        else {
            CV_Assert(s.total() * s.channels() == dst.total() * dst.channels());
            s = (s.isContinuous() ? s : s.clone()).reshape(dst.channels(), dst.rows);
        }
    }
    s.convertTo(dst, dst.depth());   // dst already has this size and type: written in place
}

// A 2.x point array (Nx<cn>, <cn>xN, or N points of <cn> channels; one more coordinate means
// homogeneous points) as N x 1 points of <cn> doubles.
[[maybe_unused]] cv::Mat pointsOf(const void* arr, int cn)
{
    cv::Mat a = cv::cvarrToMat(arr), p;
    if (!a.isContinuous()) a = a.clone();
    if (a.channels() > 1) a = a.reshape(1, (int)a.total());
    else if (a.cols != cn && a.cols != cn + 1 && (a.rows == cn || a.rows == cn + 1)) a = a.t();
    a.convertTo(p, CV_64F);
    if (p.cols == cn + 1) cv::convertPointsFromHomogeneous(p.reshape(cn + 1), p);
    else CV_Assert(p.cols == cn);
    return p.reshape(cn, (int)(p.total() * p.channels() / cn));
}

} // namespace
