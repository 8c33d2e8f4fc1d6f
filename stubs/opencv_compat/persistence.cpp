// Stands in for the removed OpenCV 2.x C persistence functions (file storages, file nodes, the type registry):
// parsing and writing are handed on to OpenCV 4.6's cv::FileStorage / cv::FileNode; read files become CvFileNode trees.
#include "haar.h"
#include "cvarr_util.h"
#include <opencv2/core/core_c.h>
#include <cctype>
#include <cstdlib>
#include <cstring>
#include <memory>
#include <new>
#include <string>
#include <unordered_map>
#include <vector>

// 4.6's types_c.h and core_c.h keep the 2.x persistence types and declarations only inside `#if 0`:
// the 2.x layouts and constants used here.
enum { CV_STORAGE_READ = 0, CV_STORAGE_WRITE = 1 };
enum { CV_NODE_NONE = 0, CV_NODE_INT = 1, CV_NODE_REAL = 2, CV_NODE_STR = 3, CV_NODE_SEQ = 5, CV_NODE_MAP = 6,
       CV_NODE_FLOW = 8, CV_NODE_USER = 16, CV_NODE_EMPTY = 32, CV_NODE_NAMED = 64 };
#define CV_NODE_TYPE(tag) ((tag) & 7)

struct CvFileStorage;
struct CvGenericHash;
struct CvTypeInfo;
struct CvAttrList { const char** attr; CvAttrList* next; };   // (name, value, ..., NULL) and the next chunk
struct CvString { int len; char* ptr; };
struct CvStringHashNode { unsigned hashval; CvString str; CvStringHashNode* next; };
struct CvFileNode { int tag; CvTypeInfo* info; union { double f; int i; CvString str; CvSeq* seq; CvGenericHash* map; } data; };
struct CvTypeInfo
{
    int flags, header_size;
    CvTypeInfo *prev, *next;
    const char* type_name;
    int (*is_instance)(const void* struct_ptr);
    void (*release)(void** struct_dblptr);
    void* (*read)(CvFileStorage* storage, CvFileNode* node);
    void (*write)(CvFileStorage* storage, const char* name, const void* struct_ptr, CvAttrList attributes);
    void* (*clone)(const void* struct_ptr);
};

// An element of a map; value comes first, so a node tagged CV_NODE_NAMED is also its CvFileMapNode.
struct CvFileMapNode { CvFileNode value; const CvStringHashNode* key; CvFileMapNode* next; };

// A map node's data.map: a sequence of CvFileMapNode (walkable like any CvSeq), a hash table on the
// storage's interned keys, and the 4.6 node it was built from (read by the array readers).
struct CvGenericHash : CvSeq { int tab_size; CvFileMapNode** table; cv::FileNode src; };

struct CvFileStorage
{
    cv::FileStorage fs;
    std::string filename;
    int flags = 0;
    std::vector<int> open;                                    // 4.6 flags of the structures being written
    CvMemStorage* mem = 0;                                    // node trees, strings and keys
    std::vector<CvFileNode*> roots;                           // one map per stream when reading
    std::unordered_map<std::string, CvStringHashNode*> keys;
    ~CvFileStorage() { if (mem) cvReleaseMemStorage(&mem); }
};

