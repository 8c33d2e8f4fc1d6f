// Stands in for the removed OpenCV 2.x C functions cvInpaint, cvCreateSubdiv2D and cvGetModuleInfo,
// and for the error status and mode functions that 4.6 exports empty; hands them on to OpenCV 4.6's
// cv::inpaint, the exported C cvCreateGraph and CV_VERSION.
#include "cvarr_util.h"
#include <opencv2/photo.hpp>

using namespace cv;

// 2.0 layouts of the planar subdivision (CvSubdiv2DEdge is a size_t).
struct CvSubdiv2DPoint { int flags; size_t first; CvPoint2D32f pt; };
struct CvQuadEdge2D { int flags; CvSubdiv2DPoint* pt[4]; size_t next[4]; };
struct CvSubdiv2D
{
    CV_GRAPH_FIELDS()
    int quad_edges, is_geometry_valid;
    size_t recent_edge;
    CvPoint2D32f topleft, bottomright;
};

extern "C" {

void cvInpaint(const CvArr* src, const CvArr* inpaintMask, CvArr* dst, double inpaintRange, int flags)
{
    COMPAT_TRY
    Mat d;
    inpaint(cvarrToMat(src), cvarrToMat(inpaintMask), d, inpaintRange, flags);
    put(d, dst);
    COMPAT_CATCH()
}

CvSubdiv2D* cvCreateSubdiv2D(int subdivType, int headerSize, int vtxSize, int quadedgeSize, CvMemStorage* storage)
{
    COMPAT_TRY
    if (!storage) CV_Error(Error::StsNullPtr, "storage is NULL");
    if (headerSize < (int)sizeof(CvSubdiv2D) || quadedgeSize < (int)sizeof(CvQuadEdge2D) || vtxSize < (int)sizeof(CvSubdiv2DPoint))
        CV_Error(Error::StsBadSize, "header_size, vtx_size or quadedge_size is smaller than the 2.0 struct");
    CvSubdiv2D* s = (CvSubdiv2D*)cvCreateGraph(subdivType, headerSize, vtxSize, quadedgeSize, storage);
    s->quad_edges = 0;
    s->is_geometry_valid = 0;
    s->recent_edge = 0;
    s->topleft = s->bottomright = cvPoint2D32f(0, 0);
    return s;
    COMPAT_CATCH(nullptr)
}

// Every module reports the version of the OpenCV it runs on; there are no add-on plugins.
void cvGetModuleInfo(const char* /*moduleName*/, const char** version, const char** loadedAddonPlugins)
{
    if (version) *version = CV_VERSION;
    if (loadedAddonPlugins) *loadedAddonPlugins = "";
}

// The status last set on this thread (the wrapper's error callback sets it to each error's) and
// the error mode.
static thread_local int errStatus = CV_StsOk, errMode = CV_ErrModeLeaf;

int cvGetErrStatus(void) { return errStatus; }
void cvSetErrStatus(int status) { errStatus = status; }
int cvGetErrMode(void) { return errMode; }

int cvSetErrMode(int mode)
{
    int prev = errMode;
    errMode = mode;
    return prev;
}

} // extern "C"
