/*
 * Reimplements in C# the OpenCV C helpers that live in headers, working directly on the native
 * structs through pointers. The struct builders and rounding helpers stand alone. The matrix, set,
 * sparse-iterator and file-node helpers read and write header fields themselves. For native lookup
 * or allocation they call the extern functions of the same partial class, such as cvGetRows,
 * cvGetSeqElem, cvSetAdd, cvSeqSlice and cvFree_. Set elements pack their index and a free mark
 * into one flags word, and cvGetSetElem, cvSetNew and cvSetRemoveByPtr keep that packing in step
 * with the set's free list and active count.
 */
using System;
using System.Runtime.InteropServices;
using Zennotia.ManagedCv;

#pragma warning disable 1591

namespace Zennotia.ManagedCv.Lite.Win32
{
    /// <summary>
    /// OpenCV's header-inline helpers, which no shared library exports: each does what the C
    /// header defines.
    /// </summary>
    public static unsafe partial class NativeMethods
    {
        /// <summary>
        /// The low 26 bits of a set element's flags hold its index; cvSetNew and cvSetRemoveByPtr
        /// keep these bits when they change the free mark.
        /// </summary>
        private const int CV_SET_ELEM_IDX_MASK = (1 << 26) - 1;
        /// <summary>
        /// This is the sign bit, so a free element's flags read as a negative int; cvGetSetElem
        /// tests exactly that sign.
        /// </summary>
        private const int CV_SET_ELEM_FREE_FLAG = 1 << 31;
        public const int CV_GRAPH_ITEM_VISITED_FLAG = 1 << 30;
        public const int IPL_ORIGIN_TL = 0;
        public const int CV_DEFAULT_IMAGE_ROW_ALIGN = 4;
        /// <summary>
        /// A property rather than a const, so it cannot appear in constant expressions, attribute
        /// arguments or default parameter values.
        /// </summary>
        public static int CV_AUTO_STEP => CvConsts.AUTO_STEP;

        public static CvPoint cvPoint(int x, int y) => new CvPoint(x, y);
        public static CvSize cvSize(int width, int height) => new CvSize(width, height);
        public static CvRect cvRect(int x, int y, int width, int height) => new CvRect(x, y, width, height);
        public static CvSlice cvSlice(int start_index, int end_index) => new CvSlice(start_index, end_index);
        /// <summary>
        /// cvScalarAll copies one value into all four components; cvRealScalar sets only the first
        /// and zeroes the other three.
        /// </summary>
        public static CvScalar cvScalarAll(double val0123) => new CvScalar(val0123, val0123, val0123, val0123);
        public static CvScalar cvRealScalar(double val0) => new CvScalar(val0, 0, 0, 0);
        /// <summary>
        /// Stores the two pointers as IntPtr without copying what they point to, so the attribute
        /// strings and the next list must outlive the returned struct.
        /// </summary>
        public static CvAttrList cvAttrList(sbyte** attr, CvAttrList* next) => new CvAttrList { attr = (IntPtr)attr, next = (IntPtr)next };

        /// <summary>
        /// The raw int is cast to TermCriteriaType without any check against its defined members.
        /// </summary>
        public static CvTermCriteria cvTermCriteria(int type, int max_iter, double epsilon) =>
            new CvTermCriteria((TermCriteriaType)type, max_iter, epsilon);

        public static CvStarDetectorParams cvStarDetectorParams(int maxSize, int responseThreshold,
            int lineThresholdProjected, int lineThresholdBinarized, int suppressNonmaxSize) =>
            new CvStarDetectorParams
            {
                maxSize = maxSize, responseThreshold = responseThreshold, lineThresholdProjected = lineThresholdProjected,
                lineThresholdBinarized = lineThresholdBinarized, suppressNonmaxSize = suppressNonmaxSize
            };