namespace {

const char kSymbols[] = "ucwsifdh";   // dt letter of each depth, as 4.6 writes them
const char kCascade[] = "opencv-haar-classifier";

// A dt format ("iif", "3f", ...): (count, depth) fields, the struct size (each field aligned to its element
// size, the whole to the largest) and the numbers per struct. size is 0 when dt is invalid.
struct Format { std::vector<std::pair<int, int>> fields; int size = 0, count = 0; };

Format decode(const char* dt)
{
    Format f;
    int align = 1;
    for (const char* p = dt; p && *p; ++p) {
        int n = 1;
        if (std::isdigit((uchar)*p)) { char* end; n = (int)std::strtol(p, &end, 10); p = end; }
        const char* s = *p ? std::strchr(kSymbols, *p) : 0;
        if (!s || n <= 0) return Format();
        int depth = (int)(s - kSymbols), es = CV_ELEM_SIZE1(depth);
        f.size = (int)cv::alignSize(f.size, es) + n * es;
        f.count += n;
        align = std::max(align, es);
        f.fields.emplace_back(n, depth);
    }
    f.size = f.fields.empty() ? 0 : (int)cv::alignSize(f.size, align);
    return f;
}

Format format(const char* dt)
{
    Format f = decode(dt);
    if (!f.size) CV_Error(cv::Error::StsBadArg, "Invalid data type specification");
    return f;
}

std::string dtOf(int type)
{
    char c = kSymbols[CV_MAT_DEPTH(type)];
    return CV_MAT_CN(type) > 1 ? std::to_string(CV_MAT_CN(type)) + c : std::string(1, c);
}

std::string nameOf(const char* name) { return name ? name : ""; }

// The writer of a storage opened for writing or appending.
cv::FileStorage& out(CvFileStorage* fs, const char* func)
{
    if (!fs || !(fs->flags & 3)) cv::error(cv::Error::StsBadArg, "The file storage is not opened for writing", func, __FILE__, __LINE__);
    return fs->fs;
}

// Starts a structure (4.6 flags). Inside a flow collection everything is flow, as in 2.x: 4.6's YAML writer
// would put a block collection inside [ ] or { }.
void begin(CvFileStorage* fs, const std::string& name, int flags, const char* type_name = "")
{
    if (!fs->open.empty() && (fs->open.back() & cv::FileNode::FLOW)) flags |= cv::FileNode::FLOW;
    fs->fs.startWriteStruct(name, flags, type_name);
    fs->open.push_back(flags);
}

void end(CvFileStorage* fs)
{
    fs->fs.endWriteStruct();
    fs->open.pop_back();
}

// ---- the built-in types: dense, N-d and sparse matrices and images, in the 4.6 / 2.x file layouts

cv::FileNode srcOf(const CvFileNode* node)
{
    if (!node || CV_NODE_TYPE(node->tag) != CV_NODE_MAP || node->data.map->src.empty())
        CV_Error(cv::Error::StsBadArg, "The node is not a map read from the file");
    return node->data.map->src;
}

// dt and data of a dense array, as 4.6 writes them for cv::Mat.
void writeData(CvFileStorage* fs, const cv::Mat& m)
{
    std::string dt = dtOf(m.type());
    cv::Mat c = m.isContinuous() ? m : m.clone();
    cv::write(fs->fs, "dt", dt);
    begin(fs, "data", cv::FileNode::SEQ + cv::FileNode::FLOW);
    fs->fs.writeRaw(dt, c.data, c.total() * c.elemSize());
    end(fs);
}

void* readMat(CvFileStorage*, CvFileNode* node)
{
    cv::Mat m;
    cv::read(srcOf(node), m);
    CvMat* mat = cvCreateMat(m.rows, m.cols, m.type());
    cv::Mat dst = cv::cvarrToMat(mat);
    m.copyTo(dst);
    return mat;
}

void writeMat(CvFileStorage* fs, const char* name, const void* p, CvAttrList)
{
    cv::Mat m = cv::cvarrToMat(p);
    begin(fs, nameOf(name), cv::FileNode::MAP, "opencv-matrix");
    cv::write(fs->fs, "rows", m.rows);
    cv::write(fs->fs, "cols", m.cols);
    writeData(fs, m);
    end(fs);
}

void* readMatND(CvFileStorage*, CvFileNode* node)
{
    cv::FileNode fn = srcOf(node);
    std::vector<int> sizes;
    cv::Mat m;
    fn["sizes"] >> sizes;
    cv::read(fn, m);
    CvMatND* mat = cvCreateMatND((int)sizes.size(), sizes.data(), m.type());
    CV_Assert(m.isContinuous() && m.total() * m.elemSize() == (size_t)mat->dim[0].size * mat->dim[0].step);
    std::memcpy(mat->data.ptr, m.data, m.total() * m.elemSize());
    return mat;
}

void writeMatND(CvFileStorage* fs, const char* name, const void* p, CvAttrList)
{
    const CvMatND* mat = (const CvMatND*)p;
    std::vector<int> sizes(mat->dims);
    for (int i = 0; i < mat->dims; i++) sizes[i] = mat->dim[i].size;
    begin(fs, nameOf(name), cv::FileNode::MAP, "opencv-nd-matrix");
    cv::write(fs->fs, "sizes", sizes);
    writeData(fs, cv::cvarrToMat(mat));
    end(fs);
}

void* readSparse(CvFileStorage*, CvFileNode* node)
{
    cv::SparseMat m;
    cv::read(srcOf(node), m);
    CvSparseMat* mat = cvCreateSparseMat(m.dims(), m.size(), m.type());
    for (cv::SparseMatConstIterator it = m.begin(); it != m.end(); ++it)
        std::memcpy(cvPtrND(mat, it.node()->idx, 0, 1, 0), it.ptr, m.elemSize());
    return mat;
}

void writeSparse(CvFileStorage* fs, const char* name, const void* p, CvAttrList)
{
    const CvSparseMat* mat = (const CvSparseMat*)p;
    cv::SparseMat m(mat->dims, mat->size, CV_MAT_TYPE(mat->type));
    for (int i = 0; i < mat->hashsize; i++)
        for (const CvSparseNode* n = (const CvSparseNode*)mat->hashtable[i]; n; n = n->next)
            std::memcpy(m.ptr(CV_NODE_IDX(mat, n), true), CV_NODE_VAL(mat, n), m.elemSize());
    cv::write(fs->fs, nameOf(name), m);   // 4.6's own layout (a block map, even inside a YAML flow collection)
}

// 2.x "opencv-image": width, height, origin, layout, optional roi, then dt and data of the whole image.
void* readImage(CvFileStorage*, CvFileNode* node)
{
    cv::FileNode fn = srcOf(node), roi = fn["roi"];
    std::string dt = fn["dt"];
    Format f = format(dt.c_str());
    int w = fn["width"], h = fn["height"], cn = f.count;
    if (f.fields.size() != 1 || (std::string)fn["layout"] == "planar")
        CV_Error(cv::Error::StsUnsupportedFormat, "Only interleaved images of one element type are supported");
    if (fn["data"].size() != (size_t)w * h * cn) CV_Error(cv::Error::StsUnmatchedSizes, "The image data does not match its size");
    cv::Mat m(h, w, CV_MAKETYPE(f.fields[0].second, cn));
    fn["data"].readRaw(dt, m.data, m.total() * m.elemSize());
    IplImage* img = cvCreateImage(cvSize(w, h), cvIplDepth(m.type()), cn);
    cv::Mat dst = cv::cvarrToMat(img);
    m.copyTo(dst);
    img->origin = (std::string)fn["origin"] == "bottom-left" ? IPL_ORIGIN_BL : IPL_ORIGIN_TL;
    if (roi.isMap()) {
        cvSetImageROI(img, cvRect((int)roi["x"], (int)roi["y"], (int)roi["width"], (int)roi["height"]));
        cvSetImageCOI(img, (int)roi["coi"]);
    }
    return img;
}

void writeImage(CvFileStorage* fs, const char* name, const void* p, CvAttrList)
{
    const IplImage* img = (const IplImage*)p;
    IplImage whole = *img;
    whole.roi = 0;
    begin(fs, nameOf(name), cv::FileNode::MAP, "opencv-image");
    cv::write(fs->fs, "width", img->width);
    cv::write(fs->fs, "height", img->height);
    cv::write(fs->fs, "origin", std::string(img->origin == IPL_ORIGIN_BL ? "bottom-left" : "top-left"));
    cv::write(fs->fs, "layout", std::string("interleaved"));
    if (const IplROI* r = img->roi) {
        begin(fs, "roi", cv::FileNode::MAP + cv::FileNode::FLOW);
        const std::pair<const char*, int> items[] = { {"x", r->xOffset}, {"y", r->yOffset}, {"width", r->width}, {"height", r->height}, {"coi", r->coi} };
        for (const auto& item : items) cv::write(fs->fs, item.first, item.second);
        end(fs);
    }
    writeData(fs, cv::cvarrToMat(&whole));
    end(fs);
}

// ---- the type registry: a list, most recently registered first, that owns copies of the CvTypeInfo

CvTypeInfo* first = 0;

void link(const CvTypeInfo* info)
{
    size_t len = std::strlen(info->type_name);
    CvTypeInfo* t = (CvTypeInfo*)std::malloc(sizeof(CvTypeInfo) + len + 1);
    *t = *info;
    t->flags = 0;
    t->prev = 0;
    t->next = first;
    t->type_name = (const char*)std::memcpy(t + 1, info->type_name, len + 1);
    if (first) first->prev = t;
    first = t;
}

// The head of the list; the built-in types are registered before anything else.
CvTypeInfo* types()
{
    static const bool builtins = [] {
        const CvTypeInfo list[] = {
            { 0, sizeof(CvTypeInfo), 0, 0, "opencv-image", [](const void* p) -> int { return CV_IS_IMAGE_HDR(p); },
              [](void** p) { cvReleaseImage((IplImage**)p); }, readImage, writeImage,
              [](const void* p) -> void* { return cvCloneImage((const IplImage*)p); } },
            { 0, sizeof(CvTypeInfo), 0, 0, "opencv-sparse-matrix", [](const void* p) -> int { return CV_IS_SPARSE_MAT_HDR(p); },
              [](void** p) { cvReleaseSparseMat((CvSparseMat**)p); }, readSparse, writeSparse,
              [](const void* p) -> void* { return cvCloneSparseMat((const CvSparseMat*)p); } },
            { 0, sizeof(CvTypeInfo), 0, 0, "opencv-nd-matrix", [](const void* p) -> int { return CV_IS_MATND_HDR(p); },
              [](void** p) { cvReleaseMat((CvMat**)p); }, readMatND, writeMatND,
              [](const void* p) -> void* { return cvCloneMatND((const CvMatND*)p); } },
            { 0, sizeof(CvTypeInfo), 0, 0, "opencv-matrix", [](const void* p) -> int { return CV_IS_MAT_HDR_Z(p); },
              [](void** p) { cvReleaseMat((CvMat**)p); }, readMat, writeMat,
              [](const void* p) -> void* { return cvCloneMat((const CvMat*)p); } },
        };
        for (const CvTypeInfo& t : list) link(&t);
        return true;
    }();
    (void)builtins;
    return first;
}

}  // namespace

