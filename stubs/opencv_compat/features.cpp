// Stands in for the removed OpenCV 2.x C functions of the kd-tree and spill-tree feature search;
// hands them on to OpenCV 4.6's cv::flann::Index.
#include <opencv2/flann.hpp>
#include "cvarr_util.h"

using namespace cv;

struct CvFeatureTree { Mat data; flann::Index index; };   // opaque to the caller

namespace {
CvFeatureTree* buildTree(const CvMat* desc, int trees)
{
    CvFeatureTree* tr = new CvFeatureTree();
    cvarrToMat(desc).convertTo(tr->data, CV_32F);   // FLANN works on float rows; the index keeps this copy
    tr->index.build(tr->data, flann::KDTreeIndexParams(trees));
    return tr;
}
}

extern "C" {

// A single kd-tree over the rows of desc (CV_32FC1 or CV_64FC1).
CvFeatureTree* cvCreateKDTree(CvMat* desc) { COMPAT_TRY return buildTree(desc, 1); COMPAT_CATCH(nullptr) }

// 4.6 has no spill tree; a forest of randomised kd-trees is the approximate search that replaces
// it, and naive, rho and tau have no counterpart.
CvFeatureTree* cvCreateSpillTree(const CvMat* rawData, const int /*naive*/, const double /*rho*/, const double /*tau*/)
{
    COMPAT_TRY return buildTree(rawData, 4); COMPAT_CATCH(nullptr)
}

// The k nearest rows for each query row, visiting at most emax leaves: indices (CV_32SC1) and
// Euclidean distances (CV_64FC1); -1 in both where fewer than k were found.
void cvFindFeatures(CvFeatureTree* tr, const CvMat* queryPoints, CvMat* indices, CvMat* dist, int k, int emax)
{
    COMPAT_TRY
    if (!tr) CV_Error(Error::StsNullPtr, "tree is NULL");
    Mat q, idx, d;
    cvarrToMat(queryPoints).convertTo(q, CV_32F);
    tr->index.knnSearch(q, idx, d, k, flann::SearchParams(std::max(emax, 1)));
    d.convertTo(d, CV_64F);
    sqrt(max(d, 0), d);   // FLANN's L2 distance is squared
    d.setTo(-1, idx < 0);
    put(idx, indices);
    put(d, dist);
    COMPAT_CATCH()
}

// The rows that lie inside [bounds_min, bounds_max] in every dimension: their indices go into
// out_indices (CV_32SC1) as far as it has room; returns how many rows were found.
int cvFindFeaturesBoxed(CvFeatureTree* tr, CvMat* bounds_min, CvMat* bounds_max, CvMat* out_indices)
{
    COMPAT_TRY
    if (!tr) CV_Error(Error::StsNullPtr, "tree is NULL");
    Mat lo, hi, out = cvarrToMat(out_indices);
    cvarrToMat(bounds_min).reshape(1, 1).convertTo(lo, CV_32F);
    cvarrToMat(bounds_max).reshape(1, 1).convertTo(hi, CV_32F);
    CV_Assert(lo.cols == tr->data.cols && hi.cols == tr->data.cols && out.type() == CV_32SC1 && out.isContinuous());
    int found = 0;
    for (int i = 0; i < tr->data.rows; i++) {
        const float* row = tr->data.ptr<float>(i);
        int j = 0;
        while (j < lo.cols && lo.at<float>(j) <= row[j] && row[j] <= hi.at<float>(j)) j++;
        if (j < lo.cols) continue;
        if (found < (int)out.total()) out.ptr<int>()[found] = i;
        found++;
    }
    return found;
    COMPAT_CATCH(0)
}

void cvReleaseFeatureTree(CvFeatureTree* tr) { delete tr; }

} // extern "C"