        /// <summary>Rounds half to even, as lrint does.</summary>
        public static int cvRound(double value) => (int)Math.Round(value);
        /// <summary>
        /// Math.Floor and Math.Ceiling results are cast to int; cvIsNaN and cvIsInf return 1 or 0
        /// rather than bool, matching the C helpers. Given the half-to-even rounding above,
        /// cvRound(2.5) is 2 and cvRound(3.5) is 4.
        /// </summary>
        public static int cvFloor(double value) => (int)Math.Floor(value);
        public static int cvCeil(double value) => (int)Math.Ceiling(value);
        public static int cvIsNaN(double value) => double.IsNaN(value) ? 1 : 0;
        public static int cvIsInf(double value) => double.IsInfinity(value) ? 1 : 0;

        /// <summary>Bits per channel, with IPL_DEPTH_SIGN for the signed integer depths.</summary>
        public static int cvIplDepth(int type)
        {
            // Only the low three bits of type select the depth, so channel bits higher up never
            // change the result. The depth picks one 4-bit field of the packed constant, that
            // field times 8 is the bit count, and depths 1, 3 and 4 also get the sign flag ORed
            // in.
            int depth = type & 7;
            return ((0x28442211 >> (depth * 4)) & 15) * 8 | (depth == 1 || depth == 3 || depth == 4 ? (int)PixelDepth.DepthSign : 0);
        }

        public static double cvmGet(CvMat* mat, int row, int col)
        {
            // The row address is data plus step bytes times row; the cast makes the product
            // 64-bit, so a large step times row does not wrap in int arithmetic. Neither row nor
            // col is range-checked.
            byte* p = mat->data.ptr + (long)mat->step * row;
            // Masking with 4095 keeps the type bits and drops the flag bits above them. A CV_32FC1
            // matrix is read as float and widened; every other type is read as double, so the
            // caller must pass a single-channel float or double matrix.
            return (mat->type & 4095) == (int)MatFlag.CV32FC1 ? ((float*)p)[col] : ((double*)p)[col];
        }

        public static void cvmSet(CvMat* mat, int row, int col, double value)
        {
            byte* p = mat->data.ptr + (long)mat->step * row;
            // Uses the same type test as cvmGet; for a float matrix the value is narrowed to
            // float, so precision beyond single is lost.
            if ((mat->type & 4095) == (int)MatFlag.CV32FC1)
                ((float*)p)[col] = (float)value;
            else
                ((double*)p)[col] = value;
        }

        /// <summary>
        /// Asks cvGetRows for the half-open range row to row+1 with step 1; cvGetCol does the same
        /// through cvGetCols. Each fills submat with a one-row or one-column header over arr's
        /// data.
        /// </summary>
        public static CvMat* cvGetRow(void* arr, CvMat* submat, int row) => cvGetRows(arr, submat, row, row + 1, 1);
        public static CvMat* cvGetCol(void* arr, CvMat* submat, int col) => cvGetCols(arr, submat, col, col + 1);
        public static void cvReleaseMatND(CvMatND** mat) => cvReleaseMat((CvMat**)mat);
        /// <summary>
        /// Slices the whole sequence with copy_data set to 1, so the clone gets its own copy of the
        /// elements in storage.
        /// </summary>
        public static CvSeq* cvCloneSeq(CvSeq* seq, CvMemStorage* storage) => cvSeqSlice(seq, CvConsts.WHOLE_SEQ, storage, 1);

        public static void cvCalcHist(IplImage** image, CvHistogram* hist, int accumulate, void* mask) =>
            cvCalcArrHist((void**)image, hist, accumulate, mask);

        /// <summary>Increments the reference counter of a matrix's data; returns the new count or 0.</summary>
        public static int cvIncRefData(void* arr)
        {
            // An array that is not a CvMat or CvMatND has no counter, so RefCount gives null and
            // the method returns 0. Otherwise the counter is bumped in place: a count of 1 becomes
            // 2, and 2 is returned.
            int* refcount = RefCount(arr);
            return refcount != null ? ++*refcount : 0;
        }