extern "C" CvTypeInfo* cvFirstType(void)
{
    return types();
}

extern "C" CvTypeInfo* cvFindType(const char* type_name)
{
    for (CvTypeInfo* t = type_name ? types() : 0; t; t = t->next)
        if (!std::strcmp(t->type_name, type_name)) return t;
    return 0;
}

extern "C" CvTypeInfo* cvTypeOf(const void* struct_ptr)
{
    for (CvTypeInfo* t = struct_ptr ? types() : 0; t; t = t->next)
        if (t->is_instance(struct_ptr)) return t;
    return 0;
}

// cvRelease and cvClone as 2.x has them, through the type of the object (4.6's own know only CvMat
// and IplImage); exported under other names so as not to clash with 4.6's.
extern "C" void cvReleaseRegistered(void** struct_ptr)
{
    COMPAT_TRY
    if (!struct_ptr) CV_Error(cv::Error::StsNullPtr, "NULL double pointer");
    if (!*struct_ptr) return;
    CvTypeInfo* t = cvTypeOf(*struct_ptr);
    if (!t) CV_Error(cv::Error::StsError, "Unknown object type");
    if (!t->release) CV_Error(cv::Error::StsError, "release function pointer is NULL");
    t->release(struct_ptr);
    *struct_ptr = 0;
    COMPAT_CATCH()
}

