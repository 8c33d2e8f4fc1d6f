/*
 * Thin static wrappers turn managed IntPtr handles and value structs into the raw pointers and
 * ints that the native cv functions take, and wrap each returned pointer back into an IntPtr.
 * Small builders assemble points, sizes, scalars and attribute lists by value, and they narrow
 * doubles to float wherever the target struct is single precision. The graph helpers and
 * NEXT_LINE_POINT read or write native struct memory directly instead of calling into native code.
 * Most overloads differ only in the default they pass for an omitted argument, such as a null
 * mask, a unit scale or a zero shift. The caller owns each handle that a create, clone or Alloc
 * call returns and must hand it to the matching release or free call.
 */
namespace Zennotia.ManagedCv
{
    using System;
    using System.Runtime.InteropServices;

    public unsafe static partial class CvInvoke
    {
        /// <summary>
        /// Converts a float point to an integer point by passing each coordinate through Round
        /// separately, so X and Y are rounded independently of each other.
        /// </summary>
        public static Point2D32s PointFrom32f(Point2D32f point)
        {
            return new Point2D32s
            {
                X = Round(point.X),
                Y = Round(point.Y),
            }; 
        }

        /// <summary>
        /// Takes doubles for convenience but stores floats, so each coordinate loses precision in
        /// the cast; for example, 0.1 is stored as the nearest float, not as the exact double.
        /// </summary>
        public static Point3D32f Point3D32f(double x, double y, double z)
        {
            return new Point3D32f
            {
                X = (float)x,
                Y = (float)y,
                Z = (float)z,
            };
        }

        /// <summary>
        /// Builds the double-precision 2D point through its constructor, so no narrowing takes
        /// place, unlike the float builders in this class.
        /// </summary>
        public static Point2D64f Point2D64f(double x, double y)
        {
            return new Point2D64f(x, y);
        }

        public static Point3D64f Point3D64f(double x, double y, double z)
        {
            return new Point3D64f(x, y, z);
        }

        /// <summary>
        /// Builds an integer size, the form that the image and matrix header creators below expect
        /// for their size argument.
        /// </summary>
        public static Size2D32s Size(int width, int height)
        {
            return new Size2D32s(width, height);
        }

        /// <summary>
        /// Narrows both the width and the height from double to float before building the size.
        /// </summary>
        public static Size2D32f Size2D32f(double width, double height)
        {
            return new Size2D32f((float)width, (float)height);
        }

        public static Slice Slice(int start, int end)
        {
            return new Slice(start, end);
        }

        /// <summary>
        /// The Scalar overloads set only the components they are given; the values of the unset
        /// components are whatever the Scalar constructor with fewer arguments leaves in them.
        /// </summary>
        public static Scalar Scalar(double val0)
        {
            return new Scalar(val0);
        }

        public static Scalar Scalar(double val0, double val1)
        {
            return new Scalar(val0, val1);
        }

        public static Scalar Scalar(double val0, double val1, double val2)
        {
            return new Scalar(val0, val1, val2);
        }

        public static Scalar Scalar(double val0, double val1, double val2, double val3)
        {
            return new Scalar(val0, val1, val2, val3);
        }

        /// <summary>
        /// Produces exactly the same value as the one-argument Scalar overload and exists as a
        /// second name for it.
        /// </summary>
        public static Scalar RealScalar(double val0)
        {
            return new Scalar(val0);
        }

        /// <summary>
        /// Copies one value into all four components; for example, ScalarAll(255) yields (255, 255,
        /// 255, 255).
        /// </summary>
        public static Scalar ScalarAll(double val0123)
        {
            return new Scalar(val0123, val0123, val0123, val0123);
        }

        /// <summary>
        /// Builds an empty attribute list with both pointers zero, so no attribute array is
        /// attached and no next list is linked.
        /// </summary>
        public static AttrList AttrList()
        {
            return new AttrList
            {
                attr = IntPtr.Zero,
                next = IntPtr.Zero,
            };
        }

        /// <summary>
        /// Attaches one attribute pointer and ends the chain by leaving the next pointer zero.
        /// </summary>
        public static AttrList AttrList(IntPtr attr)
        {
            return new AttrList
            {
                attr = attr,
                next = IntPtr.Zero,
            };
        }