        /// <summary>Drops the data of a matrix, freeing it with the last reference.</summary>
        public static void cvDecRefData(void* arr)
        {
            // Any other kind of array returns here untouched.
            if (!CvInvoke.IS_MAT((IntPtr)arr) && !CvInvoke.IS_MATND((IntPtr)arr))
                return;
            // CvMat and CvMatND share the header fields up to the data pointer.
            CvMat* mat = (CvMat*)arr;
            // The header drops its data pointer whatever the count, so it no longer sees the data
            // even while other holders keep it alive.
            mat->data.ptr = null;
            int* refcount = (int*)mat->refcount;
            // The counter block is freed through cvFree_ only when the decrement reaches zero. A
            // count of 1 drops to 0 and is freed, and a count of 2 drops to 1 and stays. A null
            // counter frees nothing.
            if (refcount != null && --*refcount == 0)
                cvFree_(refcount);
            // Cleared on every path past the type check, so a second call on the same header finds
            // a null counter and frees nothing.
            mat->refcount = IntPtr.Zero;
        }

        /// <summary>
        /// Reads a CvMatND's counter through the CvMat layout, relying on the shared leading fields
        /// noted in cvDecRefData.
        /// </summary>
        private static int* RefCount(void* arr) =>
            CvInvoke.IS_MAT((IntPtr)arr) || CvInvoke.IS_MATND((IntPtr)arr) ? (int*)((CvMat*)arr)->refcount : null;

        public static CvSetElem* cvGetSetElem(CvSet* set_header, int index)
        {
            // cvGetSeqElem gives null for an index outside the sequence, which passes straight
            // through as null.
            CvSetElem* elem = (CvSetElem*)cvGetSeqElem((CvSeq*)set_header, index);
            // Non-negative flags mean the free bit is clear, so only active elements come back; a
            // freed slot at a valid index yields null.
            return elem != null && (int)elem->fields.flags >= 0 ? elem : null;
        }

        public static CvSetElem* cvSetNew(CvSet* set_header)
        {
            // The head of the free list is reused first, so the most recently removed element is
            // the next one handed out.
            CvSetElem* elem = (CvSetElem*)set_header->fields.free_elems;
            if (elem != null)
            {
                set_header->fields.free_elems = elem->fields.next_free;
                // Keeps the index bits and clears the free bit and every other high bit, which
                // marks the element active.
                elem->fields.flags = (SeqFlag)((int)elem->fields.flags & CV_SET_ELEM_IDX_MASK);
                set_header->fields.active_count++;
            }
            else
            {
                // With no free slot, cvSetAdd appends a new element and writes its address into
                // elem. The null source means nothing is copied into it.
                cvSetAdd(set_header, null, &elem);
            }
            return elem;
        }

        public static void cvSetRemoveByPtr(CvSet* set_header, void* elem)
        {
            CvSetElem* e = (CvSetElem*)elem;
            // Pushes e onto the front of the free list. The caller must pass an element that is
            // currently active in this set, because its free bit is not examined first.
            e->fields.next_free = set_header->fields.free_elems;
            // Sets the free bit on top of the kept index. This makes the flags negative, so
            // cvGetSetElem now rejects the element.
            e->fields.flags = (SeqFlag)(((int)e->fields.flags & CV_SET_ELEM_IDX_MASK) | CV_SET_ELEM_FREE_FLAG);
            set_header->fields.free_elems = (IntPtr)e;
            set_header->fields.active_count--;
        }

        public static CvSparseNode* cvGetNextSparseNode(CvSparseMatIterator* mat_iterator)
        {
            CvSparseNode* node = (CvSparseNode*)mat_iterator->node;
            // Requires a non-null current node, as left by cvInitSparseMatIterator or a previous
            // non-null return. Nodes in one hash bucket are chained, so the chain is followed
            // before any other bucket.
            if (node->next != IntPtr.Zero)
            {
                mat_iterator->node = node->next;
                return (CvSparseNode*)node->next;
            }
            CvSparseMat* mat = (CvSparseMat*)mat_iterator->mat;
            // Next, the buckets after curidx are scanned in order. The pre-increment advances
            // curidx once even when no later bucket holds a node.
            for (int idx = ++mat_iterator->curidx; idx < mat->hashsize; idx++)
            {
                IntPtr next = ((IntPtr*)mat->hashtable)[idx];
                if (next != IntPtr.Zero)
                {
                    // Both fields are updated so the next call resumes along this bucket's chain.
                    mat_iterator->curidx = idx;
                    mat_iterator->node = next;
                    return (CvSparseNode*)next;
                }
            }
            // Returns null once every bucket below hashsize has been passed, which ends the
            // iteration.
            return null;
        }