extern "C" void* cvCloneRegistered(const void* struct_ptr)
{
    COMPAT_TRY
    if (!struct_ptr) CV_Error(cv::Error::StsNullPtr, "NULL structure pointer");
    CvTypeInfo* t = cvTypeOf(struct_ptr);
    if (!t) CV_Error(cv::Error::StsError, "Unknown object type");
    if (!t->clone) CV_Error(cv::Error::StsError, "clone function pointer is NULL");
    return t->clone(struct_ptr);
    COMPAT_CATCH(nullptr)
}

// Registers a copy of info (and of its name) in front of the list, so it overrides types of the same name.
extern "C" void cvRegisterType(const CvTypeInfo* info)
{
    COMPAT_TRY
    if (!info || info->header_size != sizeof(CvTypeInfo)) CV_Error(cv::Error::StsBadSize, "Invalid type info");
    if (!info->is_instance || !info->release || !info->read || !info->write)
        CV_Error(cv::Error::StsNullPtr, "Some of required function pointers (is_instance, release, read or write) are NULL");
    const char* name = info->type_name;
    if (!name || !(std::isalpha((uchar)name[0]) || name[0] == '_')) CV_Error(cv::Error::StsBadArg, "Type name should start with a letter or _");
    for (const char* c = name; *c; c++)
        if (!std::isalnum((uchar)*c) && *c != '-' && *c != '_') CV_Error(cv::Error::StsBadArg, "Type name should contain only letters, digits, - and _");
    types();
    link(info);
    COMPAT_CATCH()
}

extern "C" void cvUnregisterType(const char* type_name)
{
    CvTypeInfo* t = cvFindType(type_name);
    if (!t) return;
    if (t->prev) t->prev->next = t->next; else first = t->next;
    if (t->next) t->next->prev = t->prev;
    std::free(t);
}

extern "C" const char* cvAttrValue(const CvAttrList* attr, const char* attr_name)
{
    for (; attr && attr_name; attr = attr->next)
        for (const char** a = attr->attr; a && a[0]; a += 2)
            if (!std::strcmp(a[0], attr_name)) return a[1];
    return 0;
}

