// Stands in for the removed OpenCV 2.x highgui image I/O C functions (cvLoadImage, cvSaveImage, ...):
// they hand on to cv::imread/imwrite/imdecode/imencode and return real IplImage/CvMat structures.
#include "cvarr_util.h"
#include <opencv2/core/core_c.h>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/imgproc.hpp>
#include <cstring>
#include <vector>

namespace {

// 2.x iscolor: -1 unchanged, else the bits 1 colour, 2 any depth, 4 any colour; 2.x ignored EXIF orientation.
int readFlags(int iscolor) { return iscolor < 0 ? cv::IMREAD_UNCHANGED : (iscolor & 7) | cv::IMREAD_IGNORE_ORIENTATION; }

IplImage* toImage(const cv::Mat& m)
{
    if (m.empty()) return 0;
    IplImage* img = cvCreateImage(cvSize(m.cols, m.rows), cvIplDepth(m.type()), m.channels());
    cv::Mat dst = cv::cvarrToMat(img);
    m.copyTo(dst);
    return img;
}

CvMat* toMat(const cv::Mat& m)
{
    if (m.empty()) return 0;
    CvMat* mat = cvCreateMat(m.rows, m.cols, m.type());
    cv::Mat dst = cv::cvarrToMat(mat);
    m.copyTo(dst);
    return mat;
}

// 2.x params: (id, value) pairs ended by a non-positive id; NULL means none.
std::vector<int> toParams(const int* p)
{
    std::vector<int> v;
    for (; p && p[0] > 0; p += 2) v.insert(v.end(), p, p + 2);
    return v;
}

// 2.x wrote an image whose origin is bottom-left upside down, so that the file is upright.
cv::Mat toWrite(const CvArr* arr)
{
    cv::Mat m = cv::cvarrToMat(arr), flipped;
    if (!CV_IS_IMAGE(arr) || ((const IplImage*)arr)->origin != IPL_ORIGIN_BL) return m;
    cv::flip(m, flipped, 0);
    return flipped;
}

// The encoded bytes of buf, whatever its element type (as 2.x read them).
cv::Mat bytes(const CvMat* buf)
{
    CV_Assert(buf && CV_IS_MAT(buf) && CV_IS_MAT_CONT(buf->type));
    return cv::Mat(1, buf->rows * buf->cols * CV_ELEM_SIZE(buf->type), CV_8U, buf->data.ptr);
}

}  // namespace

extern "C" IplImage* cvLoadImage(const char* filename, int iscolor)
{
    COMPAT_TRY CV_Assert(filename); return toImage(cv::imread(filename, readFlags(iscolor)));
    COMPAT_CATCH(0)
}

extern "C" CvMat* cvLoadImageM(const char* filename, int iscolor)
{
    COMPAT_TRY CV_Assert(filename); return toMat(cv::imread(filename, readFlags(iscolor)));
    COMPAT_CATCH(0)
}

extern "C" int cvSaveImage(const char* filename, const CvArr* image, const int* params)
{
    COMPAT_TRY CV_Assert(filename); return cv::imwrite(filename, toWrite(image), toParams(params)) ? 1 : 0;
    COMPAT_CATCH(0)
}

extern "C" IplImage* cvDecodeImage(const CvMat* buf, int iscolor)
{
    COMPAT_TRY return toImage(cv::imdecode(bytes(buf), readFlags(iscolor)));
    COMPAT_CATCH(0)
}

extern "C" CvMat* cvDecodeImageM(const CvMat* buf, int iscolor)
{
    COMPAT_TRY return toMat(cv::imdecode(bytes(buf), readFlags(iscolor)));
    COMPAT_CATCH(0)
}

// Returns the encoded image as a 1 x N CV_8UC1 matrix, or NULL when it cannot be encoded.
extern "C" CvMat* cvEncodeImage(const char* ext, const CvArr* image, const int* params)
{
    COMPAT_TRY
    CV_Assert(ext);
    std::vector<uchar> out;
    if (!cv::imencode(ext, toWrite(image), out, toParams(params)) || out.empty()) return 0;
    CvMat* mat = cvCreateMat(1, (int)out.size(), CV_8UC1);
    std::memcpy(mat->data.ptr, out.data(), out.size());
    return mat;
    COMPAT_CATCH(0)
}

// flags: 1 = CV_CVTIMG_FLIP (flip vertically), 2 = CV_CVTIMG_SWAP_RB. As in 2.x, dst is 8-bit with 1 or 3
// channels, src has 1, 3 or 4; other depths are scaled to 8 bits, channels converted by their counts.
extern "C" void cvConvertImage(const CvArr* srcarr, CvArr* dstarr, int flags)
{
    COMPAT_TRY
    cv::Mat src = cv::cvarrToMat(srcarr), dst = cv::cvarrToMat(dstarr);
    const uchar* target = dst.data;
    int scn = src.channels(), dcn = dst.channels(), depth = src.depth(), code = -1;
    bool swap = (flags & 2) != 0;
    if (scn != 1 && scn != 3 && scn != 4) CV_Error(cv::Error::BadNumChannels, "Source image must have 1, 3 or 4 channels");
    if (dst.depth() != CV_8U) CV_Error(cv::Error::BadDepth, "Destination image must be 8u");
    if (dcn != 1 && dcn != 3) CV_Error(cv::Error::BadNumChannels, "Destination image must have 1 or 3 channels");
    CV_Assert(src.size() == dst.size());
    if (depth != CV_8U) {
        cv::Mat t;
        src.convertTo(t, CV_8U, depth <= CV_8S ? 1 : depth <= CV_32S ? 1. / 256 : 255, depth == CV_8S || depth == CV_16S ? 128 : 0);
        src = t;
    }
    else if (src.data == dst.data) src = src.clone();
    switch (scn * 10 + dcn) {
    case 11: break;
    case 13: code = cv::COLOR_GRAY2BGR; break;
    case 31: code = swap ? cv::COLOR_RGB2GRAY : cv::COLOR_BGR2GRAY; break;
    case 33: code = swap ? cv::COLOR_BGR2RGB : -1; break;
    case 41: code = swap ? cv::COLOR_RGBA2GRAY : cv::COLOR_BGRA2GRAY; break;
    case 43: code = swap ? cv::COLOR_BGRA2RGB : cv::COLOR_BGRA2BGR; break;
    }
    if (code >= 0) cv::cvtColor(src, dst, code); else src.copyTo(dst);
    if (flags & 1) cv::flip(dst, dst, 0);
    CV_Assert(dst.data == target);
    COMPAT_CATCH()
}
