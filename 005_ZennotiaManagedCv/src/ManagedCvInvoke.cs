using System;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv
{
    public static unsafe partial class ManagedCvInvoke
    {
        // Accessor methods for CvFileNode

        /// <summary>
        /// Checks the element type of the file node (CV_NODE_INT).
        /// </summary>
        public static bool NODE_IS_INT(FileNodeFlag flags)
        {
            // Flag bits such as Flow, Named or User are masked off first. A named integer node
            // therefore still compares equal to Integer.
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Integer;
        }

        /// <summary>
        /// Checks the element type of the file node (CV_NODE_REAL).
        /// </summary>
        public static bool NODE_IS_REAL(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Real;
        }

        /// <summary>
        /// Checks the element type of the file node (CV_NODE_STRING).
        /// </summary>
        public static bool NODE_IS_STRING(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.String;
        }

        /// <summary>
        /// Checks the element type of the file node (CV_NODE_SEQ).
        /// </summary>
        public static bool NODE_IS_SEQ(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Seq;
        }

        /// <summary>
        /// Checks the element type of the file node (CV_NODE_MAP).
        /// </summary>
        public static bool NODE_IS_MAP(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Map;
        }

        /// <summary>
        /// Checks the element type of the file node (Returns true if CV_NODE_TYPE(node->tag) is CV_NODE_SEQ or CV_NODE_MAP).
        /// </summary>
        public static bool NODE_IS_COLLECTION(FileNodeFlag flags)
        {
            // Any masked type at or above Seq counts, so this works only while Seq and Map are the
            // highest values inside TypeMask. A new type placed above Seq would also be reported
            // as a collection.
            return (flags & FileNodeFlag.TypeMask) >= FileNodeFlag.Seq;
        }

        /// <summary>
        /// Checks if the sequence or mapping is a flow.
        /// </summary>
        public static bool NODE_IS_FLOW(FileNodeFlag flags)
        {
            // Flow is a separate bit outside TypeMask, so this test ignores the node's element
            // type.
            return (flags & FileNodeFlag.Flow) != 0;
        }

        /// <summary>
        /// Checks if the sequence or mapping is empty.(CV_NODE_IS_EMPTY)
        /// </summary>
        public static bool NODE_IS_EMPTY(FileNodeFlag flags)
        {
            // Empty is tested as its own bit, not through TypeMask, so it can be set together with
            // any type.
            return (flags & FileNodeFlag.Empty) != 0;
        }

        /// <summary>
        /// Checks if the sequence or mapping is a user-type object.
        /// </summary>
        public static bool NODE_IS_USER(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.User) != 0;
        }

        /// <summary>
        /// Checks if the file node has a name field.
        /// </summary>
        public static bool NODE_HAS_NAME(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.Named) != 0;
        }

        /// <summary>
        /// Determines sequence and maps that are kept in a tree-like structure as simple sequences and maps
        /// </summary>
        public static bool NODE_SEQ_IS_SIMPLE(ManagedSeq seq)
        {
			CvSeq* seqPtr = seq.ToCvSeqPointer();
            // The flags are read straight from the native sequence header that the wrapper
            // exposes.
            return (seqPtr->flags & 256) != 0;
        }

        /// <summary>
        /// Allocate an aligned memory block of the given size.
        /// </summary>
        public static nint Alloc(uint size)
        {
            return new IntPtr(NativeMethods.cvAlloc(size));
        }

        /// <summary>
        /// Deallocates the memory block previously allocated with cvAlloc.
        /// </summary>
        /// <param name="ptr">Pointer to the deallocated memory block</param>
        /// <remarks>
        /// The function does nothing if the input pointer is NULL.
        /// </remarks> 
        public static void Free_(IntPtr ptr)
        {
            // ptr here is the block itself, unlike Free, which takes the address of a variable
            // that holds it.
            NativeMethods.cvFree_(ptr.ToPointer());
        }

        /// <summary>
        /// Deallocates the memory block previously allocated with cvAlloc.
        /// </summary>
        /// <param name="ptr">Double pointer to the deallocated memory block</param>
        /// <remarks>
        /// The function does nothing if the input pointer is NULL. 
        /// </remarks> 
        public static void Free(IntPtr ptr)
        {
            // ptr is the address of a slot that holds the block pointer, not the block itself. The
            // stored pointer is read through it and freed, and the slot is then written.
            NativeMethods.cvFree_(*(void**)ptr.ToPointer());
            *(void**)ptr.ToPointer() = null;
        }

        #region Image

        /// <summary>
        /// Creates header for the image
        /// </summary>
        public static ManagedImage CreateImageHeader(Size2D32s size, PixelDepth depth, int channels)
        {
            // Only the header is allocated here, with no pixel data. The true flag marks the
            // result as created by this call, whereas the Init* and Get* wrappers that reuse a
            // caller's header pass false.
            return new ManagedImage(NativeMethods.cvCreateImageHeader(NativeMethods.cvSize(size.Width, size.Height), (int)depth, channels), true);
        }

        /// <summary>
        /// Initializes header for the image
        /// </summary>
        public static ManagedImage InitImageHeader(ManagedImage image, Size2D32s size, PixelDepth depth, int channels)
        {
            CvSize cvSize = NativeMethods.cvSize(size.Width, size.Height);
            // Origin 0 and alignment 4 are passed as defaults, so this equals the longer overloads
            // called with those values.
            return new ManagedImage(NativeMethods.cvInitImageHeader(image.ToIplImagePointer(), cvSize, (int)depth, channels, (int)ImageOrigin.TopLeft, (int)ImageAlign.Align4Bytes), false);
        }

        /// <summary>
        /// Initializes header for the image
        /// </summary>
        public static ManagedImage InitImageHeader(ManagedImage image, Size2D32s size, PixelDepth depth, int channels, ImageOrigin origin)
        {
            CvSize cvSize = NativeMethods.cvSize(size.Width, size.Height);
            return new ManagedImage(NativeMethods.cvInitImageHeader(image.ToIplImagePointer(), cvSize, (int)depth, channels, (int)origin, (int)ImageAlign.Align4Bytes), false);
        }

        /// <summary>
        /// Initializes header for the image
        /// </summary>
        public static ManagedImage InitImageHeader(ManagedImage image, Size2D32s size, PixelDepth depth, int channels, ImageOrigin origin, ImageAlign align)
        {
            CvSize cvSize = NativeMethods.cvSize(size.Width, size.Height);
            return new ManagedImage(NativeMethods.cvInitImageHeader(image.ToIplImagePointer(), cvSize, (int)depth, channels, (int)origin, (int)align), false);
        }

        /// <summary>
        /// Creates header and allocates data.
        /// </summary>
        public static ManagedImage CreateImage(Size2D32s size, PixelDepth depth, int channels)
        {
            // Header and pixel buffer are created together. Each row is padded to the default
            // alignment, so a 3-pixel 8-bit single-channel row takes 4 bytes, not 3.
            return new ManagedImage(NativeMethods.cvCreateImage(NativeMethods.cvSize(size.Width, size.Height), (int)depth, channels), true);
        }

        /// <summary>
        /// Makes a full copy of an image, including the header, data, and ROI.
        /// </summary>
        public static ManagedImage CloneImage(ManagedImage image)
        {
            // The copy carries its own data, so later changes to the source image do not affect
            // it.
            return new ManagedImage(NativeMethods.cvCloneImage(image.ToIplImagePointer()), true);
        }

        /// <summary>
        /// Resets the image ROI, which includes the complete image.
        /// </summary>
        public static  void ResetImageROI(ManagedImage image)
        {
            NativeMethods.cvResetImageROI(image.ToIplImagePointer());
        }

        /// <summary>
        /// Selects a coordinate of interest (COI) in an image.
        /// </summary>
        public static void SetImageCOI (ManagedImage image, int coi)
        {
            // Channel indices start at 1 and 0 selects all channels. For a 3-channel image the
            // valid values are 0 to 3.
            NativeMethods.cvSetImageCOI(image.ToIplImagePointer(), coi);
        }

        /// <summary>
        /// Returns the index of the coordinate of interest.
        /// </summary>
        public static int GetImageCOI (ManagedImage image)
        {
            return NativeMethods.cvGetImageCOI(image.ToIplImagePointer());
        }

        #endregion

        #region Mat

        /// <summary>
        /// Creates matrix header
        /// </summary>
        public static ManagedMat CreateMatHeader(int rows, int cols, MatFlag type)
        {
            return new ManagedMat(NativeMethods.cvCreateMatHeader(rows, cols, (int)type), true);
        }

        /// <summary>
        /// Initializes matrix header
        /// </summary>
        public static ManagedMat InitMatHeader(ManagedMat mat, int rows, int cols, MatFlag type)
        {
            // A null data pointer leaves the header without data. CV_AUTO_STEP has the step
            // computed from cols and type: 3 columns of 32-bit
            // float single channel give 12 bytes.
            return new ManagedMat(NativeMethods.cvInitMatHeader(mat.ToCvMatPointer(), rows, cols, (int)type, null, CV_AUTO_STEP), false);
        }

        /// <summary>
        /// Initializes matrix header
        /// </summary>
        public static ManagedMat InitMatHeader(ManagedMat mat, int rows, int cols, MatFlag type, ManagedArr data)
        {
            return new ManagedMat(NativeMethods.cvInitMatHeader(mat.ToCvMatPointer(), rows, cols, (int)type, data.ToRawDataPointer(), CV_AUTO_STEP), false);
        }

        /// <summary>
        /// Initializes matrix header
        /// </summary>
        public static ManagedMat InitMatHeader(ManagedMat mat, int rows, int cols, MatFlag type, ManagedArr data, int step)
        {
            // An explicit step lets rows be padded. With 3 float columns and step 16, each row
            // skips 4 trailing bytes.
            return new ManagedMat(NativeMethods.cvInitMatHeader(mat.ToCvMatPointer(), rows, cols, (int)type, data.ToRawDataPointer(), step), false);
        }

        /// <summary>
        /// Creates matrix header and allocates data
        /// </summary>
        public static ManagedMat CreateMat(int rows, int cols, MatFlag type)
        {
            return new ManagedMat(NativeMethods.cvCreateMat(rows, cols, (int)type), true);
        }

        /// <summary>
        /// Makes a full copy of a matrix
        /// </summary>
        public static ManagedMat CloneMat(ManagedMat mat)
        {
            return new ManagedMat(NativeMethods.cvCloneMat(mat.ToCvMatPointer()), true);
        }

        /// <summary>
        /// Initializes matrix header for a submatrix with a specified row span.
        /// </summary>
        public static ManagedMat GetRows(ManagedArr arr, ManagedMat submat, int start_row, int end_row)
        {
            // Delta 1 takes every row in the half-open span. With start 0, end 6 and delta 2, the
            // rows taken are 0, 2 and 4.
            return new ManagedMat(NativeMethods.cvGetRows(arr.ToCvArrPointer(), submat.ToCvMatPointer(), start_row, end_row, 1), false);
        }

        /// <summary>
        /// Initializes matrix header for a submatrix with a specified row span.
        /// </summary>
        public static ManagedMat GetRows(ManagedArr arr, ManagedMat submat, int start_row, int end_row, int delta_row)
        {
            return new ManagedMat(NativeMethods.cvGetRows(arr.ToCvArrPointer(), submat.ToCvMatPointer(), start_row, end_row, delta_row), false);
        }

        /// <summary>
        /// Initializes matrix header for a submatrix with a specified column span.
        /// </summary>
        public static ManagedMat GetCols(ManagedArr arr, ManagedMat submat, int start_col, int end_col)
        {
            // The span is half-open: start 1 and end 3 selects columns 1 and 2.
            return new ManagedMat(NativeMethods.cvGetCols(arr.ToCvArrPointer(), submat.ToCvMatPointer(), start_col, end_col), false);
        }

        /// <summary>
        /// Initializes diagonal of a matrix.
        /// </summary>
        public static ManagedMat GetDiag(ManagedArr arr, ManagedMat submat)
        {
            // 0 is the main diagonal. Positive values select diagonals above it and negative
            // values select those below.
            return new ManagedMat(NativeMethods.cvGetDiag(arr.ToCvArrPointer(), submat.ToCvMatPointer(), 0), false);
        }

        /// <summary>
        /// Initializes diagonal of a matrix.
        /// </summary>
        public static ManagedMat GetDiag(ManagedArr arr, ManagedMat submat, int diag)
        {
            return new ManagedMat(NativeMethods.cvGetDiag(arr.ToCvArrPointer(), submat.ToCvMatPointer(), diag), false);
        }

        /// <summary>
        ///  Converts scalar to raw data of the specified array type.
        /// </summary>
        public static void ScalarToRawData(IntPtr scalar, ManagedArr data, int type)
        {
            NativeMethods.cvScalarToRawData((CvScalar*)scalar.ToPointer(), data.ToRawDataPointer(), type, 0);
        }

        /// <summary>
        ///  Converts scalar to raw data of the specified array type.
        /// </summary>
        public static void ScalarToRawData(IntPtr scalar, ManagedArr data, int type, bool extend_to_12)
        {
            // The bool is mapped to the 1 or 0 that the native call expects.
            NativeMethods.cvScalarToRawData((CvScalar*)scalar.ToPointer(), data.ToRawDataPointer(), type, extend_to_12 ? 1 : 0);
        }

        /// <summary>
        ///  Converts array elements to scalar
        /// </summary>
        public static void RawDataToScalar(ManagedArr data, int type, IntPtr scalar)
        {
            // The array's first element is read as one element of the given type.
            NativeMethods.cvRawDataToScalar(data.ToRawDataPointer(), type, (CvScalar*)scalar.ToPointer());
        }

        /// <summary>
        /// Creates a full copy of a multi-dimensional array including data
        /// </summary>
        public static ManagedMatND CloneMatND(ManagedMatND mat)
        {
            return new ManagedMatND(NativeMethods.cvCloneMatND(mat.ToCvMatNDPointer()), true);
        }

        /// <summary>
        /// Creates a full copy of a sparse array
        /// </summary>
        public static ManagedSparseMat CloneSparseMat(ManagedSparseMat mat)
        {
            return new ManagedSparseMat(NativeMethods.cvCloneSparseMat(mat.ToCvSparseMatPointer()), true);
        }

        /// <summary>
        /// Initializes sparse array elements iterator
        /// </summary>
        public static ManagedSparseNode InitSparseMatIterator(ManagedSparseMat mat, ManagedSparseMatIterator mat_iterator)
        {
            return new ManagedSparseNode(NativeMethods.cvInitSparseMatIterator(mat.ToCvSparseMatPointer(), mat_iterator.ToCvSparseMatIteratorPointer()));
        }

        /// <summary>
        /// Moves iterator over N-dimensional arrays to the next slice
        /// </summary>
        public static int NextNArraySlice(ManagedNArrayIterator array_iterator)
        {
            // The iterator moves in place. The return value is 0 once no slices remain.
            return NativeMethods.cvNextNArraySlice(array_iterator.ToCvNArrayIteratorPointer());
        }

        /// <summary>
        /// Returns type of array elements
        /// </summary>
        public static MatFlag GetElemType(ManagedArr arr)
        {
            return (MatFlag)NativeMethods.cvGetElemType(arr.ToCvArrPointer());
        }

        /// <summary>
        /// Returns number of array dimensions
        /// </summary>
        public static int GetDims(ManagedArr arr)
        {
            // 0 means the per-dimension sizes are not returned, only the count.
            return NativeMethods.cvGetDims(arr.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Returns array size along the specified dimension
        /// </summary>
        public static int GetDimSize(ManagedArr arr, int index)
        {
            return NativeMethods.cvGetDimSize(arr.ToCvArrPointer(), index);
        }

        /// <summary>
        /// Return pointer to a particular array element.
        /// </summary>
        public static nint Ptr1D(ManagedArr arr, int idx0)
        {
            // The trailing 0 means the element type is not requested back.
            return new IntPtr(NativeMethods.cvPtr1D(arr.ToCvArrPointer(), idx0, null));
        }

        /// <summary>
        /// Return pointer to a particular array element.
        /// </summary>
        public static nint Ptr2D(ManagedArr arr, int idx0, int idx1)
        {
            return new IntPtr(NativeMethods.cvPtr2D(arr.ToCvArrPointer(), idx0, idx1, null));
        }

        /// <summary>
        /// Return pointer to a particular array element.
        /// </summary>
        public static nint Ptr3D(ManagedArr arr, int idx0, int idx1, int idx2)
        {
            return new IntPtr(NativeMethods.cvPtr3D(arr.ToCvArrPointer(), idx0, idx1, idx2, null));
        }

        /// <summary>
        /// Return specific array element.
        /// </summary>
        public static double GetReal1D(ManagedArr arr, int idx0)
        {
            return NativeMethods.cvGetReal1D(arr.ToCvArrPointer(), idx0);
        }

        /// <summary>
        /// Return specific array element.
        /// </summary>
        public static double GetReal2D(ManagedArr arr, int idx0, int idx1)
        {
            return NativeMethods.cvGetReal2D(arr.ToCvArrPointer(), idx0, idx1);
        }

        /// <summary>
        /// Return specific array element.
        /// </summary>
        public static double GetReal3D(ManagedArr arr, int idx0, int idx1, int idx2)
        {
            return NativeMethods.cvGetReal3D(arr.ToCvArrPointer(), idx0, idx1, idx2);
        }

        /// <summary>
        /// Changes the particular array element.
        /// </summary>
        public static void SetReal1D(ManagedArr arr, int idx0, double value)
        {
            NativeMethods.cvSetReal1D(arr.ToCvArrPointer(), idx0, value);
        }

        /// <summary>
        /// Changes the particular array element.
        /// </summary>
        public static void SetReal2D(ManagedArr arr, int idx0, int idx1, double value)
        {
            NativeMethods.cvSetReal2D(arr.ToCvArrPointer(), idx0, idx1, value);
        }

        /// <summary>
        /// Changes the particular array element.
        /// </summary>
        public static void SetReal3D(ManagedArr arr, int idx0, int idx1, int idx2, double value)
        {
            NativeMethods.cvSetReal3D(arr.ToCvArrPointer(), idx0, idx1, idx2, value);
        }

        /// <summary>
        /// Returns matrix header for arbitrary array.
        /// </summary>
        public static unsafe ManagedMat GetMat(ManagedArr arr, ManagedMat header)
        {
            // Both trailing arguments are 0, so no channel of interest is returned and the
            // N-dimensional conversion option is off.
            return new ManagedMat(NativeMethods.cvGetMat(arr.ToCvArrPointer(), header.ToCvMatPointer(), null, 0), false);
        }

        /// <summary>
        /// Returns image header for arbitrary array.
        /// </summary>
        public static  ManagedImage GetImage(ManagedArr arr, ManagedImage image_header)
        {
            return new ManagedImage(NativeMethods.cvGetImage(arr.ToCvArrPointer(), image_header.ToIplImagePointer()), false);
        }

        /// <summary>
        /// Changes shape of matrix/image without copying data.
        /// </summary>
        public static unsafe ManagedMat Reshape(ManagedArr arr, ManagedMat header, int new_cn)
        {
            // New rows 0 keeps the row count. A 4x3 three-channel matrix reshaped to 1 channel
            // becomes 4x9 over the same data.
            return new ManagedMat(NativeMethods.cvReshape(arr.ToCvArrPointer(), header.ToCvMatPointer(), new_cn, 0), false);
        }
        /// <summary>
        /// Changes shape of matrix/image without copying data.
        /// </summary>
        public static ManagedMat Reshape(ManagedArr arr, ManagedMat header, int new_cn, int new_rows)
        {
            // The total element count must stay the same. A 4x3 single-channel matrix can become 2
            // rows of 6 or 6 rows of 2.
            return new ManagedMat(NativeMethods.cvReshape(arr.ToCvArrPointer(), header.ToCvMatPointer(), new_cn, new_rows), false);
        } 

        /// <summary>
        /// Fill destination array with tiled source array.
        /// </summary>
        public static unsafe void Repeat(ManagedArr src, ManagedArr dst)
        {
            // The source is tiled across the destination: a 2x2 source repeated into 4x6 fills it
            // with 2 by 3 copies.
            NativeMethods.cvRepeat(src.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Allocates array data
        /// </summary>
        public static void CreateData(ManagedArr arr)
        {
            NativeMethods.cvCreateData(arr.ToCvArrPointer());
        }

        /// <summary>
        /// Releases array data
        /// </summary>
        public static void ReleaseData(ref ManagedArr arr)
        {
            NativeMethods.cvReleaseData(arr.ToCvArrPointer());
        }

        /// <summary>
        /// Assigns user data to the array header.
        /// </summary>
        public static unsafe void SetData(ManagedArr arr, ManagedArr data, int step)
        {
            NativeMethods.cvSetData(arr.ToCvArrPointer(), data.ToRawDataPointer(), step);
        }

        /// <summary>
        /// Copies one array to another.
        /// </summary>
        public static unsafe void Copy(ManagedArr src, ManagedArr dst)
        {
            // A null mask copies every element.
            NativeMethods.cvCopy(src.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Copies selected elements from one array to another.
        /// </summary>
        public static unsafe void Copy(ManagedArr src, ManagedArr dst, ManagedArr mask)
        {
            // Only elements where the mask is nonzero are copied. The other destination elements
            // keep their values.
            NativeMethods.cvCopy(src.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Clears the array.
        /// </summary>
        public static unsafe void SetZero(ManagedArr arr)
        {
            NativeMethods.cvSetZero(arr.ToCvArrPointer());
        }

        /// <summary>
        /// Clears the array.
        /// </summary>
        public static unsafe void Zero(ManagedArr arr)
        {
            // Same call as SetZero, kept as a second name.
            NativeMethods.cvSetZero(arr.ToCvArrPointer());
        }

        /// <summary>
        /// Divides multi-channel array into several single-channel arrays or extracts a single channel from the array.
        /// </summary>
        public static unsafe void Split(ManagedArr src, ManagedArr dst0, ManagedArr dst1, ManagedArr dst2, ManagedArr dst3)
        {
            NativeMethods.cvSplit(src.ToCvArrPointer(), dst0.ToCvArrPointer(), dst1.ToCvArrPointer(), dst2.ToCvArrPointer(), dst3.ToCvArrPointer());
        }

        /// <summary>
        /// Composes multi-channel array from several single-channel arrays or inserts a single channel into the array.
        /// </summary>
        public static unsafe void Merge(ManagedArr src0, ManagedArr src1, ManagedArr src2, ManagedArr src3, ManagedArr dst)
        {
            NativeMethods.cvMerge(src0.ToCvArrPointer(), src1.ToCvArrPointer(), src2.ToCvArrPointer(), src3.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScale(ManagedArr src, ManagedArr dst)
        {
            // Each element becomes src*scale+shift, so scale 1 and shift 0 converts types only.
            // With scale 0.5 and shift 10, a value of 100 becomes 60.
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScale(ManagedArr src, ManagedArr dst, double scale)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, 0);
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScale(ManagedArr src, ManagedArr dst, double scale, double shift)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, shift);
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScale(ManagedArr src, ManagedArr dst)
        {
            // Same call as ConvertScale under another name.
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScale(ManagedArr src, ManagedArr dst, double scale)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, 0);
        }

        /// <summary>
        /// Converts one array to another with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScale(ManagedArr src, ManagedArr dst, double scale, double shift)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, shift);
        }

        /// <summary>
        /// Multiplies each element of the input array by a specified constant.
        /// </summary>
        public static unsafe void Scale(ManagedArr src, ManagedArr dst)
        {
            // Same call as ConvertScale, so a shift is also applied despite the name.
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        /// Multiplies each element of the input array by a specified constant.
        /// </summary>
        public static unsafe void Scale(ManagedArr src, ManagedArr dst, double scale)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, 0);
        }

        /// <summary>
        /// Multiplies each element of the input array by a specified constant.
        /// </summary>
        public static unsafe void Scale(ManagedArr src, ManagedArr dst, double scale, double shift)
        {
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, shift);
        }

        /// <summary>
        /// Converts one array to another.
        /// </summary>
        public static unsafe void Convert(ManagedArr src, ManagedArr dst)
        {
            // Same call as ConvertScale with scale 1 and shift 0, so only the element type
            // changes.
            NativeMethods.cvConvertScale(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        /// Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScaleAbs(ManagedArr src, ManagedArr dst)
        {
            // The absolute value is taken after scaling and shifting, then stored as 8-bit with
            // saturation. With scale 1, -100 becomes 100 and 300 becomes 255.
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        ///  Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScaleAbs(ManagedArr src, ManagedArr dst, double scale)
        {
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, 0.0);
        }

        /// <summary>
        ///  Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void ConvertScaleAbs(ManagedArr src, ManagedArr dst, double scale, double shift)
        {
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, shift);
        }
        /// <summary>
        /// Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScaleAbs(ManagedArr src, ManagedArr dst)
        {
            // Same call as ConvertScaleAbs under another name.
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0, 0.0);
        }

        /// <summary>
        ///  Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScaleAbs(ManagedArr src, ManagedArr dst, double scale)
        {
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, 0.0);
        }

        /// <summary>
        ///  Converts input array elements to another 8-bit unsigned integer format with optional linear transformation.
        /// </summary>
        public static unsafe void CvtScaleAbs(ManagedArr src, ManagedArr dst, double scale, double shift)
        {
            NativeMethods.cvConvertScaleAbs(src.ToCvArrPointer(), dst.ToCvArrPointer(), scale, shift);
        }

        /// <summary>
        /// Calculates per-element sum of two arrays or an array and a scalar.
        /// </summary>
        public static unsafe void Add(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // A null mask adds at every element.
            NativeMethods.cvAdd(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Calculates per-element sum of two arrays or an array and a scalar.
        /// </summary>
        public static unsafe void Add(ManagedArr src1, ManagedArr src2, ManagedArr dst, ManagedArr mask)
        {
            // Only elements where the mask is nonzero are written.
            NativeMethods.cvAdd(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates per-element difference of two arrays.
        /// </summary>
        public static unsafe void Sub(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // A null mask subtracts at every element, giving dst = src1 - src2.
            NativeMethods.cvSub(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Calculates per-element difference of two arrays.
        /// </summary>
        public static unsafe void Sub(ManagedArr src1, ManagedArr src2, ManagedArr dst, ManagedArr mask)
        {
            NativeMethods.cvSub(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates the per-element product of two arrays.
        /// </summary>
        public static unsafe void Mul(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // The result is scale*src1*src2. With elements 3 and 4 and scale 0.5, the result is 6.
            NativeMethods.cvMul(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0);
        }

        /// <summary>
        /// Calculates the per-element product of two arrays.
        /// </summary>
        public static unsafe void Mul(ManagedArr src1, ManagedArr src2, ManagedArr dst, double scale)
        {
            NativeMethods.cvMul(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), scale);
        }

        /// <summary>
        /// Calculates the per-element quotient of two arrays.
        /// </summary>
        public static unsafe void Div(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // The result is scale*src1/src2. With 8 and 2 and scale 1 it is 4, and where the
            // divisor is 0 the result is 0.
            NativeMethods.cvDiv(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), 1.0);
        }

        /// <summary>
        /// Calculates the per-element quotient of two arrays.
        /// </summary>
        public static unsafe void Div(ManagedArr src1, ManagedArr src2, ManagedArr dst, double scale)
        {
            NativeMethods.cvDiv(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), scale);
        }


        /// <summary>
        /// Calculates the sum of a scaled array and another array.
        /// </summary>
        public static unsafe void AXPY(ManagedArr src1, double real_scalar, ManagedArr src2, ManagedArr dst)
        {
            // The real value goes into the first component of the scalar, so each element becomes
            // src1*value+src2. With 2, 3 and 1 the result is 7.
            CvScalar scalar = NativeMethods.cvRealScalar(real_scalar);
            NativeMethods.cvScaleAdd(src1.ToCvArrPointer(), scalar, src2.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates the weighted sum of two arrays.
        /// </summary>
        public static unsafe void AddWeighted(ManagedArr src1, double alpha, ManagedArr src2, double beta, double gamma, ManagedArr dst)
        {
            // Each element becomes src1*alpha + src2*beta + gamma. With 10, 0.5, 20, 0.25 and 1
            // the result is 11.
            NativeMethods.cvAddWeighted(src1.ToCvArrPointer(), alpha, src2.ToCvArrPointer(), beta, gamma, dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates the dot product of two arrays in Euclidian metrics.
        /// </summary>
        public static unsafe double DotProduct(ManagedArr src1, ManagedArr src2)
        {
            // All elements of both arrays are multiplied pairwise and summed: (1,2)·(3,4) gives
            // 11.
            return NativeMethods.cvDotProduct(src1.ToCvArrPointer(), src2.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates per-element bit-wise logical conjunction of two arrays.
        /// </summary>
        public static unsafe void And(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // A null mask applies the operation everywhere.
            NativeMethods.cvAnd(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Calculates per-element bit-wise logical conjunction of two arrays.
        /// </summary>
        public static unsafe void And(ManagedArr src1, ManagedArr src2, ManagedArr dst, ManagedArr mask)
        {
            NativeMethods.cvAnd(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates per-element bit-wise disjunction of two arrays.
        /// </summary>
        public static unsafe void Or(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // A null mask applies the operation everywhere.
            NativeMethods.cvOr(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Calculates per-element bit-wise disjunction of two arrays.
        /// </summary>
        public static unsafe void Or(ManagedArr src1, ManagedArr src2, ManagedArr dst, ManagedArr mask)
        {
            NativeMethods.cvOr(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates per-element bit-wise exclusive or operation on two arrays.
        /// </summary>
        public static unsafe void Xor(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // A null mask applies the operation everywhere.
            NativeMethods.cvXor(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Calculates per-element bit-wise exclusive or operation on two arrays.
        /// </summary>
        public static unsafe void Xor(ManagedArr src1, ManagedArr src2, ManagedArr dst, ManagedArr mask)
        {
            NativeMethods.cvXor(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), mask.ToCvArrPointer());
        }

        /// <summary>
        /// Inverts every bit of an array.
        /// </summary>
        public static unsafe void Not(ManagedArr src, ManagedArr dst)
        {
            NativeMethods.cvNot(src.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Checks that array elements lie between the elements of two other arrays.
        /// </summary>
        public static unsafe void InRange(ManagedArr src, ManagedArr lower, ManagedArr upper, ManagedArr dst)
        {
            // Both bounds are inclusive (OpenCV 4). The output is 255 where
            // the value is in range and 0 elsewhere.
            NativeMethods.cvInRange(src.ToCvArrPointer(), lower.ToCvArrPointer(), upper.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Performs per-element comparison of two arrays.
        /// </summary>
        public static unsafe void Cmp(ManagedArr src1, ManagedArr src2, ManagedArr dst, ArrCmpOption cmp_op)
        {
            // The output is an 8-bit mask with 255 where the comparison holds and 0 elsewhere.
            NativeMethods.cvCmp(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer(), (int)cmp_op);
        }

        /// <summary>
        /// Performs per-element comparison of array and scalar.
        /// </summary>
        public static unsafe void CmpS(ManagedArr src, double value, ManagedArr dst, ArrCmpOption cmp_op)
        {
            // The same mask rule as Cmp, with every element compared against one value.
            NativeMethods.cvCmpS(src.ToCvArrPointer(), value, dst.ToCvArrPointer(), (int)cmp_op);
        }

        /// <summary>
        /// Finds per-element minimum of two arrays.
        /// </summary>
        public static unsafe void Min(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            NativeMethods.cvMin(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Finds per-element maximum of two arrays.
        /// </summary>
        public static unsafe void Max(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            NativeMethods.cvMax(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Finds per-element minimum of array and scalar.
        /// </summary>
        public static unsafe void MinS(ManagedArr src, double value, ManagedArr dst)
        {
            // With value 5, elements 3 and 9 become 3 and 5.
            NativeMethods.cvMinS(src.ToCvArrPointer(), value , dst.ToCvArrPointer());
        }

        /// <summary>
        ///  Finds per-element maximum of array and scalar.
        /// </summary>
        public static unsafe void MaxS(ManagedArr src, double value, ManagedArr dst)
        {
            // With value 5, elements 3 and 9 become 5 and 9.
            NativeMethods.cvMaxS(src.ToCvArrPointer(), value, dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates absolute difference between two arrays.
        /// </summary>
        public static unsafe void AbsDiff(ManagedArr src1, ManagedArr src2, ManagedArr dst)
        {
            // The result is |src1 - src2|, so 3 and 8 give 5.
            NativeMethods.cvAbsDiff(src1.ToCvArrPointer(), src2.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates an absolute difference between an array and a scalar.
        /// </summary>
        public static unsafe void Abs(ManagedArr src, ManagedArr dst)
        {
            // The difference is taken from an all-zero scalar, so |x - 0| equals |x|: -7 becomes
            // 7.
            CvScalar value = NativeMethods.cvScalarAll(0);
            NativeMethods.cvAbsDiffS(src.ToCvArrPointer(), dst.ToCvArrPointer(), value);
        }

        /// <summary>
        /// Calculates the magnitude and angle of 2D vectors.
        /// </summary>
        public static unsafe void CartToPolar(ManagedArr x, ManagedArr y, ManagedArr magnitude)
        {
            // A null angle array means only the magnitude is computed. For x=3 and y=4 the
            // magnitude is 5.
            NativeMethods.cvCartToPolar(x.ToCvArrPointer(), y.ToCvArrPointer(), magnitude.ToCvArrPointer(), null, 0);
        }

        /// <summary>
        /// Calculates the magnitude and angle of 2D vectors.
        /// </summary>
        public static unsafe void CartToPolar(ManagedArr x, ManagedArr y, ManagedArr magnitude, ManagedArr angle)
        {
            NativeMethods.cvCartToPolar(x.ToCvArrPointer(), y.ToCvArrPointer(), magnitude.ToCvArrPointer(), angle.ToCvArrPointer(), 0);
        }

        /// <summary>
        /// Calculates the magnitude and angle of 2D vectors.
        /// </summary>
        public static unsafe void CartToPolar(ManagedArr x, ManagedArr y, ManagedArr magnitude, ManagedArr angle, bool angle_in_degrees)
        {
            // Angles are in radians unless the flag is set, so (0,1) gives about 1.5708, or 90
            // with the flag set.
            NativeMethods.cvCartToPolar(x.ToCvArrPointer(), y.ToCvArrPointer(), magnitude.ToCvArrPointer(), angle.ToCvArrPointer(), angle_in_degrees ? 1 : 0);
        }

        /// <summary>
        /// Calculates Cartesian coordinates of 2D vectors represented in polar form.
        /// </summary>
        public static unsafe void PolarToCart(ManagedArr magnitude, ManagedArr angle, ManagedArr x, ManagedArr y)
        {
            // The angle is read as radians here. Magnitude 2 at about 1.5708 gives x about 0 and y
            // 2.
            NativeMethods.cvPolarToCart(magnitude.ToCvArrPointer(), angle.ToCvArrPointer(), x.ToCvArrPointer(), y.ToCvArrPointer(), 0);
        }

        /// <summary>
        /// Calculates Cartesian coordinates of 2D vectors represented in polar form.
        /// </summary>
        public static unsafe void PolarToCart(ManagedArr magnitude, ManagedArr angle, ManagedArr x, ManagedArr y, bool angle_in_degrees)
        {
            NativeMethods.cvPolarToCart(magnitude.ToCvArrPointer(), angle.ToCvArrPointer(), x.ToCvArrPointer(), y.ToCvArrPointer(), angle_in_degrees ? 1 : 0);
        }

        /// <summary>
        ///  Raises every array element to a power.
        /// </summary>
        public static unsafe void Pow(ManagedArr src, ManagedArr dst, double power)
        {
            NativeMethods.cvPow(src.ToCvArrPointer(), dst.ToCvArrPointer(), power);
        }

        /// <summary>
        /// Calculates the exponent of every array element.
        /// </summary>
        public static unsafe void Exp(ManagedArr src, ManagedArr dst)
        {
            NativeMethods.cvExp(src.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates the natural logarithm of every array element.
        /// </summary>
        public static unsafe void Log(ManagedArr src, ManagedArr dst)
        {
            NativeMethods.cvLog(src.ToCvArrPointer(), dst.ToCvArrPointer());
        }

        /// <summary>
        /// Calculates angle of a 2d vector.
        /// </summary>
        public static float FastArctan(float y, float x)
        {
            // The result is in degrees from 0 to 360, so (1,0) gives 90.
            return NativeMethods.cvFastArctan(y, x);
        }

        /// <summary>
        /// Calculates the cubic root.
        /// </summary>
        public static float Cbrt(float value)
        {
            return NativeMethods.cvCbrt(value);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArr(ManagedArr arr)
        {
            // Flags 0 checks only for NaN and infinity. The bounds are used only when the range
            // flag is set.
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), 0, 0, 0);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArr(ManagedArr arr, CheckArrFlag flags)
        {
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), (int)flags, 0, 0);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArr(ManagedArr arr, CheckArrFlag flags, double min_val)
        {
            // max_val is passed as 0 here, so a range check compares against an upper bound of 0.
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), (int)flags, min_val, 0);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArr(ManagedArr arr, CheckArrFlag flags, double min_val, double max_val)
        {
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), (int)flags, min_val, max_val);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArray(ManagedArr arr)
        {
            // Same call as CheckArr under another name.
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), 0, 0, 0);
        }

        /// <summary>
        ///  Checks every element of an input array for invalid values.
        /// </summary>
        public static unsafe int CheckArray(ManagedArr arr, CheckArrFlag flags)
        {
            return NativeMethods.cvCheckArr(arr.ToCvArrPointer(), (int)flags, 0, 0);
        }

        #endregion
    }
}