namespace {

// ---- CvFileNode trees

char* copyString(CvFileStorage* fs, const std::string& s)
{
    return (char*)std::memcpy(cvMemStorageAlloc(fs->mem, s.size() + 1), s.c_str(), s.size() + 1);
}

// The storage's one key node for name (a new one only with create).
CvStringHashNode* keyOf(CvFileStorage* fs, const std::string& name, bool create)
{
    auto it = fs->keys.find(name);
    if (it != fs->keys.end() || !create) return it != fs->keys.end() ? it->second : 0;
    CvStringHashNode* k = (CvStringHashNode*)cvMemStorageAlloc(fs->mem, sizeof(CvStringHashNode));
    k->hashval = 0;
    for (uchar c : name) k->hashval = k->hashval * 33 + c;
    k->str.len = (int)name.size();
    k->str.ptr = copyString(fs, name);
    k->next = 0;
    return fs->keys[name] = k;
}

// The element of map under key; with create, a new empty element when there is none.
CvFileNode* lookup(CvFileNode* map, const CvStringHashNode* key, bool create)
{
    if (!map || CV_NODE_TYPE(map->tag) != CV_NODE_MAP || !key) return 0;
    CvGenericHash* h = map->data.map;
    CvFileMapNode** p = &h->table[key->hashval & (h->tab_size - 1)];
    for (; *p; p = &(*p)->next)
        if ((*p)->key == key) return &(*p)->value;
    if (!create) return 0;
    CvFileMapNode* m = (CvFileMapNode*)cvSeqPush(h, 0);
    *m = CvFileMapNode();
    m->value.tag = CV_NODE_NAMED;
    m->key = key;
    map->tag &= ~CV_NODE_EMPTY;
    return &(*p = m)->value;
}

// The 2.x type of a map, told by its keys: the 4.6 parsers drop the type_id / !!tag that named it.
const char* kindOf(const cv::FileNode& fn)
{
    auto has = [&](const char* key) { return !fn[key].empty(); };
    if (has("stages") && (has("size") || has("stageType"))) return kCascade;   // 2.x or 4.x cascade
    if (!has("dt") || !has("data")) return 0;
    if (has("rows") && has("cols")) return "opencv-matrix";
    if (has("width") && has("height")) return "opencv-image";
    cv::FileNode sizes = fn["sizes"];
    if (!sizes.isSeq()) return 0;
    size_t n = decode(((std::string)fn["dt"]).c_str()).count;
    for (const cv::FileNode& s : sizes) n *= s.isInt() ? (int)s : 0;
    return fn["data"].size() == n ? "opencv-nd-matrix" : "opencv-sparse-matrix";
}

// Builds out from a 4.6 node: scalars and strings copied, sequences as CvSeq of CvFileNode, maps as
// CvGenericHash; a map of a registered type gets CV_NODE_USER and its CvTypeInfo.
void build(CvFileStorage* fs, const cv::FileNode& fn, CvFileNode* out)
{
    *out = CvFileNode();
    switch (fn.type()) {
    case cv::FileNode::INT: out->tag = CV_NODE_INT; out->data.i = (int)fn; break;
    case cv::FileNode::REAL: out->tag = CV_NODE_REAL; out->data.f = (double)fn; break;
    case cv::FileNode::STR: {
        std::string s = fn.string();
        out->tag = CV_NODE_STR;
        out->data.str.len = (int)s.size();
        out->data.str.ptr = copyString(fs, s);
        break;
    }
    case cv::FileNode::SEQ:
        out->tag = CV_NODE_SEQ;
        out->data.seq = cvCreateSeq(0, sizeof(CvSeq), sizeof(CvFileNode), fs->mem);
        for (const cv::FileNode& c : fn) build(fs, c, (CvFileNode*)cvSeqPush(out->data.seq, 0));
        break;
    case cv::FileNode::MAP: {
        CvGenericHash* h = (CvGenericHash*)cvCreateSeq(0, sizeof(CvGenericHash), sizeof(CvFileMapNode), fs->mem);
        for (h->tab_size = 4; h->tab_size < (int)fn.size() * 2; h->tab_size *= 2) {}
        h->table = (CvFileMapNode**)cvMemStorageAlloc(fs->mem, h->tab_size * sizeof(CvFileMapNode*));
        std::memset(h->table, 0, h->tab_size * sizeof(CvFileMapNode*));
        new (&h->src) cv::FileNode(fn);
        out->tag = CV_NODE_MAP;
        out->data.map = h;
        for (const cv::FileNode& c : fn) {
            CvStringHashNode* key = keyOf(fs, c.name(), true);
            if (lookup(out, key, false)) continue;   // a repeated key: the first one counts, as in 4.6
            CvFileNode* n = lookup(out, key, true);
            build(fs, c, n);
            n->tag |= CV_NODE_NAMED;
        }
        if (const char* kind = kindOf(fn))
            if ((out->info = cvFindType(kind))) out->tag |= CV_NODE_USER;
        break;
    }
    }
    if (CV_NODE_TYPE(out->tag) >= CV_NODE_SEQ && !out->data.seq->total) out->tag |= CV_NODE_EMPTY;
}

// Writes node under name; a read node has no flow flag, so sequences are written in flow style (as 4.6
// writes arrays) and with them everything inside.
void writeNode(CvFileStorage* fs, const char* name, const CvFileNode* node);

void writeItems(CvFileStorage* fs, const CvFileNode* node)
{
    bool map = CV_NODE_TYPE(node->tag) == CV_NODE_MAP;
    const CvSeq* seq = map ? (const CvSeq*)node->data.map : node->data.seq;
    CvSeqReader r;
    cvStartReadSeq(seq, &r, 0);
    for (int i = 0; i < seq->total; i++) {
        writeNode(fs, map ? ((const CvFileMapNode*)r.ptr)->key->str.ptr : 0, (const CvFileNode*)r.ptr);
        CV_NEXT_SEQ_ELEM(seq->elem_size, r);
    }
}

void writeNode(CvFileStorage* fs, const char* name, const CvFileNode* node)
{
    std::string key = nameOf(name);
    switch (CV_NODE_TYPE(node->tag)) {
    case CV_NODE_INT: cv::write(fs->fs, key, node->data.i); break;
    case CV_NODE_REAL: cv::write(fs->fs, key, node->data.f); break;
    case CV_NODE_STR: cv::write(fs->fs, key, std::string(node->data.str.ptr, node->data.str.len)); break;
    case CV_NODE_SEQ:
    case CV_NODE_MAP:
        begin(fs, key, CV_NODE_TYPE(node->tag) == CV_NODE_MAP ? (int)cv::FileNode::MAP : cv::FileNode::SEQ + cv::FileNode::FLOW,
              node->info ? node->info->type_name : "");
        writeItems(fs, node);
        end(fs);
        break;
    default:   // an empty node
        begin(fs, key, cv::FileNode::SEQ);
        end(fs);
    }
}

// Sets reader on the numbers of src: a sequence, or a scalar read as a sequence of one (none for an empty node).
void startRaw(const CvFileNode* src, CvSeqReader* reader)
{
    CV_Assert(src && reader);
    int type = CV_NODE_TYPE(src->tag);
    if (type == CV_NODE_SEQ) return cvStartReadSeq(src->data.seq, reader, 0);
    if (type != CV_NODE_INT && type != CV_NODE_REAL && type != CV_NODE_NONE)
        CV_Error(cv::Error::StsBadArg, "The file node should be a numerical scalar or a sequence");
    std::memset(reader, 0, sizeof(*reader));
    if (type != CV_NODE_NONE) {
        reader->ptr = (schar*)src;
        reader->block_max = reader->ptr + sizeof(CvFileNode);
    }
}

void store(uchar* p, int depth, double v)
{
    switch (depth) {
    case CV_8U: *p = cv::saturate_cast<uchar>(v); break;
    case CV_8S: *(schar*)p = cv::saturate_cast<schar>(v); break;
    case CV_16U: *(ushort*)p = cv::saturate_cast<ushort>(v); break;
    case CV_16S: *(short*)p = cv::saturate_cast<short>(v); break;
    case CV_32S: *(int*)p = cv::saturate_cast<int>(v); break;
    case CV_32F: *(float*)p = (float)v; break;
    case CV_64F: *(double*)p = v; break;
    default: *(cv::float16_t*)p = cv::float16_t((float)v);
    }
}

// Reads count structs of format f from the numeric nodes under reader into dst, advancing the reader.
void readSlice(CvSeqReader* reader, int count, uchar* dst, const Format& f)
{
    int left = reader->seq ? reader->seq->total - cvGetSeqReaderPos(reader) : reader->ptr ? 1 : 0;
    if ((int64)count * f.count > left) CV_Error(cv::Error::StsOutOfRange, "The slice runs past the end of the sequence");
    for (; count > 0; count--, dst += f.size) {
        int ofs = 0;
        for (const auto& field : f.fields) {
            int es = CV_ELEM_SIZE1(field.second);
            ofs = (int)cv::alignSize(ofs, es);
            for (int k = 0; k < field.first; k++, ofs += es) {
                const CvFileNode* n = (const CvFileNode*)reader->ptr;
                int type = CV_NODE_TYPE(n->tag);
                if (type != CV_NODE_INT && type != CV_NODE_REAL) CV_Error(cv::Error::StsError, "The sequence element is not a numerical scalar");
                store(dst + ofs, field.second, type == CV_NODE_INT ? n->data.i : n->data.f);
                if (!reader->seq) reader->ptr = 0;
                else CV_NEXT_SEQ_ELEM(reader->seq->elem_size, *reader);
            }
        }
    }
}

}  // namespace