        /// <summary>
        /// Only a null node yields default_value; a node of any type other than int or real yields
        /// int.MaxValue. Reals go through cvRound, so a stored 2.5 reads as 2.
        /// </summary>
        public static int cvReadInt(CvFileNode* node, int default_value) =>
            node == null ? default_value :
            (node->tag & (int)FileNodeFlag.TypeMask) == (int)FileNodeFlag.Int ? node->data.i :
            (node->tag & (int)FileNodeFlag.TypeMask) == (int)FileNodeFlag.Real ? cvRound(node->data.f) : int.MaxValue;

        /// <summary>
        /// An int node is widened to double; a node that is neither int nor real yields 1e300
        /// rather than default_value.
        /// </summary>
        public static double cvReadReal(CvFileNode* node, double default_value) =>
            node == null ? default_value :
            (node->tag & (int)FileNodeFlag.TypeMask) == (int)FileNodeFlag.Int ? node->data.i :
            (node->tag & (int)FileNodeFlag.TypeMask) == (int)FileNodeFlag.Real ? node->data.f : 1e300;

        /// <summary>
        /// A non-string node yields null, not default_value.
        /// </summary>
        public static sbyte* cvReadString(CvFileNode* node, sbyte* default_value) =>
            node == null ? default_value : (node->tag & (int)FileNodeFlag.TypeMask) == (int)FileNodeFlag.Str ? (sbyte*)node->data.str.ptr : null;

        /// <summary>
        /// Each ByName helper looks the key up in map with cvGetFileNodeByName and hands the node
        /// to the matching reader. When the lookup gives null, the reader returns default_value.
        /// </summary>
        public static int cvReadIntByName(CvFileStorage* fs, CvFileNode* map, sbyte* name, int default_value) =>
            cvReadInt(cvGetFileNodeByName(fs, map, name), default_value);

        public static double cvReadRealByName(CvFileStorage* fs, CvFileNode* map, sbyte* name, double default_value) =>
            cvReadReal(cvGetFileNodeByName(fs, map, name), default_value);

        public static sbyte* cvReadStringByName(CvFileStorage* fs, CvFileNode* map, sbyte* name, sbyte* default_value) =>
            cvReadString(cvGetFileNodeByName(fs, map, name), default_value);

        public static void* cvReadByName(CvFileStorage* fs, CvFileNode* map, sbyte* name, CvAttrList* attributes) =>
            cvRead(fs, cvGetFileNodeByName(fs, map, name), attributes);

        /// <summary>Releases a background model through its own release function.</summary>
        public static void cvReleaseBGStatModel(CvBGStatModel** bg_model)
        {
            // Nothing happens if either pointer or the release function is null. The model's own
            // release function receives the address of the caller's pointer, not the model pointer
            // itself.
            if (bg_model != null && *bg_model != null && (*bg_model)->release != null)
                Marshal.GetDelegateForFunctionPointer<ReleaseBGStatModelFunc>((IntPtr)(*bg_model)->release)((IntPtr)bg_model);
        }

        /// <summary>Updates a background model through its own update function; 0 without one.</summary>
        public static int cvUpdateBGStatModel(IplImage* current_frame, CvBGStatModel* bg_model) =>
            bg_model != null && bg_model->update != null
                ? Marshal.GetDelegateForFunctionPointer<UpdateBGStatModelFunc>((IntPtr)bg_model->update)((IntPtr)current_frame, (IntPtr)bg_model)
                : 0;
    }
}
