// Stands in for the OpenCV 2.x capture C functions (cvCreateFileCapture, cvQueryFrame, ...): OpenCV 4.6 still
// exports them, but its backends no longer serve that legacy API (cvCreateFileCapture always returns NULL).
// These hand on to cv::VideoCapture; a CvCapture* here is a Capture*. As in 2.x, the returned frame belongs to
// the capture and stays valid until the next grab or the release.
#include <opencv2/core/core_c.h>
#include <opencv2/videoio.hpp>

struct CvCapture;

namespace {

struct Capture { cv::VideoCapture cap; cv::Mat frame; IplImage header; };

CvCapture* opened(Capture* c, bool ok)
{
    if (ok && c->cap.isOpened()) return (CvCapture*)c;
    delete c;
    return 0;
}

int grab(CvCapture* c) { return c && ((Capture*)c)->cap.grab() ? 1 : 0; }

IplImage* retrieve(CvCapture* c, int streamIdx)
{
    Capture* p = (Capture*)c;
    if (!p || !p->cap.retrieve(p->frame, streamIdx) || p->frame.empty()) return 0;
    p->header = cvIplImage(p->frame);
    return &p->header;
}

}  // namespace

extern "C" {

// 2.x indices: domain (multiple of 100) + camera number, which cv::VideoCapture::open(int) reads the same way.
CvCapture* cvCreateCameraCapture(int index) { Capture* c = new Capture; return opened(c, c->cap.open(index)); }
CvCapture* cvCreateFileCapture(const char* filename) { Capture* c = new Capture; return opened(c, filename && c->cap.open(filename)); }
int cvGrabFrame(CvCapture* capture) { return grab(capture); }
IplImage* cvRetrieveFrame(CvCapture* capture, int streamIdx) { return retrieve(capture, streamIdx); }
IplImage* cvQueryFrame(CvCapture* capture) { return grab(capture) ? retrieve(capture, 0) : 0; }
void cvReleaseCapture(CvCapture** capture)
{
    if (capture && *capture) { delete (Capture*)*capture; *capture = 0; }
}

}  // extern "C"
