// Stands in for the removed OpenCV 2.x C functions of Haar object detection; hands them on to
// OpenCV 4.6's cv::CascadeClassifier.
#include "haar.h"
#include "cvarr_util.h"
#include <opencv2/objdetect.hpp>

using namespace cv;

#define CV_HAAR_MAGIC_VAL 0x42500000
#define CV_HAAR_FIND_BIGGEST_OBJECT 4

// 2.0 layouts: the cascade header (the stage tree is not exposed) and one detection.
struct CvHaarClassifierCascade
{
    int flags, count;
    CvSize orig_window_size, real_window_size;
    double scale;
    void *stage_classifier, *hid_cascade;
};
struct CvAvgComp { CvRect rect; int neighbors; };

namespace {
struct Cascade { CvHaarClassifierCascade head; CascadeClassifier classifier; };   // head first: same address

Cascade* cascadeOf(CvHaarClassifierCascade* c)
{
    if (!c || (c->flags & CV_MAGIC_MASK) != CV_HAAR_MAGIC_VAL) CV_Error(Error::StsBadArg, "Invalid classifier cascade");
    return reinterpret_cast<Cascade*>(c);
}
}

void* compatLoadHaarCascade(const char* filename)
{
    Cascade* h = new Cascade();
    bool ok = false;
    try { ok = filename && h->classifier.load(filename); }   // reads 4.x and old 2.x cascades
    catch (const cv::Exception&) {}
    if (!ok) { delete h; return nullptr; }
    FileStorage fs(filename, FileStorage::READ);
    Size s = h->classifier.getOriginalWindowSize();
    h->head.flags = CV_HAAR_MAGIC_VAL;
    h->head.count = (int)fs.getFirstTopLevelNode()["stages"].size();
    h->head.orig_window_size = h->head.real_window_size = cvSize(s.width, s.height);
    h->head.scale = 1;
    return &h->head;
}

extern "C" {

void cvReleaseHaarClassifierCascade(CvHaarClassifierCascade** cascade)
{
    COMPAT_TRY
    if (!cascade || !*cascade) return;
    delete cascadeOf(*cascade);
    *cascade = nullptr;
    COMPAT_CATCH()
}

// Returns a CvSeq of CvAvgComp {rect, neighbors} in the caller's storage.
CvSeq* cvHaarDetectObjects(const CvArr* image, CvHaarClassifierCascade* cascade, CvMemStorage* storage,
                           double scaleFactor, int minNeighbors, int flags, CvSize minSize)
{
    COMPAT_TRY
    Cascade* h = cascadeOf(cascade);
    if (!storage) CV_Error(Error::StsNullPtr, "Null storage pointer");
    CvSeq* result = cvCreateSeq(0, sizeof(CvSeq), sizeof(CvAvgComp), storage);
    std::vector<Rect> rects;
    std::vector<int> neighbors;
    h->classifier.detectMultiScale(cvarrToMat(image), rects, neighbors, scaleFactor, minNeighbors, flags,
                                   Size(minSize.width, minSize.height));
    size_t first = 0, end = rects.size();
    if ((flags & CV_HAAR_FIND_BIGGEST_OBJECT) && end > 0) {   // 4.x cascades ignore this 2.x flag
        for (size_t i = 1; i < rects.size(); i++) if (rects[i].area() > rects[first].area()) first = i;
        end = first + 1;
    }
    for (size_t i = first; i < end; i++) {
        CvAvgComp c = { cvRect(rects[i].x, rects[i].y, rects[i].width, rects[i].height), neighbors[i] };
        cvSeqPush(result, &c);
    }
    return result;
    COMPAT_CATCH(nullptr)
}

} // extern "C"
