// Stands in for the removed OpenCV 2.x ML API behind the C helpers the wrapper calls: CvMLData (CSV data) over
// cv::ml::TrainData, and plain stand-ins for the 2.0 model internals that 4.6's cv::ml classes no longer hold.
#include "cvarr_util.h"
#include <opencv2/core/core_c.h>
#include <opencv2/ml.hpp>
#include <algorithm>
#include <cfloat>
#include <cstdlib>
#include <cstring>
#include <new>
#include <vector>

struct CvStatModel; struct CvKNearest; struct CvSVM; struct CvANN_MLP; struct CvBoost; struct CvBoostParams;
struct CvDTree; struct CvDTreeNode; struct CvDTreeTrainData; struct CvRTrees; struct CvForestTree; struct CvEM;

// 2.x layout (the wrapper's TrainTestSplit); train_sample_part_mode 0 = count, 1 = portion.
struct CvTrainTestSplit {
    union { int count; float portion; } train_sample_part;
    int train_sample_part_mode;
    void* class_part;
    int class_part_mode;
    unsigned char mix;  // C++ bool in 2.x
};

// The state behind the wrapper's opaque CvMLData*. Every CSV column is a variable, as in 2.x; the response is
// one of them, chosen by index. The CvMat* the getters return live until the next read or mlDataRelease.
struct CvMLData {
    cv::Ptr<cv::ml::TrainData> data;
    char delimiter = ',', miss = '?';
    int response = -1, trainCount = 0;   // trainCount 0: no train/test split
    cv::Mat types, symbolic, active;     // per column, CV_8U: 2.x type (0 ordered, 1 categorical), text values, in use
    CvMat *values = 0, *missing = 0, *responses = 0, *train = 0, *test = 0, *varIdx = 0, *varTypes = 0;
};

namespace {

void notImplemented(const char* func)
{
    report(CV_StsNotImplemented, func, "OpenCV 4.6's cv::ml models do not hold this OpenCV 2.x model data");
}

// True when data has been read; otherwise reports the 2.x error.
bool loaded(const CvMLData* d, const char* func)
{
    if (d && d->data) return true;
    report(d ? CV_StsInternal : CV_StsNullPtr, func, d ? "data is empty" : "NULL CvMLData");
    return false;
}

// True when 0 <= i < number of columns; otherwise reports the 2.x error.
bool column(const CvMLData* d, int i, const char* func)
{
    if (!loaded(d, func)) return false;
    if (i >= 0 && i < d->values->cols) return true;
    report(CV_StsBadArg, func, "variable index is not correct");
    return false;
}

// Copies m into the CvMat held in slot, which is reallocated only when the size or type changes.
CvMat* hold(CvMat*& slot, const cv::Mat& m)
{
    if (!slot || slot->rows != m.rows || slot->cols != m.cols || CV_MAT_TYPE(slot->type) != m.type()) {
        cvReleaseMat(&slot);
        slot = cvCreateMat(m.rows, m.cols, m.type());
    }
    cv::Mat dst = cv::cvarrToMat(slot);
    m.copyTo(dst);
    return slot;
}

// Parses a 2.x type spec, "ord", "cat" or groups like "ord[0,2-4]cat[1,5]" that cover every column, into t.
// Returns NULL or the error message.
const char* parseTypes(const char* s, cv::Mat& t, const cv::Mat& symbolic)
{
    const char *bad = "types string is not correct", *ordCat = "it's impossible to assign CV_VAR_ORDERED type to categorical variable";
    int n = t.cols, covered = 0;
    std::vector<char> seen(n);
    auto set = [&](int i, int type) { if (!seen[i]++) covered++; t.data[i] = (uchar)type; return type || !symbolic.data[i]; };
    if (!std::strcmp(s, "ord") || !std::strcmp(s, "cat")) {
        for (int i = 0; i < n; i++) if (!set(i, *s == 'c')) return ordCat;
        return 0;
    }
    for (const char* p = s; *p;) {
        int type = !std::strncmp(p, "cat[", 4) ? 1 : !std::strncmp(p, "ord[", 4) ? 0 : -1;
        if (type < 0) return bad;
        for (p += 3; *p == '[' || *p == ',';) {
            char* e;
            long a = std::strtol(p + 1, &e, 10), b = a;
            if (e == p + 1) return bad;
            if (*e == '-') {
                const char* q = e + 1;
                b = std::strtol(q, &e, 10);
                if (e == q) return bad;
            }
            if (a < 0 || a > b || b >= n || (*e != ',' && *e != ']')) return bad;
            for (long i = a; i <= b; i++) if (!set((int)i, type)) return ordCat;
            p = e;
            if (*p == ']') { p++; break; }
        }
        while (*p == ',' || *p == ' ') p++;
    }
    return covered == n ? 0 : bad;
}

}  // namespace