        /// <summary>
        /// Links this list to a further list through next, forming a chain that native code can
        /// walk until it reaches a zero next pointer.
        /// </summary>
        public static AttrList AttrList(IntPtr attr, IntPtr next)
        {
            return new AttrList
            {
                attr = attr,
                next = next,
            };
        }

        /// <summary>
        /// Treats the graph as a set and fetches its element at index idx through cvGetSetElem,
        /// which returns the vertex address wrapped as an IntPtr.
        /// </summary>
        public static IntPtr GetGraphVtx(IntPtr graph, int idx)
        {
            return new IntPtr(cvGetSetElem((CvSet*)graph.ToPointer(), idx));
        }

        /// <summary>
        /// Reads the first int of the vertex and keeps its low 26 bits, because 67108863 is 2^26
        /// minus 1; for example, a first word of 0x04000005 yields 5. The graph argument takes no
        /// part in the result.
        /// </summary>
        public static int GraphVtxIdx(IntPtr graph, IntPtr vtx)
        {
            return *((int*)vtx.ToPointer()) & 67108863;
        }

        /// <summary>
        /// Uses the same low-26-bit mask as GraphVtxIdx, applied to the first int of the edge
        /// instead of a vertex.
        /// </summary>
        public static int GraphEdgeIdx(IntPtr graph, IntPtr edge)
        {
            return *((int*)edge.ToPointer()) & 67108863;
        }

        /// <summary>
        /// Reads the active_count field straight from the native graph struct without calling into
        /// native code, so the value reflects the struct at the moment of the call.
        /// </summary>
        public static int GraphGetVtxCount(IntPtr graph)
        {
            return ((CvGraph*)graph.ToPointer())->active_count;
        }

        /// <summary>
        /// Tests the visited flag bit in the first int of the vertex; the bool return is marshalled
        /// as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_GRAPH_VERTEX_VISITED(IntPtr vtx)
        {
            return ((*(int*)vtx.ToPointer()) & CV_GRAPH_ITEM_VISITED_FLAG) != 0;
        }

        /// <summary>
        /// Performs the same flag test as the vertex variant, applied to an edge pointer, and also
        /// marshals its bool as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_GRAPH_EDGE_VISITED(IntPtr edge)
        {
            return ((*(int*)edge.ToPointer()) & CV_GRAPH_ITEM_VISITED_FLAG) != 0;
        }

        /// <summary>
        /// Steps a line iterator one point in place, writing straight into its fields. The
        /// iterator must come from the native line iterator initializer.
        /// </summary>
        public static void NEXT_LINE_POINT(IntPtr line_iterator)
        {
            CvLineIterator* iterator = (CvLineIterator*)line_iterator.ToPointer();
            // The mask is all ones when the error term is negative and zero otherwise,
            // which picks between the two step variants without a branch.
            int mask = (iterator->err < 0) ? -1 : 0;

            // For example, with err = -3 the mask is -1, so err gains minus_delta plus plus_delta;
            // with err = 2 the mask is 0, so err gains only minus_delta.
            iterator->err += iterator->minus_delta + (iterator->plus_delta & mask);
            // The pointer advances with the same mask as the error term, so the two fields always
            // move as one choice; updating err first is harmless because the mask was already
            // computed.
            iterator->ptr += iterator->minus_step + (iterator->plus_step & mask);
        }

        /// <summary>
        /// Allocates size bytes of native memory; the caller must give the result back through
        /// Free_, or store it in a variable and pass that variable's address to Free.
        /// </summary>
        public static IntPtr Alloc(uint size)
        {
            return new IntPtr(cvAlloc(size));
        }

        /// <summary>
        /// Frees the block that ptr points to but does not clear any variable that holds ptr, so
        /// the caller must not use that value again afterwards.
        /// </summary>
        public static void Free_(IntPtr ptr)
        {
            cvFree_(ptr.ToPointer());
        }

        /// <summary>
        /// Here ptr is the address of a pointer variable, not the block itself: the block stored in
        /// that variable is freed, and the variable is then set to null so that a later Free on it
        /// passes null.
        /// </summary>
        public static void Free(IntPtr ptr)
        {
            cvFree_(*(void**)ptr.ToPointer());
            *(void**)ptr.ToPointer() = null;
        }