// flags: CV_STORAGE_READ, _WRITE or _APPEND with 4.6's format bits; the format follows the file name.
// Reading builds the CvFileNode tree of every stream, in a child of memstorage when one is given.
extern "C" CvFileStorage* cvOpenFileStorage(const char* filename, CvMemStorage* memstorage, int flags)
{
    COMPAT_TRY
    CV_Assert(filename);
    std::unique_ptr<CvFileStorage> fs(new CvFileStorage);
    if (!fs->fs.open(filename, flags)) return 0;
    fs->filename = filename;
    fs->flags = flags;
    fs->mem = memstorage ? cvCreateChildMemStorage(memstorage) : cvCreateMemStorage(0);
    for (int i = 0; !(flags & 3) && !fs->fs.root(i).empty(); i++) {
        fs->roots.push_back((CvFileNode*)cvMemStorageAlloc(fs->mem, sizeof(CvFileNode)));
        build(fs.get(), fs->fs.root(i), fs->roots.back());
    }
    return fs.release();
    COMPAT_CATCH(0)
}

extern "C" void cvReleaseFileStorage(CvFileStorage** fs)
{
    COMPAT_TRY
    CV_Assert(fs);
    std::unique_ptr<CvFileStorage> p(*fs);
    *fs = 0;
    if (p) p->fs.release();
    COMPAT_CATCH()
}

// ---- writing; the attribute lists are taken and, as in 2.x for these types, not used

extern "C" void cvStartWriteStruct(CvFileStorage* fs, const char* name, int struct_flags, const char* type_name, CvAttrList)
{
    COMPAT_TRY
    out(fs, __func__);
    int type = CV_NODE_TYPE(struct_flags);
    if (type != CV_NODE_SEQ && type != CV_NODE_MAP)
        CV_Error(cv::Error::StsBadArg, "Some collection type - CV_NODE_SEQ or CV_NODE_MAP, must be specified");
    begin(fs, nameOf(name), (type == CV_NODE_SEQ ? cv::FileNode::SEQ : cv::FileNode::MAP)
          + (struct_flags & CV_NODE_FLOW ? cv::FileNode::FLOW : 0), type_name ? type_name : "");
    COMPAT_CATCH()
}