extern "C" CvMLData* mlDataCreate(void) { return new (std::nothrow) CvMLData; }

extern "C" void mlDataRelease(CvMLData* data)
{
    if (!data) return;
    for (CvMat** m : {&data->values, &data->missing, &data->responses, &data->train, &data->test, &data->varIdx, &data->varTypes})
        cvReleaseMat(m);
    delete data;
}

// Reads a CSV file (numbers, text labels of categorical variables, the missing-value character).
// Returns 0 on success, -1 when the file cannot be read.
extern "C" int mlDataReadCSV2(CvMLData* data, const char* filename)
{
    COMPAT_TRY
    if (!data || !filename) { report(CV_StsNullPtr, __func__, "NULL argument"); return -1; }
    // responseStartIdx -2, responseEndIdx 0: no response columns, so every column is read as a variable.
    cv::Ptr<cv::ml::TrainData> td = cv::ml::TrainData::loadFromCSV(filename, 0, -2, 0, cv::String(), data->delimiter, data->miss);
    if (!td || td->getNSamples() == 0) return -1;
    cv::Mat samples = td->getSamples(), symbolic = td->getVarSymbolFlags().reshape(1, 1);
    data->data = td;
    data->trainCount = 0;
    hold(data->values, samples);
    hold(data->missing, (td->getMissing() != 0) / 255);  // 4.6 marks missing values 255, 2.x 1
    for (CvMat** m : {&data->responses, &data->train, &data->test}) cvReleaseMat(m);
    data->symbolic = symbolic != 0;
    data->types = data->symbolic / 255;                 // 2.x: text values make a variable categorical
    data->active = cv::Mat::ones(1, samples.cols, CV_8U);
    if (data->response >= samples.cols) data->response = -1;
    if (data->response >= 0) data->active.data[data->response] = 0;
    return 0;
    COMPAT_CATCH(-1)
}

// All columns, rows = samples, CV_32FC1 (missing values hold FLT_MAX); NULL before a read.
extern "C" const CvMat* mlDataGetValues2(CvMLData* data) { return data ? data->values : 0; }

// The response column, rows x 1 CV_32FC1; NULL when no response index is set.
extern "C" const CvMat* mlDataGetResponses2(CvMLData* data)
{
    COMPAT_TRY
    if (!loaded(data, __func__) || data->response < 0) return 0;
    return hold(data->responses, cv::cvarrToMat(data->values).col(data->response));
    COMPAT_CATCH(0)
}

// Same size as the values, CV_8UC1, 1 where a value is missing.
extern "C" const CvMat* mlDataGetMissing2(CvMLData* data) { return loaded(data, __func__) ? data->missing : 0; }

// idx < 0: no response. The response column stops being an active variable; the former one becomes active again.
// An index set before a read is kept if the file has that column.
extern "C" void mlDataSetResponseIdx2(CvMLData* data, int idx)
{
    if (!data) { report(CV_StsNullPtr, __func__, "NULL CvMLData"); return; }
    if (data->values && idx >= data->values->cols) { report(CV_StsBadArg, __func__, "idx value is not correct"); return; }
    idx = std::max(idx, -1);
    if (data->values && data->response >= 0) data->active.data[data->response] = 1;
    if (data->values && idx >= 0) data->active.data[idx] = 0;
    data->response = idx;
}