        /// <summary>
        /// Creates a header without pixel data; the PixelDepth enum is cast to its int value for
        /// the native call.
        /// </summary>
        public static IntPtr CreateImageHeader(Size2D32s size, PixelDepth depth, int channels)
        {
            return new IntPtr(cvCreateImageHeader(size, (int)depth, channels));
        }

        /// <summary>
        /// Initializes a header that the caller has already allocated, using top-left origin and
        /// the default row alignment when neither is given.
        /// </summary>
        public static IntPtr InitImageHeader(IntPtr image, Size2D32s size, PixelDepth depth, int channels)
        {
            return new IntPtr(cvInitImageHeader((_IplImage*)image, size, (int)depth, channels, IPL_ORIGIN_TL, CV_DEFAULT_IMAGE_ROW_ALIGN));
        }

        /// <summary>
        /// Same as the shorter overload but takes the origin from the caller; the row alignment
        /// still falls back to the default value.
        /// </summary>
        public static IntPtr InitImageHeader(IntPtr image, Size2D32s size, PixelDepth depth, int channels, ImageOrigin origin)
        {
            return new IntPtr(cvInitImageHeader((_IplImage*)image, size, (int)depth, channels, (int)origin, CV_DEFAULT_IMAGE_ROW_ALIGN));
        }

        public static IntPtr InitImageHeader(IntPtr image, Size2D32s size, PixelDepth depth, int channels, ImageOrigin origin, ImageAlign align)
        {
            return new IntPtr(cvInitImageHeader((_IplImage*)image, size, (int)depth, channels, (int)origin, (int)align));
        }

        /// <summary>
        /// Allocates both the header and the pixel data; release the result through ReleaseImage,
        /// not ReleaseImageHeader.
        /// </summary>
        public static IntPtr CreateImage(Size2D32s size, PixelDepth depth, int channels)
        {
            return new IntPtr(cvCreateImage(size, (int)depth, channels));
        }

        /// <summary>
        /// The argument is cast to a pointer-to-pointer, so it must hold the address of the
        /// variable that contains the image, not the image itself.
        /// </summary>
        public static void ReleaseImageHeader(IntPtr image)
        {
            cvReleaseImageHeader((_IplImage**)image);
        }

        /// <summary>
        /// Like ReleaseImageHeader, this expects the address of the image variable rather than the
        /// image pointer itself.
        /// </summary>
        public static void ReleaseImage(IntPtr image)
        {
            cvReleaseImage((_IplImage**)image);
        }

        /// <summary>
        /// Returns a new native image that the caller owns and must release separately from the
        /// source image.
        /// </summary>
        public static IntPtr CloneImage(IntPtr image)
        {
            return new IntPtr(cvCloneImage((_IplImage*)image));
        }

        /// <summary>
        /// Sets the channel of interest on the image, which native calls that honour it use to pick
        /// a single channel.
        /// </summary>
        public static void SetImageCOI(IntPtr image, int coi)
        {
            cvSetImageCOI((_IplImage*)image, coi); 
        }

        public static int GetImageCOI(IntPtr image)
        {
            return cvGetImageCOI((_IplImage*)image);
        }

        public static void ResetImageROI(IntPtr image)
        {
            cvResetImageROI((_IplImage*)image);
        }

        /// <summary>
        /// Creates a matrix header only; the MatFlag value is cast to int and passed to native code
        /// as the type code.
        /// </summary>
        public static IntPtr CreateMatHeader(int rows, int cols, MatFlag type)
        {
            return new IntPtr(cvCreateMatHeader(rows, cols, (int)type));
        }

        /// <summary>
        /// With no data given, it passes a null data pointer and CV_AUTO_STEP, leaving the native
        /// side to work out the row step.
        /// </summary>
        public static IntPtr InitMatHeader(IntPtr mat, int rows, int cols, MatFlag type)
        {
            return new IntPtr(cvInitMatHeader((CvMat*)mat, rows, cols, (int)type, null, CV_AUTO_STEP));
        }