extern "C" void cvEndWriteStruct(CvFileStorage* fs)
{
    COMPAT_TRY
    out(fs, __func__);
    if (fs->open.empty()) CV_Error(cv::Error::StsError, "There is no structure to end");
    end(fs);
    COMPAT_CATCH()
}

extern "C" void cvWriteInt(CvFileStorage* fs, const char* name, int value)
{
    COMPAT_TRY cv::write(out(fs, __func__), nameOf(name), value);
    COMPAT_CATCH()
}

extern "C" void cvWriteReal(CvFileStorage* fs, const char* name, double value)
{
    COMPAT_TRY cv::write(out(fs, __func__), nameOf(name), value);
    COMPAT_CATCH()
}

// 4.6 quotes a string when it has to (empty, looks like a number, special characters); `quote` cannot force it.
extern "C" void cvWriteString(CvFileStorage* fs, const char* name, const char* str, int /*quote*/)
{
    COMPAT_TRY CV_Assert(str); cv::write(out(fs, __func__), nameOf(name), std::string(str));
    COMPAT_CATCH()
}

extern "C" void cvWriteComment(CvFileStorage* fs, const char* comment, int eol_comment)
{
    COMPAT_TRY CV_Assert(comment); out(fs, __func__).writeComment(comment, eol_comment != 0);
    COMPAT_CATCH()
}

// len structs of format dt at src, e.g. dt "iif" for struct { int a, b; float c; }.
extern "C" void cvWriteRawData(CvFileStorage* fs, const void* src, int len, const char* dt)
{
    COMPAT_TRY
    cv::FileStorage& f = out(fs, __func__);
    Format fmt = format(dt);
    CV_Assert(len >= 0 && (src || !len));
    if (len) f.writeRaw(dt, src, (size_t)len * fmt.size);
    COMPAT_CATCH()
}

// Writes ptr with the write function of its type (see cvTypeOf).
extern "C" void cvWrite(CvFileStorage* fs, const char* name, const void* ptr, CvAttrList attributes)
{
    COMPAT_TRY
    out(fs, __func__);
    CV_Assert(ptr);
    CvTypeInfo* t = cvTypeOf(ptr);
    if (!t) CV_Error(cv::Error::StsBadArg, "Unknown object");
    t->write(fs, name, ptr, attributes);
    COMPAT_CATCH()
}

// Closes the open structures and reopens the file for appending: in YAML that starts a new stream
// ("...\n---"); 4.6 appends XML to the same root map.
extern "C" void cvStartNextStream(CvFileStorage* fs)
{
    COMPAT_TRY
    cv::FileStorage& f = out(fs, __func__);
    while (!fs->open.empty()) end(fs);
    f.release();
    if (!f.open(fs->filename, (fs->flags & ~3) | cv::FileStorage::APPEND))
        CV_Error(cv::Error::StsError, "Could not reopen the file storage for the next stream");
    COMPAT_CATCH()
}

// Writes a copy of node; with embed, the elements of a collection go into the structure being written.
extern "C" void cvWriteFileNode(CvFileStorage* fs, const char* new_node_name, const CvFileNode* node, int embed)
{
    COMPAT_TRY
    out(fs, __func__);
    CV_Assert(node);
    if (embed && CV_NODE_TYPE(node->tag) >= CV_NODE_SEQ) writeItems(fs, node);
    else writeNode(fs, new_node_name, node);
    COMPAT_CATCH()
}

// ---- reading

extern "C" CvStringHashNode* cvGetHashedKey(CvFileStorage* fs, const char* name, int len, int create_missing)
{
    COMPAT_TRY
    CV_Assert(fs && name);
    return keyOf(fs, len < 0 ? std::string(name) : std::string(name, len), create_missing != 0);
    COMPAT_CATCH(0)
}

extern "C" CvFileNode* cvGetRootFileNode(const CvFileStorage* fs, int stream_index)
{
    COMPAT_TRY
    CV_Assert(fs);
    return stream_index >= 0 && stream_index < (int)fs->roots.size() ? fs->roots[stream_index] : 0;
    COMPAT_CATCH(0)
}

// map NULL: the top-level maps of all streams are searched (both NULL: the first root).
extern "C" CvFileNode* cvGetFileNode(CvFileStorage* fs, CvFileNode* map, const CvStringHashNode* key, int create_missing)
{
    COMPAT_TRY
    CV_Assert(fs);
    if (!key) {
        if (map) CV_Error(cv::Error::StsNullPtr, "Null key element");
        return fs->roots.empty() ? 0 : fs->roots[0];
    }
    if (map) return lookup(map, key, create_missing != 0);
    for (CvFileNode* root : fs->roots)
        if (CvFileNode* n = lookup(root, key, false)) return n;
    return create_missing && !fs->roots.empty() ? lookup(fs->roots[0], key, true) : 0;
    COMPAT_CATCH(0)
}

extern "C" CvFileNode* cvGetFileNodeByName(const CvFileStorage* fs, const CvFileNode* map, const char* name)
{
    COMPAT_TRY
    CV_Assert(fs);
    const CvStringHashNode* key = name ? keyOf(const_cast<CvFileStorage*>(fs), name, false) : 0;
    return key ? cvGetFileNode(const_cast<CvFileStorage*>(fs), const_cast<CvFileNode*>(map), key, 0) : 0;
    COMPAT_CATCH(0)
}