extern "C" int mlDataGetResponseIdx2(CvMLData* data)
{
    if (data) return data->response;
    report(CV_StsNullPtr, __func__, "NULL CvMLData");
    return -1;
}

// 1 x n CV_32SC1 sample indices; NULL when no split is set.
extern "C" const CvMat* mlDataGetTrainSampleIdx2(CvMLData* data)
{
    COMPAT_TRY
    return loaded(data, __func__) && data->trainCount ? hold(data->train, data->data->getTrainSampleIdx()) : 0;
    COMPAT_CATCH(0)
}

extern "C" const CvMat* mlDataGetTestSampleIdx2(CvMLData* data)
{
    COMPAT_TRY
    return loaded(data, __func__) && data->trainCount ? hold(data->test, data->data->getTestSampleIdx()) : 0;
    COMPAT_CATCH(0)
}

// Reshuffles the samples between the train and test sets, keeping their sizes.
extern "C" void mlDataMixTrainAndTestIdx2(CvMLData* data)
{
    COMPAT_TRY
    if (loaded(data, __func__) && data->trainCount) data->data->shuffleTrainTest();
    COMPAT_CATCH()
}

// Count <= 0 or portion ~ 0 or ~ 1 means every sample trains (no split); mix shuffles before splitting.
extern "C" void mlDataSetTrainTestSplit2(CvMLData* data, const CvTrainTestSplit* spl)
{
    COMPAT_TRY
    if (!loaded(data, __func__)) return;
    if (!spl) { report(CV_StsNullPtr, __func__, "NULL CvTrainTestSplit"); return; }
    int n = data->values->rows, count;
    if (spl->train_sample_part_mode == 0) {
        count = spl->train_sample_part.count;
        if (count > n) { report(CV_StsBadArg, __func__, "samples count is not correct"); return; }
        if (count <= 0) count = n;
    }
    else {
        float portion = spl->train_sample_part.portion;
        if (portion > 1) { report(CV_StsBadArg, __func__, "samples count is not correct"); return; }
        if (portion <= FLT_EPSILON || 1 - portion <= FLT_EPSILON) portion = 1;
        count = std::max(1, cvFloor(portion * n));
    }
    data->trainCount = count < n ? count : 0;
    if (data->trainCount) data->data->setTrainTestSplit(count, spl->mix != 0);
    COMPAT_CATCH()
}

// Includes (state true) or excludes a variable from the active ones.
extern "C" void mlDataChangeVarIdx2(CvMLData* data, int vi, bool state)
{
    if (column(data, vi, __func__)) data->active.data[vi] = state ? 1 : 0;
}

// 1 x n CV_32SC1, the indices of the active variables; NULL when every column is active.
extern "C" const CvMat* mlDataGetVarIdx2(CvMLData* data)
{
    COMPAT_TRY
    if (!loaded(data, __func__)) return 0;
    std::vector<int> idx;
    for (int i = 0; i < data->active.cols; i++) if (data->active.data[i]) idx.push_back(i);
    return (int)idx.size() == data->active.cols ? 0 : hold(data->varIdx, cv::Mat(1, (int)idx.size(), CV_32S, idx.data()));
    COMPAT_CATCH(0)
}

// 1 x n CV_8UC1, the types (0 ordered, 1 categorical) of the active variables, then the response's type.
extern "C" const CvMat* mlDataGetVarTypes2(CvMLData* data)
{
    COMPAT_TRY
    if (!loaded(data, __func__)) return 0;
    std::vector<uchar> types;
    for (int i = 0; i < data->active.cols; i++)
        if (data->active.data[i] && i != data->response) types.push_back(data->types.data[i]);
    if (data->response >= 0) types.push_back(data->types.data[data->response]);
    return hold(data->varTypes, cv::Mat(1, (int)types.size(), CV_8U, types.data()));
    COMPAT_CATCH(0)
}

// 0 ordered, 1 categorical.
extern "C" int mlDataGetVarType2(CvMLData* data, int var_idx)
{
    return column(data, var_idx, __func__) ? data->types.data[var_idx] : -1;
}