        public static IntPtr InitMatHeader(IntPtr mat, int rows, int cols, MatFlag type, IntPtr data) 
        {
            return new IntPtr(cvInitMatHeader((CvMat*)mat, rows, cols, (int)type, data.ToPointer(), CV_AUTO_STEP));
        }

        /// <summary>
        /// An explicit step lets the header describe rows that are padded beyond their packed
        /// width.
        /// </summary>
        public static IntPtr InitMatHeader(IntPtr mat, int rows, int cols, MatFlag type, IntPtr data, int step)
        {
            return new IntPtr(cvInitMatHeader((CvMat*)mat, rows, cols, (int)type, data.ToPointer(), step));
        }

        public static IntPtr CreateMat(int rows, int cols, MatFlag type)
        {
            return new IntPtr(cvCreateMat(rows, cols, (int)type));
        }

        /// <summary>
        /// Expects the address of the matrix variable, as the image release calls do.
        /// </summary>
        public static void ReleaseMat(IntPtr mat)
        {
            cvReleaseMat((CvMat**)mat);
        }

        public static IntPtr CloneMat(IntPtr mat)
        {
            return new IntPtr(cvCloneMat((CvMat*)mat));
        }

        /// <summary>
        /// Uses a row delta of 1, so every row from start_row up to end_row is included; the submat
        /// header receives the view.
        /// </summary>
        public static IntPtr GetRows(IntPtr arr, IntPtr submat, int start_row, int end_row)
        {
            return new IntPtr(cvGetRows(arr.ToPointer(), (CvMat*)submat, start_row, end_row, 1));
        }

        public static IntPtr GetRows(IntPtr arr, IntPtr submat, int start_row, int end_row, int delta_row)
        {
            return new IntPtr(cvGetRows(arr.ToPointer(), (CvMat*)submat, start_row, end_row, delta_row));
        }

        public static IntPtr GetCols(IntPtr arr, IntPtr submat, int start_col, int end_col)
        {
            return new IntPtr(cvGetCols(arr.ToPointer(), (CvMat*)submat, start_col, end_col));
        }

        /// <summary>
        /// Passes diagonal 0, which selects the main diagonal.
        /// </summary>
        public static IntPtr GetDiag(IntPtr arr, IntPtr submat)
        {
            return new IntPtr(cvGetDiag(arr.ToPointer(), (CvMat*)submat, 0));
        }

        public static IntPtr GetDiag(IntPtr arr, IntPtr submat, int diag)
        {
            return new IntPtr(cvGetDiag(arr.ToPointer(), (CvMat*)submat, diag));
        }

        /// <summary>
        /// Passes 0 for extend_to_12, the same value the bool overload sends when it is given
        /// false.
        /// </summary>
        public static void ScalarToRawData(IntPtr scalar, IntPtr data, int type)
        {
            cvScalarToRawData((CvScalar*)scalar, data.ToPointer(), type, 0);
        }

        public static void ScalarToRawData(IntPtr scalar, IntPtr data, int type, [MarshalAs(UnmanagedType.U1)] bool extend_to_12)
        {
            cvScalarToRawData((CvScalar*)scalar, data.ToPointer(), type, extend_to_12 ? 1 : 0);
        }

        public static void RawDataToScalar(IntPtr data, int type, IntPtr scalar)
        {
            cvRawDataToScalar(data.ToPointer(), type, (CvScalar*)scalar);
        }

        /// <summary>
        /// sizes must point to at least dims ints, because it is passed to native code as a raw int
        /// array.
        /// </summary>
        public static IntPtr CreateMatNDHeader(int dims, IntPtr sizes, MatFlag type)
        {
            return new IntPtr(cvCreateMatNDHeader(dims, (int*)sizes, (int)type));
        }

        public static IntPtr CreateMatND(int dims, IntPtr sizes, MatFlag type)
        {
            return new IntPtr(cvCreateMatND(dims, (int*)sizes, (int)type));
        }

        /// <summary>
        /// Passes null data, so the header describes a shape but does not attach any element
        /// storage.
        /// </summary>
        public static IntPtr InitMatNDHeader(IntPtr mat, int dims, IntPtr sizes, MatFlag type)
        {
            return new IntPtr(cvInitMatNDHeader((CvMatND*)mat, dims, (int*)sizes, (int)type, null));
        }