extern "C" const char* cvGetFileNodeName(const CvFileNode* node)
{
    return node && (node->tag & CV_NODE_NAMED) ? ((const CvFileMapNode*)node)->key->str.ptr : 0;
}

// Decodes a node of a registered type (a matrix, N-d or sparse matrix, or image map) into a new object.
extern "C" void* cvRead(CvFileStorage* fs, CvFileNode* node, CvAttrList* attributes)
{
    COMPAT_TRY
    CV_Assert(fs);
    if (attributes) *attributes = CvAttrList();
    if (!node) return 0;
    if (!(node->tag & CV_NODE_USER) || !node->info) CV_Error(cv::Error::StsError, "The node does not represent a user object (unknown type?)");
    return node->info->read(fs, node);
    COMPAT_CATCH(0)
}

extern "C" void cvStartReadRawData(const CvFileStorage* fs, const CvFileNode* src, CvSeqReader* reader)
{
    COMPAT_TRY CV_Assert(fs); startRaw(src, reader);
    COMPAT_CATCH()
}

// Reads count structs of format dt (count * numbers-per-struct nodes) from where the reader stands.
extern "C" void cvReadRawDataSlice(const CvFileStorage* fs, CvSeqReader* reader, int count, void* dst, const char* dt)
{
    COMPAT_TRY
    CV_Assert(fs && reader && count >= 0 && (dst || !count));
    readSlice(reader, count, (uchar*)dst, format(dt));
    COMPAT_CATCH()
}

// Reads all the numbers of src; their count must be a multiple of the numbers in one dt struct.
extern "C" void cvReadRawData(const CvFileStorage* fs, const CvFileNode* src, void* dst, const char* dt)
{
    COMPAT_TRY
    CV_Assert(fs);
    Format f = format(dt);
    CvSeqReader reader;
    startRaw(src, &reader);
    int total = reader.seq ? reader.seq->total : reader.ptr ? 1 : 0;
    if (total % f.count) CV_Error(cv::Error::StsUnmatchedSizes, "The number of elements is not a multiple of the numbers in dt");
    CV_Assert(dst || !total);
    readSlice(&reader, total / f.count, (uchar*)dst, f);
    COMPAT_CATCH()
}

// ---- whole objects

// Without a name the object is named after the file (4.6's getDefaultObjectName).
extern "C" void cvSave(const char* filename, const void* struct_ptr, const char* name, const char* comment, CvAttrList attributes)
{
    COMPAT_TRY
    CV_Assert(filename && struct_ptr);
    if (!cvTypeOf(struct_ptr)) CV_Error(cv::Error::StsBadArg, "Unknown object");
    std::string objName = name ? name : cv::FileStorage::getDefaultObjectName(filename);
    CvFileStorage* fs = cvOpenFileStorage(filename, 0, CV_STORAGE_WRITE);
    if (!fs) CV_Error(cv::Error::StsError, "Could not open the file storage. Check the path and permissions");
    if (comment) cvWriteComment(fs, comment, 0);
    cvWrite(fs, objName.c_str(), struct_ptr, attributes);
    cvReleaseFileStorage(&fs);
    COMPAT_CATCH()
}

// Reads the object called name, or without a name the first object of the first non-empty stream; a cascade
// goes to compatLoadHaarCascade (objdetect.cpp). NULL when the file cannot be opened; *real_name (if asked)
// is a cvAlloc copy of the object's name.
extern "C" void* cvLoad(const char* filename, CvMemStorage* memstorage, const char* name, const char** real_name)
{
    COMPAT_TRY
    CV_Assert(filename);
    if (real_name) *real_name = 0;
    CvFileStorage* fs = cvOpenFileStorage(filename, memstorage, CV_STORAGE_READ);
    if (!fs) return 0;
    CvFileNode* node = name ? cvGetFileNodeByName(fs, 0, name) : 0;
    for (size_t i = 0; !name && !node && i < fs->roots.size(); i++)
        if (CV_NODE_TYPE(fs->roots[i]->tag) == CV_NODE_MAP && fs->roots[i]->data.map->total)
            node = &((CvFileMapNode*)fs->roots[i]->data.map->first->data)->value;
    bool cascade = node && CV_NODE_TYPE(node->tag) == CV_NODE_MAP && kindOf(node->data.map->src) == kCascade;
    void* obj = !node ? 0 : cascade ? compatLoadHaarCascade(filename) : cvRead(fs, node, 0);
    const char* found = obj ? cvGetFileNodeName(node) : 0;
    if (real_name && found) *real_name = std::strcpy((char*)cvAlloc(std::strlen(found) + 1), found);
    cvReleaseFileStorage(&fs);
    if (!node) CV_Error(cv::Error::StsObjectNotFound, "Could not find the/an object in file storage");
    return obj;
    COMPAT_CATCH(0)
}