extern "C" void mlDataSetVarTypes2(CvMLData* data, const char* str)
{
    COMPAT_TRY
    if (!loaded(data, __func__)) return;
    if (!str) { report(CV_StsNullPtr, __func__, "NULL types string"); return; }
    cv::Mat types = data->types.clone();
    if (const char* err = parseTypes(str, types, data->symbolic)) report(CV_StsBadArg, __func__, err);
    else data->types = types;
    COMPAT_CATCH()
}

extern "C" void mlDataChangeVarType2(CvMLData* data, int var_idx, int type)
{
    if (!column(data, var_idx, __func__)) return;
    if (type != 0 && type != 1) report(CV_StsBadArg, __func__, "type is not correct");
    else if (type == 0 && data->symbolic.data[var_idx])
        report(CV_StsBadArg, __func__, "it's impossible to assign CV_VAR_ORDERED type to categorical variable");
    else data->types.data[var_idx] = (uchar)type;
}

extern "C" void mlDataSetDelimiter2(CvMLData* data, char ch)
{
    if (!data) report(CV_StsNullPtr, __func__, "NULL CvMLData");
    else if (ch == data->miss) report(CV_StsBadArg, __func__, "delimiter and missing-value character must differ");
    else data->delimiter = ch;
}

extern "C" char mlDataGetDelimiter2(CvMLData* data) { return data ? data->delimiter : 0; }

extern "C" void mlDataSetMissCh2(CvMLData* data, char ch)
{
    if (!data) report(CV_StsNullPtr, __func__, "NULL CvMLData");
    else if (ch == data->delimiter) report(CV_StsBadArg, __func__, "delimiter and missing-value character must differ");
    else data->miss = ch;
}

extern "C" char mlDataGetMissCh2(CvMLData* data) { return data ? data->miss : 0; }

// 2.0 model internals: stand-ins. Nothing in the wrapper creates a model, so a release of NULL is silent.
#define STANDIN(ret, name, params) extern "C" ret name params { notImplemented(#name); return 0; }
STANDIN(int, getMaxK, (CvKNearest* model))
STANDIN(int, getvarCount_v8, (CvKNearest* model))
STANDIN(int, getSampleCount, (CvKNearest* model))
STANDIN(bool, isRegression, (CvKNearest* model))
STANDIN(int, getVarCount, (CvSVM* model))
STANDIN(int, getLayerCount, (CvANN_MLP* model))
STANDIN(const CvMat*, getLayerSizes, (CvANN_MLP* model))
STANDIN(double*, getANN_MLP_Weights, (CvANN_MLP* model, int layer))
STANDIN(CvSeq*, getWeakPredictors, (CvBoost* model))
STANDIN(const CvMat*, getBoostWeights, (CvBoost* model))
STANDIN(const CvMat*, getSubtreeWeights, (CvBoost* model))
STANDIN(const CvMat*, getWeakResponse, (CvBoost* model))
STANDIN(const CvBoostParams*, getTrainingParams, (CvBoost* model))
STANDIN(const CvDTreeTrainData*, getBoostTrainData, (CvBoost* model))
STANDIN(const CvDTreeNode*, getRoot, (CvDTree* model))
STANDIN(int, getPrunedTreeIdx, (CvDTree* model))
STANDIN(CvDTreeTrainData*, getTreeTrainData, (CvDTree* model))
STANDIN(const CvMat*, getActiveVarMask, (CvRTrees* model))
STANDIN(CvRNG*, getRNG, (CvRTrees* model))
STANDIN(int, getTreeCount, (CvRTrees* model))
STANDIN(CvForestTree*, getTree, (CvRTrees* model, int i))
STANDIN(int, getNclusters, (CvEM* model))
STANDIN(const CvMat*, getMeans, (CvEM* model))
STANDIN(const CvMat**, getCovs, (CvEM* model))
STANDIN(const CvMat*, getWeights, (CvEM* model))
STANDIN(const CvMat*, getProbs, (CvEM* model))
STANDIN(double, getLogLikelihood, (CvEM* model))

extern "C" void releaseStatModel(CvStatModel* model) { if (model) notImplemented(__func__); }
extern "C" void releaseTrainData(CvDTreeTrainData* data) { if (data) notImplemented(__func__); }