        public static IntPtr InitMatNDHeader(IntPtr mat, int dims, IntPtr sizes, MatFlag type, IntPtr data)
        {
            return new IntPtr(cvInitMatNDHeader((CvMatND*)mat, dims, (int*)sizes, (int)type, data.ToPointer()));
        }

        public static IntPtr CloneMatND(IntPtr mat)
        {
            return new IntPtr(cvCloneMatND((CvMatND*)mat));
        }

        /// <summary>
        /// Like the dense forms, this reads dims ints from sizes and casts the MatFlag to int for
        /// the native call.
        /// </summary>
        public static IntPtr CreateSparseMat(int dims, IntPtr sizes, MatFlag type)
        {
            return new IntPtr(cvCreateSparseMat(dims, (int*)sizes, (int)type));
        }

        /// <summary>
        /// Takes the address of the sparse matrix variable, following the same pattern as the other
        /// release calls.
        /// </summary>
        public static void ReleaseSparseMat(IntPtr mat)
        {
            cvReleaseSparseMat((CvSparseMat**)mat);
        }

        public static IntPtr CloneSparseMat(IntPtr mat)
        {
            return new IntPtr(cvCloneSparseMat((CvSparseMat*)mat));
        }

        /// <summary>
        /// The iterator struct is supplied by the caller and filled in by native code; the return
        /// value is wrapped as an IntPtr.
        /// </summary>
        public static IntPtr InitSparseMatIterator(IntPtr mat, IntPtr mat_iterator)
        {
            return new IntPtr(cvInitSparseMatIterator((CvSparseMat*)mat, (CvSparseMatIterator*)mat_iterator));
        }

        /// <summary>
        /// arrs is treated as an array of count array pointers, and the final flags argument is
        /// always passed as 0.
        /// </summary>
        public static int InitNArrayIterator(int count, IntPtr arrs, IntPtr mask, IntPtr stubs, IntPtr array_iterator)
        {
            return cvInitNArrayIterator(count, (void**)arrs, mask.ToPointer(), (CvMatND*)stubs, (CvNArrayIterator*)array_iterator, 0);
        }

        /// <summary>
        /// Advances the iterator that InitNArrayIterator prepared; call it only after that
        /// initializer has run on the same struct.
        /// </summary>
        public static int NextNArraySlice(IntPtr array_iterator)
        {
            return cvNextNArraySlice((CvNArrayIterator*)array_iterator);
        }

        /// <summary>
        /// Casts the native int element type back to MatFlag, which is the reverse of the casts
        /// made on the create calls.
        /// </summary>
        public static MatFlag GetElemType(IntPtr arr)
        {
            return (MatFlag)cvGetElemType(arr.ToPointer());
        }

        /// <summary>
        /// Passes null sizes, so only the number of dimensions is returned.
        /// </summary>
        public static int GetDims(IntPtr arr)
        {
            return cvGetDims(arr.ToPointer(), null);
        }

        public static int GetDims(IntPtr arr, IntPtr sizes)
        {
            return cvGetDims(arr.ToPointer(), (int*)sizes);
        }

        public static int GetDimSize(IntPtr arr, int index)
        {
            return cvGetDimSize(arr.ToPointer(), index);
        }

        /// <summary>
        /// A null type pointer means the element type is not reported back to the caller.
        /// </summary>
        public static IntPtr Ptr1D(IntPtr arr, int idx0)
        {
            return new IntPtr(cvPtr1D(arr.ToPointer(), idx0, null));
        }

        public static IntPtr Ptr1D(IntPtr arr, int idx0, IntPtr type)
        {
            return new IntPtr(cvPtr1D(arr.ToPointer(), idx0, (int*)type));
        }

        public static IntPtr Ptr2D(IntPtr arr, int idx0, int idx1)
        {
            return new IntPtr(cvPtr2D(arr.ToPointer(), idx0, idx1, null));
        }

        public static IntPtr Ptr2D(IntPtr arr, int idx0, int idx1, IntPtr type)
        {
            return new IntPtr(cvPtr2D(arr.ToPointer(), idx0, idx1, (int*)type));
        }
        /// <summary>
        /// Same as Ptr2D, with a third index, and a null type pointer when no type is requested.
        /// </summary>
        public static IntPtr Ptr3D(IntPtr arr, int idx0, int idx1, int idx2)
        {
            return new IntPtr(cvPtr3D(arr.ToPointer(), idx0, idx1, idx2, null));
        }

        public static IntPtr Ptr3D(IntPtr arr, int idx0, int idx1, int idx2, IntPtr type)
        {
            return new IntPtr(cvPtr3D(arr.ToPointer(), idx0, idx1, idx2, (int*)type));
        }

        /// <summary>
        /// Passes 1 for create_node and a null precalculated hash value.
        /// </summary>
        public static IntPtr PtrND(IntPtr arr, IntPtr idx)
        {
            return new IntPtr(cvPtrND(arr.ToPointer(), (int*)idx, null, 1, null));
        }

        public static IntPtr PtrND(IntPtr arr, IntPtr idx, IntPtr type)
        {
            return new IntPtr(cvPtrND(arr.ToPointer(), (int*)idx, (int*)type, 1, null));
        }

        /// <summary>
        /// Lets the caller choose create_node, which is converted to 1 or 0 for native code, while
        /// the hash value stays null.
        /// </summary>
        public static IntPtr PtrND(IntPtr arr, IntPtr idx, IntPtr type, [MarshalAs(UnmanagedType.U1)] bool create_node)
        {
            return new IntPtr(cvPtrND(arr.ToPointer(), (int*)idx, (int*)type, create_node ? 1 : 0, null));
        }

        /// <summary>
        /// precalc_hashval is passed as a uint pointer, allowing a caller to supply a hash value it
        /// has already computed.
        /// </summary>
        public static IntPtr PtrND(IntPtr arr, IntPtr idx, IntPtr type, [MarshalAs(UnmanagedType.U1)] bool create_node, IntPtr precalc_hashval)
        {
            return new IntPtr(cvPtrND(arr.ToPointer(), (int*)idx, (int*)type, create_node ? 1 : 0, (uint*)precalc_hashval));
        }

        public static double GetReal1D(IntPtr arr, int idx0)
        {
            return cvGetReal1D(arr.ToPointer(), idx0);
        }

        public static double GetReal2D(IntPtr arr, int idx0, int idx1)
        {
            return cvGetReal2D(arr.ToPointer(), idx0, idx1);
        }

        public static double GetReal3D(IntPtr arr, int idx0, int idx1, int idx2)
        {
            return cvGetReal3D(arr.ToPointer(), idx0, idx1, idx2);
        }

        /// <summary>
        /// idx must point to one int for each dimension of arr.
        /// </summary>
        public static double GetRealND(IntPtr arr, IntPtr idx)
        {
            return cvGetRealND(arr.ToPointer(), (int*)idx);
        }

        public static void SetReal1D(IntPtr arr, int idx0, double value)
        {
            cvSetReal1D(arr.ToPointer(), idx0, value);
        }

        public static void SetReal2D(IntPtr arr, int idx0, int idx1, double value)
        {
            cvSetReal2D(arr.ToPointer(), idx0, idx1, value);
        }

        public static void SetReal3D(IntPtr arr, int idx0, int idx1, int idx2, double value)
        {
            cvSetReal3D(arr.ToPointer(), idx0, idx1, idx2, value);
        }

        public static void SetRealND(IntPtr arr, IntPtr idx, double value)
        {
            cvSetRealND(arr.ToPointer(), (int*)idx, value);
        }

        /// <summary>
        /// Clears the element at the index array idx, which is read the same way as in GetRealND.
        /// </summary>
        public static void ClearND(IntPtr arr, IntPtr idx)
        {
            cvClearND(arr.ToPointer(), (int*)idx);
        }

        /// <summary>
        /// Passes a null coi pointer and allowND as 0, so no channel of interest is returned and
        /// N-dimensional input is not permitted.
        /// </summary>
        public static IntPtr GetMat(IntPtr arr, IntPtr header)
        {
            return new IntPtr(cvGetMat(arr.ToPointer(), (CvMat*)header, null, 0));
        }

        public static IntPtr GetMat(IntPtr arr, IntPtr header, IntPtr coi)
        {
            return new IntPtr(cvGetMat(arr.ToPointer(), (CvMat*)header, (int*)coi, 0));
        }

        /// <summary>
        /// allowND is converted to 1 or 0 before the native call.
        /// </summary>
        public static IntPtr GetMat(IntPtr arr, IntPtr header, IntPtr coi, [MarshalAs(UnmanagedType.U1)] bool allowND)
        {
            return new IntPtr(cvGetMat(arr.ToPointer(), (CvMat*)header, (int*)coi, allowND ? 1 : 0));
        }

        public static IntPtr GetImage(IntPtr arr, IntPtr image_header)
        {
            return new IntPtr(cvGetImage(arr.ToPointer(), (_IplImage*)image_header));
        }

        /// <summary>
        /// sizeof_header tells native code how large a header the caller supplied, since header is
        /// passed as an untyped pointer.
        /// </summary>
        public static IntPtr ReshapeMatND(IntPtr arr, int sizeof_header, IntPtr header, int new_cn, int new_dims, IntPtr new_sizes)
        {
            return new IntPtr(cvReshapeMatND(arr.ToPointer(), sizeof_header, header.ToPointer(), new_cn, new_dims, (int*)new_sizes));
        }

        /// <summary>
        /// Passes 0 as the new row count, so only the channel count is changed.
        /// </summary>
        public static IntPtr Reshape(IntPtr arr, IntPtr header, int new_cn)
        {
            return new IntPtr(cvReshape(arr.ToPointer(), (CvMat*)header, new_cn, 0));
        }

        public static IntPtr Reshape(IntPtr arr, IntPtr header, int new_cn, int new_rows)
        {
            return new IntPtr(cvReshape(arr.ToPointer(), (CvMat*)header, new_cn, new_rows));
        }

        public static void Repeat(IntPtr src, IntPtr dst)
        {
            cvRepeat(src.ToPointer(), dst.ToPointer());
        }

        public static void CreateData(IntPtr arr)
        {
            cvCreateData(arr.ToPointer());
        }

        public static void ReleaseData(IntPtr arr)
        {
            cvReleaseData(arr.ToPointer());
        }

        /// <summary>
        /// Attaches caller-owned data with the given row step; the data must stay alive for as long
        /// as arr uses it.
        /// </summary>
        public static void SetData(IntPtr arr, IntPtr data, int step)
        {
            cvSetData(arr.ToPointer(), data.ToPointer(), step);
        }

        /// <summary>
        /// Requests only the data pointer, passing null for both step and roi size; data must be
        /// the address of a byte pointer variable.
        /// </summary>
        public static void GetRawData(IntPtr arr, IntPtr data)
        {
            cvGetRawData(arr.ToPointer(), (byte**)data, null, null);
        }

        public static void GetRawData(IntPtr arr, IntPtr data, IntPtr step)
        {
            cvGetRawData(arr.ToPointer(), (byte**)data, (int*)step, null);
        }

        public static void GetRawData(IntPtr arr, IntPtr data, IntPtr step, IntPtr roi_size)
        {
            cvGetRawData(arr.ToPointer(), (byte**)data, (int*)step, (CvSize*)roi_size);
        }

        /// <summary>
        /// Passes a null mask, so every element of src is copied to dst.
        /// </summary>
        public static void Copy(IntPtr src, IntPtr dst)
        {
            cvCopy(src.ToPointer(), dst.ToPointer(), null);
        }

        public static void Copy(IntPtr src, IntPtr dst, IntPtr mask)
        {
            cvCopy(src.ToPointer(), dst.ToPointer(), mask.ToPointer());
        }

        public static void SetZero(IntPtr arr)
        {
            cvSetZero(arr.ToPointer());
        }

        /// <summary>
        /// Calls the same native function as SetZero and serves as a second name for it.
        /// </summary>
        public static void Zero(IntPtr arr)
        {
            cvSetZero(arr.ToPointer());
        }

        /// <summary>
        /// Each destination is converted with ToPointer, so an IntPtr.Zero passes a null pointer
        /// for that channel.
        /// </summary>
        public static void Split(IntPtr src, IntPtr dst0, IntPtr dst1, IntPtr dst2, IntPtr dst3)
        {
            cvSplit(src.ToPointer(), dst0.ToPointer(), dst1.ToPointer(), dst2.ToPointer(), dst3.ToPointer());
        }

        public static void Merge(IntPtr src0, IntPtr src1, IntPtr src2, IntPtr src3, IntPtr dst)
        {
            cvMerge(src0.ToPointer(), src1.ToPointer(), src2.ToPointer(), src3.ToPointer(), dst.ToPointer());
        }

        /// <summary>
        /// src and dst are cast to arrays of array pointers, and from_to holds pair_count pairs of
        /// channel indices read by native code.
        /// </summary>
        public static void MixChannels(IntPtr src, int src_count, IntPtr dst, int dst_count, IntPtr from_to, int pair_count)
        {
            cvMixChannels((void**)src, src_count, (void**)dst, dst_count, (int*)from_to, pair_count);
        }

        /// <summary>
        /// Uses scale 1 and shift 0, so values are converted to the type of dst without being
        /// scaled; ConvertScale, CvtScale, Scale and Convert all reach this same native call.
        /// </summary>
        public static void ConvertScale(IntPtr src, IntPtr dst)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        public static void ConvertScale(IntPtr src, IntPtr dst, double scale)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, 0);
        }

        /// <summary>
        /// Computes dst as src times scale plus shift; for example, scale 2 and shift 3 turn 5 into
        /// 13.
        /// </summary>
        public static void ConvertScale(IntPtr src, IntPtr dst, double scale, double shift)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, shift);
        }

        public static void CvtScale(IntPtr src, IntPtr dst)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        public static void CvtScale(IntPtr src, IntPtr dst, double scale)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, 0);
        }

        public static void CvtScale(IntPtr src, IntPtr dst, double scale, double shift)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, shift);
        }

        public static void Scale(IntPtr src, IntPtr dst)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        public static void Scale(IntPtr src, IntPtr dst, double scale)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, 0);
        }

        public static void Scale(IntPtr src, IntPtr dst, double scale, double shift)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), scale, shift);
        }

        public static void Convert(IntPtr src, IntPtr dst)
        {
            cvConvertScale(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        /// <summary>
        /// Uses scale 1 and shift 0 with the absolute-value form; the CvtScaleAbs overloads call
        /// the same native function with the same defaults.
        /// </summary>
        public static void ConvertScaleAbs(IntPtr src, IntPtr dst)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        public static void ConvertScaleAbs(IntPtr src, IntPtr dst, double scale)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), scale, 0);
        }

        public static void ConvertScaleAbs(IntPtr src, IntPtr dst, double scale, double shift)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), scale, shift);
        }

        public static void CvtScaleAbs(IntPtr src, IntPtr dst)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), 1, 0);
        }

        public static void CvtScaleAbs(IntPtr src, IntPtr dst, double scale)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), scale, 0);
        }

        public static void CvtScaleAbs(IntPtr src, IntPtr dst, double scale, double shift)
        {
            cvConvertScaleAbs(src.ToPointer(), dst.ToPointer(), scale, shift);
        }

        /// <summary>
        /// Passes a null mask, so the sum is written to every element of dst.
        /// </summary>
        public static void Add(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            cvAdd(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), null);
        }

        public static void Add(IntPtr src1, IntPtr src2, IntPtr dst, IntPtr mask)
        {
            cvAdd(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), mask.ToPointer());
        }

        /// <summary>
        /// Without a mask, every element of dst receives the difference src1 minus src2.
        /// </summary>
        public static void Sub(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            cvSub(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), null);
        }

        public static void Sub(IntPtr src1, IntPtr src2, IntPtr dst, IntPtr mask)
        {
            cvSub(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), mask.ToPointer());
        }

        /// <summary>
        /// Passes a scale of 1, so the product is neither scaled nor shrunk.
        /// </summary>
        public static void Mul(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            cvMul(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), 1);
        }

        public static void Mul(IntPtr src1, IntPtr src2, IntPtr dst, double scale)
        {
            cvMul(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), scale);
        }

        /// <summary>
        /// Divides with a scale of 1, so each quotient is written to dst unscaled.
        /// </summary>
        public static void Div(IntPtr src1, IntPtr src2, IntPtr dst)
        {
            cvDiv(src1.ToPointer(), src2.ToPointer(), dst.ToPointer(), 1);
        }
    }
}
