using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Provides static methods, suitable for P/Invoke, to native methods exported by the OpenCV C shared library.
    /// </summary>
    public static partial class CvInvoke
    {
        /// <summary>
        /// Use Windows Vista codec dialog when you call cvCreateVideoWriter() and pass FOURCC_PROMPT value instead of specific FOURCC code.
        /// </summary>
        public static int FOURCC_PROMPT;

        /// <summary>
        /// Use OpenCV internal codec when you call cvCreateVideoWriter() and pass  FOURCC_DEFAULT value instead of specific FOURCC code.
        /// </summary>
        public static int FOURCC_DEFAULT;
       
        /// <summary>
        /// Determines if the pointer refers to an IplImage header.
        /// </summary>
        /// <param name="img">The image to examine.</param>
        /// <returns><c>true</c> if the pointer refers to an IplImage header; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_IMAGE_HDR(IntPtr img)
        {
            // The header is recognised only by its first int equalling sizeof(IplImage). Null is rejected
            // before the read, but any other pointer is dereferenced, so it must point to at least
            // four readable bytes.
            unsafe
            {
                 void *xptr = img.ToPointer();
                 return (xptr != null) && (*(int*)xptr) == sizeof(IplImage);
            }
        }
        
        /// <summary>
        /// Determines if an IplImage structure is valid.
        /// </summary>
        /// <param name="img">The image to examine.</param>
        /// <returns><c>true</c> if the IplImage structure is valid; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_IMAGE(IntPtr img)
        {
            // This is the header test plus a check that imageData is non-null, so a
            // header that passes IS_IMAGE_HDR can still fail here.
            unsafe
            {
                void *xptr = img.ToPointer();
                return (xptr != null) && (*(int*)xptr) == sizeof(IplImage) && ((IplImage*)xptr)->imageData != null;
            }
        }

        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatDepth MAT_DEPTH(MatFlag flags)
        {
            // The depth sits in the low three bits (mask 7). For flags 21 this gives 21 & 7 = 5.
            return (MatDepth) ((int) flags & 7);
        }

        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="depth">The matrix depth.</param>
        /// <param name="cn">The number of multi-channels in the matrix.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKETYPE(MatDepth depth, int cn)
        {
            // The channel count is stored minus one in bits 3 and up, and the depth in the low
            // three bits. For depth 5 and cn 3 this gives 5 + (2 << 3) = 21. A cn of 0 gives a
            // negative shift operand and a negative result, so callers pass cn of 1 or more.
            return (MatFlag) ((int) depth & 7) + ((cn - 1) << 3);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="depth">The matrix depth.</param>
        /// <param name="cn">The number of multi-channels in the matrix.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE(MatDepth depth, int cn)
        {
            // This is the same formula as MAKETYPE, and the two must stay identical so that either
            // name yields the same code.
            return (MatFlag) ((int) depth & 7) + ((cn - 1) << 3);
        }

        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_8UC(int n)
        {
            // The depth term is 0 here, so only the channel bits are set. For n = 4 the result is
            // 3 << 3 = 24.
            return (MatFlag) ((n - 1) << 3);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_8SC(int n)
        {
            // The fixed depth 1 is added below the channel bits. For n = 2 the result is (1 << 3)
            // + 1 = 9.
            return (MatFlag) (((n - 1) << 3) + 1);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_16UC(int n)
        {
            // The fixed depth 2 is added below the channel bits. For n = 3 the result is (2 << 3)
            // + 2 = 18.
            return (MatFlag) (((n - 1) << 3) + 2);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_16SC(int n)
        {
            // The fixed depth 3 is added below the channel bits. For n = 1 the result is 3.
            return (MatFlag) (((n - 1) << 3) + 3);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_32SC(int n)
        {
            // The fixed depth 4 is added below the channel bits. For n = 2 the result is 8 + 4 =
            // 12.
            return (MatFlag) (((n - 1) << 3) + 4);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_32FC(int n)
        {
            // The fixed depth 5 is added below the channel bits. For n = 3 the result is 16 + 5 =
            // 21, which matches MAKETYPE with depth 5 and cn 3.
            return (MatFlag) (((n - 1) << 3) + 5);
        }
        
        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="n">The number of channels.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAKE_TYPE_64FC(int n)
        {
            // The fixed depth 6 is added below the channel bits. For n = 1 the result is 6.
            return (MatFlag) (((n - 1) << 3) + 6);
        }

        /// <summary>
        /// Gets the number of channels from the matrix flags.
        /// </summary>
        /// <param name="flags">The matrix flags.</param>
        /// <returns>The number of channels.</returns>
        public static int MAT_CN(MatFlag flags)
        {
            // The mask 4088 keeps bits 3 through 11, which hold the channel count minus one. This is
            // the inverse of MAKETYPE: for flags 21, (21 & 4088) = 16, 16 >> 3 = 2, and 2 + 1 = 3
            // channels.
            return ((((int) flags & 4088) >> 3) + 1);
        }

        /// <summary>
        /// Converts a starting type, specified by value or name, into its type number.
        /// </summary>
        /// <param name="flags">The matrix flags.</param>
        /// <returns>The type number for the specified type name.</returns>
        public static MatFlag MAT_TYPE(MatFlag flags)
        {
            // The mask 4095 keeps the low twelve bits, which hold depth plus channels. Every bit from
            // 12 upward is dropped, so two headers that differ only in higher flags report the same
            // type.
            return flags & (MatFlag) 4095;
        }

        /// <summary>
        /// Determines if the matrix is continuous (with no gaps at the end of each row).
        /// </summary>
        /// <param name="flags">The matrix flags.</param>
        /// <returns><c>true</c> if the matrix is continuous; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MAT_CONT(MatFlag flags)
        {
            // Only bit 14 (value 16384) is tested, so every other flag is ignored.
            return (flags & (MatFlag) 16384) != 0;
        }
        
        /// <summary>
        /// Determines if the matrix is continuous (with no gaps at the end of each row).
        /// </summary>
        /// <param name="flags">The matrix flags.</param>
        /// <returns><c>true</c> if the matrix is continuous; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_CONT_MAT(MatFlag flags)
        {
            // This uses the same bit as IS_MAT_CONT, and the two must stay in step.
            return (flags & (MatFlag) 16384) != 0;
        }

        /// <summary>
        /// Determines if the matrix is temporary.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The temporary matrix header is a special case of expression tree nodes in Mat Expressions, 
        /// described in cvarr.h. All the temporary header needs to know is the exact type.
        /// </para>
        ///  <para>
        /// Given a temporary header,
        /// the operation next to it computes the result matrix and assigns it to the ultimate destination.
        /// There is Mat Expression optimization function, cvExpExp, which
        /// looks how the type conversion is done on the last stage, and if it is there,
        /// it represents the next conversion stages as a single operation.
        /// </para>
        /// </remarks>
        /// <param name="flags">The matrix flags.</param>
        /// <returns><c>true</c> if the matrix is temporary; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_TEMP_MAT(MatFlag flags)
        {
            // Only bit 15 (value 32768) is tested.
            return (flags & (MatFlag) 32768) != 0;
        }

        /// <summary>
        /// Determines if the matrix is a valid CvMat matrix header.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the matrix is a valid CvMat matrix header; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MAT_HDR(IntPtr mat)
        {
            // The upper 16 bits of the first int must equal 0x42420000, and the low 16 bits, which
            // carry type and flags, are masked out. cols and rows must both be
            // positive. Null is rejected before any read.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return mptr != null && ((*(int*)(mptr))&(unchecked((int)0xFFFF0000))) == 0x42420000 && ((CvMat*)mptr)->cols > 0 && ((CvMat*)mptr)->rows > 0;
            }
        }

        /// <summary>
        /// Determines if the matrix is a valid CvMat matrix.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the matrix is a valid CvMat matrix; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MAT(IntPtr mat)
        {
            // The checks are the same as IS_MAT_HDR, with the further rule that the data pointer
            // is non-null. The && chain short-circuits, so the later reads happen only after
            // the signature matches.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return mptr != null && ((*(int*)(mptr)) & (unchecked((int)0xFFFF0000))) == 0x42420000 && ((CvMat*)mptr)->cols > 0 &&
                       ((CvMat*)mptr)->rows > 0 && ((CvMat*)mptr)->data_ptr != null;
            }
        }

        /// <summary>
        /// Determines if the matrix is a single-channel 8-bit array and, thus, it can be used as a mask.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the matrix is a mask array; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MASK_ARR(IntPtr mat)
        {
            // The mask 4094 covers bits 1 through 11. Bit 0 is left out, so depths 0 and 1 both pass
            // when there is a single channel. There is no null check, so the pointer must be
            // valid.
            unsafe
            {
                CvMat* m = (CvMat*) mat.ToPointer();
                return ((*(int*)(m)) & 4094) == 0;
            }
        }

        /// <summary>
        /// Determines if two arrays have the same type.
        /// </summary>
        /// <param name="mat1">The first matrix.</param>
        /// <param name="mat2">The second matrix.</param>
        /// <returns><c>true</c> if the matrix arrays have the same type; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ARE_TYPES_EQ(IntPtr mat1, IntPtr mat2)
        {
            // XOR leaves a bit set only where the two flag words differ, and the mask 4095 then
            // restricts the comparison to depth and channel bits. Neither pointer is checked for
            // null.
            unsafe
            {
                CvMat* m1 = (CvMat*) mat1.ToPointer();
                CvMat* m2 = (CvMat*) mat2.ToPointer();
                return ((((*(int*)(m1)) ^ (*(int*)(m2))) & 4095) == 0);
            }
        }

        /// <summary>
        /// Determines if two arrays have the same number of channels.
        /// </summary>
        /// <param name="mat1">The first matrix.</param>
        /// <param name="mat2">The second matrix.</param>
        /// <returns><c>true</c> if the matrix arrays have the same number of channels; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ARE_CNS_EQ(IntPtr mat1, IntPtr mat2)
        {
            // The mask 4088 compares only the channel bits. For example, flags 21 and 18 differ
            // just in their depth bits, so they count as having equal channels.
            unsafe
            {
                CvMat* m1 = (CvMat*) mat1.ToPointer();
                CvMat* m2 = (CvMat*) mat2.ToPointer();
                return ((((*(int*)(m1)) ^ (*(int*)(m2))) & 4088) == 0);
            }
        }

        /// <summary>
        /// Determines if two arrays have the same depth.
        /// </summary>
        /// <param name="mat1">The first matrix.</param>
        /// <param name="mat2">The second matrix.</param>
        /// <returns><c>true</c> if the matrix arrays have the same depth; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ARE_DEPTHS_EQ(IntPtr mat1, IntPtr mat2)
        {
            // The mask 7 compares only the depth bits, so matrices with 1 and 3 channels of the
            // same depth are equal here.
            unsafe
            {
                CvMat* m1 = (CvMat*) mat1.ToPointer();
                CvMat* m2 = (CvMat*) mat2.ToPointer();
                return ((((*(int*)(m1)) ^ (*(int*)(m2))) & 7) == 0);
            }
        }

        /// <summary>
        /// Determines if two arrays have the same size.
        /// </summary>
        /// <param name="mat1">The first matrix.</param>
        /// <param name="mat2">The second matrix.</param>
        /// <returns><c>true</c> if the matrix arrays have the same size; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ARE_SIZES_EQ(IntPtr mat1, IntPtr mat2)
        {
            // Both rows and cols must match. These are the same two fields that
            // IS_MAT_HDR requires to be positive.
            unsafe
            {
                CvMat* m1 = (CvMat*) mat1.ToPointer();
                CvMat* m2 = (CvMat*) mat2.ToPointer();
                return m1->rows == m2->rows && m1->cols == m2->cols;
            }
        }

        /// <summary>
        /// Determines if a matrix holds a single element.
        /// </summary>
        /// <param name="mat">The matrix.</param>
        /// <returns><c>true</c> if the matrix holds a single element; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MAT_CONST(IntPtr mat)
        {
            // The test is whether the bitwise OR of the two size ints equals 1. That holds for 1
            // by 1, and also for 1 by 0 or 0 by 1, because the OR of those pairs is also 1.
            unsafe
            {
                var m = (CvMat*) mat.ToPointer();
                return (m->rows | m->cols) == 1;
            }
        }

        /// <summary>
        /// Computes the size of matrix in bytes, ignoring the number of channels.
        /// </summary>
        /// <param name="type">Type of the element of the matrix.</param>
        /// <returns>Size of the matrix element in bytes ignoring the number of channels.</returns>
        public static int ELEM_SIZE1(MatFlag type)
        {
            // The constant is a packed table with one 4-bit entry per depth. The depth (type & 7)
            // times 4 gives the shift, and the mask 15 takes that entry. Channel bits are ignored,
            // so 1-channel and 3-channel codes of the same depth give the same result.
            return (0x28442211 >> (((int) type & 7) << 2)) & 15;
        }
        
        /// <summary>
        /// Computes the size of matrix in bytes, including the number of channels.
        /// </summary>
        /// <param name="type">Type of the element of the matrix.</param>
        /// <returns>Size of the matrix element in bytes including the number of channels.</returns>
        public static int ELEM_SIZE(MatFlag type)
        {
            // The channel count, found as in MAT_CN, times the per-depth size of ELEM_SIZE1.
            return MAT_CN(type) * ELEM_SIZE1(type);
        }
        
        /// <summary>
        /// Gets an matrix element as a pointer.
        /// </summary>
        /// <param name="mat">The matrix.</param>
        /// <param name="row">The index of the first dimension element.</param>
        /// <param name="col">The index of the second dimension element.</param>
        /// <param name="pix_size">The size of the matrix element in bytes.</param>
        /// <returns>A pointer to the matrix element specified by passed row, column index.</returns>
        public static IntPtr MAT_ELEM_PTR_FAST(IntPtr mat, int row, int col, int pix_size)
        {
            // The address is built from three parts: the data pointer as the base, the step
            // times row as the row offset, and pix_size times col as the column offset.
            // No bounds are checked, so row and col must lie inside the matrix.
            unsafe
            {
                CvMat* m = (CvMat*) mat.ToPointer();
                return new IntPtr(m->data_ptr + (long)m->step * row + pix_size * col);
            }
        }

        /// <summary>
        /// Determines if a mat nd array (all of its dimensions count over 2).
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the mat nd array (all of its dimensions count over 2); otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MATND_HDR(IntPtr mat)
        {
            // Only the signature in the upper 16 bits, 0x42430000, is checked. Null is rejected
            // first.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return (mptr != null && ((*(int*)(mptr)) & (unchecked((int)0xFFFF0000))) == 0x42430000);
            }
        }

        /// <summary>
        /// Determines if the passed pointer is a valid mat nd array, initialized by cvInitMatNDHeader or created by cvCreateMatND.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the passed pointer is a valid mat nd array; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_MATND(IntPtr mat)
        {
            // This is the header signature test plus a check that the data pointer is
            // non-null.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return (mptr != null && ((*(int*)(mptr)) & (unchecked((int)0xFFFF0000))) == 0x42430000 && ((CvMatND*)mptr)->data.ptr != null);
            }
        }

        /// <summary>
        /// Determines if a spare matrix header.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the array is a sparse matrix header; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SPARSE_MAT_HDR(IntPtr mat)
        {
            // Only the signature in the upper 16 bits, 0x42440000, is checked. Null is rejected
            // first.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return (mptr != null && ((*(int*)(mptr)) & (unchecked((int)0xFFFF0000))) == 0x42440000);
            }
        }

        /// <summary>
        /// Determines if a the passed pointer is a valid sparse matrix header created by cvCreateSparseMat.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <returns><c>true</c> if the passed pointer is a valid sparse matrix header; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SPARSE_MAT(IntPtr mat)
        {
            // This performs the same test as IS_SPARSE_MAT_HDR.
            unsafe
            {
                void* mptr = mat.ToPointer();
                return (mptr != null && ((*(int*)(mptr)) & (unchecked((int)0xFFFF0000))) == 0x42440000);
            }
        }
        
        /// <summary>
        /// Gets a pointer to the value of the matrix element in case of sparse matrix iterator.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <param name="node">The node of the sparse matrix.</param>
        /// <returns>A pointer to the value of the matrix element.</returns>
        public static IntPtr NODE_VAL(IntPtr mat, IntPtr node)
        {
            // The value's offset inside the node is read from valoffset of the matrix
            // header and added to the node address.
            unsafe
            {
                var m = (CvSparseMat*) mat.ToPointer();
                void* xptr = node.ToPointer();
                return new IntPtr((byte*)xptr + m->valoffset);
            }
        }
        
        /// <summary>
        /// Gets the index of the array element in case of sparse matrix iterator.
        /// </summary>
        /// <param name="mat">The matrix to examine.</param>
        /// <param name="node">The node of the sparse matrix.</param>
        /// <returns>A pointer to the index of the matrix element.</returns>
        public static IntPtr NODE_IDX(IntPtr mat, IntPtr node)
        {
            // The index's offset inside the node is read from idxoffset of the matrix
            // header and added to the node address.
            unsafe
            {
                var m = (CvSparseMat*) mat.ToPointer();
                void* xptr = node.ToPointer();
                return new IntPtr((byte*)xptr + m->idxoffset);
            }
        }
        
        /// <summary>
        /// Determines if the passed pointer is a valid multi-dimensional histogram.
        /// </summary>
        /// <param name="hist">The hist to examine.</param>
        /// <returns><c>true</c> if the passed pointer is a valid multi-dimensional histogram; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_HIST(IntPtr hist)
        {
            // The signature in the upper 16 bits must be 0x42450000, and the bins pointer must
            // be non-null. Null is rejected first.
            unsafe
            {
                CvHistogram* h = (CvHistogram*) hist.ToPointer();
                return (h != null && ((*(int*)(h)) & (unchecked((int)0xFFFF0000))) == 0x42450000 && h->bins != null);
            }
        }

        /// <summary>
        /// Determines if the historgram has uniform bins.
        /// </summary>
        /// <param name="hist">The hist to examine.</param>
        /// <returns><c>true</c> if the histogram has uniform bins; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_UNIFORM_HIST(IntPtr hist)
        {
            // Only bit 10 (value 1024) of the first int is tested. The pointer is not checked for
            // null.
            unsafe
            {
                CvHistogram* h = (CvHistogram*) hist.ToPointer();
                return ((*(int*)(h))&(1024)) != 0;
            }
        }

        /// <summary>
        /// Determines if the histogram has ranges set.
        /// </summary>
        /// <param name="hist">The hist to examine.</param>
        /// <returns><c>true</c> if the histogram has ranges set; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool HIST_HAS_RANGES(IntPtr hist)
        {
            // Only bit 11 (value 2048) of the first int is tested. The pointer is not checked for
            // null.
            unsafe
            {
                CvHistogram* h = (CvHistogram*) hist.ToPointer();
                return ((*(int*)(h))&(2048)) != 0;
            }
        }

        /// <summary>
        /// Determines if a CvMemStorage structure.
        /// </summary>
        /// <param name="storage">The storage to examine.</param>
        /// <returns><c>true</c> if the object represents a CvMemStorage structure; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_STORAGE(IntPtr storage)
        {
            // Only the signature in the upper 16 bits, 0x42890000, is checked. Null is rejected
            // first.
            unsafe
            {
                void* xptr = storage.ToPointer();
                return (xptr != null && ((*(int*)(xptr)) & (unchecked((int)0xFFFF0000))) == 0x42890000);
            }
        }

        /// <summary>
        /// Determines if a pointer represents a set element.
        /// </summary>
        /// <param name="ptr">The pointer to examine.</param>
        /// <returns><c>true</c> if the pointer represents a set element; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SET_ELEM(IntPtr ptr)
        {
            // The element counts as present when its first int is zero or positive, and a negative
            // value means it is not. There is no null check.
            unsafe
            {
                void* xptr = ptr.ToPointer();
                return *(int*)((byte*)xptr) >= 0;
            }
        }

        /// <summary>
        /// Determines if a pointer represents a sequence.
        /// </summary>
        /// <param name="seq">The pointer to examine.</param>
        /// <returns><c>true</c> if the pointer represents a sequence; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ(IntPtr seq)
        {
            // Only the signature in the upper 16 bits, 0x42990000, is checked.
            unsafe
            {
                void* xptr = seq.ToPointer();
                return (xptr != null && (((*(int*)(xptr)) & (unchecked((int)0xFFFF0000))) == 0x42990000));
            }
        }

        /// <summary>
        /// Determines if a pointer represents a sequence set.
        /// </summary>
        /// <param name="seq">The pointer to examine.</param>
        /// <returns><c>true</c> if a pointer represents a sequence set; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SET(IntPtr seq)
        {
            // Only the signature in the upper 16 bits, 0x42980000, is checked. IS_GRAPH and
            // IS_SUBDIV2D reuse this same signature.
            unsafe
            {
                void* xptr = seq.ToPointer();
                return (xptr != null && (((*(int*)(xptr)) & (unchecked((int)0xFFFF0000))) == 0x42980000));
            }
        }

        /// <summary>
        /// Gets a sequence element type.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns>A value that indicates the sequence element type.</returns>
        public static SeqFlag SEQ_ELTYPE(IntPtr seq)
        {
            // The mask 4095 keeps the low twelve bits of the flags, the same range MAT_TYPE keeps.
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                return (SeqFlag) ((*(int*)(s)) & 4095);
            }
        }

        /// <summary>
        /// Gets a sequence kind.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns>A value that indicates the sequence kind.</returns>
        public static SeqFlag SEQ_KIND(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The mask 12288 keeps bits 12 and 13. The result stays in place and is not
                // shifted, so comparisons use values such as 4096 and 8192.
                return (SeqFlag) ((*(int*)(s)) & 12288);
            }
        }

        /// <summary>
        /// Determines if the sequence is a generic sequence of indices.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a generic sequence of indices; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_INDEX(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // Both conditions must hold: the element type is 4 and the kind bits are 0.
                return ((*(int*)(s)) & 4095) == 4 && ((*(int*)(s)) & 12288) == 0;
            }
        }

        /// <summary>
        /// Determines if a sequence is a curve (sequence of points).
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a curve (sequence of points); otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CURVE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The kind value 4096 identifies a curve. The element type is not checked.
                return (((*(int*)(s)) & 12288) == 4096);
            }
        }

        /// <summary>
        /// Determines if a sequence is a closed curve.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a closed curve; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CLOSED(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // Only bit 14 (value 16384) is tested. IS_SEQ_POLYGON, IS_SEQ_CONTOUR and
                // IS_GRAPH_ORIENTED test the same bit.
                return ((*(int*)(s)) & 16384) != 0;
            }
        }

        /// <summary>
        /// Determines if a sequence is a convex curve.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a convex curve; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CONVEX(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The convex flag no longer exists (it is 0), so no sequence is flagged convex.
                return false;
            }
        }

        /// <summary>
        /// Determines if a sequence is a hole (a sub-contour).
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a hole (a sub-contour); otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// This is based on the orientation of its boundary.
        /// </remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_HOLE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // Only bit 15 (value 32768) is tested.
                return ((*(int*)(s)) & 32768) != 0;
            }
        }

        /// <summary>
        /// Determines if the current sequence is simple.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the current sequence is flagged simple or is convex; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_SIMPLE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The simple flag no longer exists (it is 0), so every sequence counts as simple.
                return true;
            }
        }

        /// <summary>
        /// Determines if the sequence is of point type.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the curve is of point type; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_POINT_SET(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The element type must be exactly 12 or 13. The kind bits are not examined.
                return ((*(int*)(s)) & 4095) == 12 || ((*(int*)(s)) & 4095) == 13;
            }
        }

        /// <summary>
        /// Determines if the sequence is a point subset type.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a point subset type; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_POINT_SUBSET(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This is true either for the index case, where the type is 4 and the kind is 0 as
                // in IS_SEQ_INDEX, or for element type 56 (pointer to point) of any kind.
                return (((*(int*)(s)) & 4095) == 4 && ((*(int*)(s)) & 12288) == 0) ||
                       ((*(int*)(s)) & 4095) == 56;
            }
        }

        /// <summary>
        /// Determines if the sequence is of a polyline or curve type.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is of a polyline or curve type; otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// Since there are no polylines and curves as separate entities,
        /// this macro evaluates to sum of IS_SEQ_CURVE and IS_SEQ_POINT_SET.
        /// </remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_POLYLINE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This requires both the curve kind (4096) and an element type of 12 or 13.
                return ((*(int*)(s)) & 12288) == 4096 &&
                       (((*(int*)(s)) & 4095) == 12 ||
                        ((*(int*)(s)) & 4095) == 13);
            }
        }

        /// <summary>
        /// Determines if the sequence is of a point set or a closed curve type.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is of a point set or a closed curve type; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_POLYGON(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This is the IS_SEQ_POLYLINE test with the closed bit 16384 also required.
                return ((*(int*)(s)) & 12288) == 4096 &&
                       (((*(int*)(s)) & 4095) == 12 ||
                        ((*(int*)(s)) & 4095) == 13) &&
                       ((*(int*)(s)) & 16384) != 0;
            }
        }

        /// <summary>
        /// Determines if the sequence is a Freeman chain.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a Freeman chain; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CHAIN(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This requires the curve kind together with elem_size equal to 1.
                return ((*(int*)(s)) & 12288) == 4096 && s->elem_size == 1;
            }
        }

        /// <summary>
        /// Determines if a sequence is a contour.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a contour; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CONTOUR(IntPtr seq)
        {
            // The closed bit 16384 is required first. The && binds before the outer ||, so the
            // closed bit applies to both alternatives: a point-type curve, or a curve whose
            // elem_size is 1.
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                return ((*(int*)(s))&(16384)) != 0 && 
                    ((((*(int*)(s)) & 12288) == 4096 && (((*(int*)(s)) & 4095) == 12
                     || ((*(int*)(s)) & 4095) == 13 ))
                     || (((*(int*)(s)) & 12288) == 4096 && s->elem_size == 1));
            }
        }

        /// <summary>
        /// Determines if a sequence is a chain that has the Freeman closed flag set.
        /// This means that its head and tail vertices are neighbor pixels.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a chain that has the Freeman closed flag set; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_CHAIN_CONTOUR(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This requires the same chain test as IS_SEQ_CHAIN, with the closed bit 16384 also
                // required.
                return (((*(int*)(s)) & 12288) == 4096 && s->elem_size == 1 && (((*(int*)(s))&(16384)) != 0));
            }
        }

        /// <summary>
        /// Determines if a sequence is a tree node containing a hierarchical representation of a contour set.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence is a tree node containing a hierarchical representation of a contour set; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SEQ_POLYGON_TREE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // The element type must be 0 and the kind must be 8192.
                return (((*(int*)(s)) & 4095) == 0 && ((*(int*)(s))&12288) == 8192);
            }
        }

        /// <summary>
        /// Determines if the graph parameter is a valid graph.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the object is a valid graph; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_GRAPH(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This uses the set signature 0x42980000 with the kind 4096. Null is rejected
                // first.
                return (s != null && (((*(int*)(s)) & (unchecked((int)0xFFFF0000))) == 0x42980000 && ((*(int*)(s))&(12288)) == 4096));
            }
        }

        /// <summary>
        /// Determines if the graph parameter is oriented.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the graph is oriented; otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// In oriented graphs each edge has only one successor, and each vertex has only one predecessor.
        /// </remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_GRAPH_ORIENTED(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // Only bit 14 (value 16384) is tested, the same bit used for closed sequences.
                return ((*(int*)(s))&(16384)) != 0;
            }
        }

        /// <summary>
        /// Determines if the graph parameter is a valid 2d subdivision.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the graph parameter is a valid 2d subdivision; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IS_SUBDIV2D(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*) seq.ToPointer();
                // This uses the set signature 0x42980000 with the kind 8192. Null is rejected
                // first.
                return (s != null && (((*(int*)(s))&(unchecked((int)0xFFFF0000))) == 0x42980000 && ((*(int*)(s))&(12288)) == 8192));
            }
        }

        /// <summary>
        /// Moves the reader to the next sequence element.
        /// </summary>
        /// <param name="elem_size">Size of the element.</param>
        /// <param name="reader">Reader pointer.</param>
        public static void NEXT_SEQ_ELEM(int elem_size, IntPtr reader)
        {
            unsafe
            {
                var r = (CvSeqReader*)reader.ToPointer();
                r->ptr += elem_size;
                // ptr is advanced before the check. Once it reaches block_max, cvChangeSeqBlock
                // moves to the next block. Pointer comparison is unsigned, so addresses with the
                // top bit set still compare in the right order.
                if (r->ptr >= r->block_max) NativeMethods.cvChangeSeqBlock(r, 1);
            }
        }

        /// <summary>
        /// Moves the reader to the previous sequence element.
        /// </summary>
        /// <param name="elem_size">Size of the element.</param>
        /// <param name="reader">Reader pointer.</param>
        public static void PREV_SEQ_ELEM(int elem_size, IntPtr reader)
        {
            unsafe
            {
                var r = (CvSeqReader*)reader.ToPointer();
                r->ptr -= elem_size;
                // ptr is moved back by elem_size. If it falls below block_min, the reader
                // steps to the previous block with cvChangeSeqBlock(r, -1).
                // The comparison is unsigned for the same reason as in NEXT_SEQ_ELEM.
                if (r->ptr < r->block_min) NativeMethods.cvChangeSeqBlock(r, -1);
            }
        }

        /// <summary>
        /// Moves the Next Graph Edge.
        /// </summary>
        /// <param name="edge">Current edge.</param>
        /// <param name="vertex">Current vertex.</param>
        /// <returns>The next edge incident to the vertex.</returns>
        public static IntPtr NEXT_GRAPH_EDGE(IntPtr edge, IntPtr vertex)
        {
            unsafe
            {
                var e = (CvGraphEdge*)edge.ToPointer();
                var v = (CvGraphVtx*)vertex.ToPointer();
                return e->vtx1 == (IntPtr)v ? e->next1 : e->next0;
            }
        }

        /// <summary>
        /// Gets the node type.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns>The node type.</returns>
        public static FileNodeFlag NODE_TYPE(FileNodeFlag flags)
        {
            // Only the bits of TypeMask are kept, so flags such as Named or Flow do not affect the
            // result.
            return flags & FileNodeFlag.TypeMask;
        }

        /// <summary>
        /// Determines if the file node type represents an integer.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents an integer; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_INT(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Integer;
        }

        /// <summary>
        /// Determines if the file node type represents a floating-point number.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a floating-point number; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_REAL(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Real;
        }

        /// <summary>
        /// Determines if the file node type represents a text string.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a text string; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_STRING(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.String;
        }

        /// <summary>
        /// Determines if the file node type represents a sequence.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a sequence; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_SEQ(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Seq;
        }

        /// <summary>
        /// Determines if the file node type represents a mapping.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a mapping; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_MAP(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.TypeMask) == FileNodeFlag.Map;
        }

        /// <summary>
        /// Determines if the file node type represents a collection.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a collection; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_COLLECTION(FileNodeFlag flags)
        {
            // The low three bits are compared numerically, so every value from 5 to 7 counts as a
            // collection.
            return ((int) flags & 7) >= 5;
        }

        /// <summary>
        /// Determines if the file node type represents a flow matrix.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a flow matrix; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_FLOW(FileNodeFlag flags)
        {
            // This is a single-bit test. The type bits are not considered.
            return (flags & FileNodeFlag.Flow) != 0;
        }

        /// <summary>
        /// Determines if the file node type represents an empty object (no data).
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents an empty object; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_EMPTY(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.Empty) != 0;
        }

        /// <summary>
        /// Determines if the file node type represents a user object.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node type represents a user object; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_IS_USER(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.User) != 0;
        }

        /// <summary>
        /// Determines if the file node has a name.
        /// </summary>
        /// <param name="flags">The flags to examine.</param>
        /// <returns><c>true</c> if the node has a name; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_HAS_NAME(FileNodeFlag flags)
        {
            return (flags & FileNodeFlag.Named) != 0;
        }

        /// <summary>
        /// Determines if the sequence has been compacted.
        /// </summary>
        /// <param name="seq">The sequence pointer.</param>
        /// <returns><c>true</c> if the sequence has been compacted; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool NODE_SEQ_IS_SIMPLE(IntPtr seq)
        {
            unsafe
            {
                var s = (CvSeq*)seq.ToPointer();
                // Only bit 8 (value 256) is tested.
                return ((*(int*)(s)) & 256) != 0;
            }
        }

        /// <summary>
        /// Converts a floating-point number to an integer.
        /// </summary>
        /// <param name="value">The floating-point number to convert.</param>
        /// <returns>The integer representation of the number.</returns>
        public static int Round(double value)
        {
            return NativeMethods.cvRound(value);
        }

        /// <summary>
        /// Converts a floating-point number to the largest integer that is less than or equal to the number.
        /// </summary>
        /// <param name="value">The floating-point number to convert.</param>
        /// <returns>The largest integer that is less than or equal to the value.</returns>
        public static int Floor(double value)
        {
            return NativeMethods.cvFloor(value);
        }

        /// <summary>
        /// Converts a floating-point number to the smallest integer that is greater than or equal to the number.
        /// </summary>
        /// <param name="value">The floating-point number to convert.</param>
        /// <returns>The smallest integer that is greater than or equal to the value.</returns>
        public static int Ceil(double value)
        {
            return NativeMethods.cvCeil(value);
        }

        /// <summary>
        /// Determines if a floating-point value is not a number.
        /// </summary>
        /// <param name="value">The value to examine.</param>
        /// <returns><c>true</c> if the value is not a number; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsNaN(double value)
        {
            return NativeMethods.cvIsNaN(value) != 0;
        }

        /// <summary>
        /// Determines if a floating-point value is infinite.
        /// </summary>
        /// <param name="value">The value to examine.</param>
        /// <returns><c>true</c> if the floating-point number value is infinite; otherwise, <c>false</c>.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsInf(double value)
        {
            return NativeMethods.cvIsInf(value) != 0;
        }

        /// <summary>
        /// Gets an initialized random number generator state.
        /// </summary>
        /// <returns>An initialized random number generator state.</returns>
        public static Rng RNG()
        {
            // A seed of -1 becomes 0xFFFFFFFFFFFFFFFF once converted to ulong, so the state is
            // never zero.
            return RNG(-1);
        }
        
        /// <summary>
        /// Gets an initialized random number generator state.
        /// </summary>
        /// <param name="seed">The 64-bit value that is used to initialize the random number generator.</param>
        /// <returns>An initialized random number generator state.</returns>
        public static Rng RNG(long seed)
        {
            var rng = new Rng();
            // The seed is reinterpreted as ulong without any range check. Negative seeds wrap, so
            // -2 becomes 2^64 - 2. As in cvRNG, seed 0 (a state that would only yield zeros) means -1.
            rng.Val = seed != 0 ? (ulong) seed : ulong.MaxValue;
            return rng;
        }

        /// <summary>
        /// Gets the specified element of the input matrix.
        /// </summary>
        /// <param name="mat">The matrix.</param>
        /// <param name="row">The index of the first dimension element.</param>
        /// <param name="col">The index of the second dimension element.</param>
        /// <returns>The matrix element specified by passed row, column index.</returns>
        public static double MatGet(IntPtr mat, int row, int col)
        {
            unsafe
            {
                // The native call performs the read. No index or type check is done here.
                return NativeMethods.cvmGet((CvMat*)mat.ToPointer(), row, col);
            }
        }

        /// <summary>
        /// Sets an element to the specified value.
        /// </summary>
        /// <param name="mat">The matrix to be modified.</param>
        /// <param name="row">The index of the first dimension element.</param>
        /// <param name="col">The index of the second dimension element.</param>
        /// <param name="value">The value to be set.</param>
        public static void MatSet(IntPtr mat, int row, int col, double value)
        {
            unsafe
            {
                NativeMethods.cvmSet((CvMat*)mat.ToPointer(), row, col, value);
            }
        }

        /// <summary>
        /// Convert CvMat's depth into IplImage's depth and data type.
        /// </summary>
        /// <param name="type">Matrix flags.</param>
        /// <returns>The IplImage's pixel depth pixel value.</returns>
        public static PixelDepth IplDepth(MatFlag type)
        {
            // The whole flag value is passed to the native code, not just the depth bits.
            return (PixelDepth) NativeMethods.cvIplDepth((int) type);
        }

        /// <summary>
        /// Initializes the rectangle with supplied values.
        /// </summary>
        /// <param name="x">The x-coordinate of the rectangle.</param>
        /// <param name="y">The y-coordinate of the rectangle.</param>
        /// <param name="width">The width of the rectangle in pixels.</param>
        /// <param name="height">The height of the rectangle in pixels.</param>
        /// <returns>
        /// A <see cref="Rect"/> value initialized with the given values.
        /// </returns>
        public static Rect Rect(int x, int y, int width, int height)
        {
            var rect = new Rect(x, y, width, height);
            return rect;
        }

        /// <summary>
        /// Converts a Rect structure to ImageROI region of interest (ROI) structure.
        /// </summary>
        /// <param name="rect">The rectangle to convert.</param>
        /// <param name="coi">The channel number that must be read into the rectangle.</param>
        /// <returns>The <see cref="ImageROI"/> that was converted.</returns>
        public static ImageROI RectToROI(Rect rect, int coi)
        {
            // The fields are copied unchanged, with no clipping or validation, and the channel
            // index is passed through as coi.
            var roi = new ImageROI
            {
                XOffset = rect.X,
                YOffset = rect.Y,
                Width = rect.Width,
                Height = rect.Height,
                COI = coi
            };
            return roi;
        }

        /// <summary>
        /// Converts a ImageROI region of interest (ROI) structure to Rect structure.
        /// </summary>
        /// <param name="roi">The ROI to convert.</param>
        /// <returns>The <see cref="Rect"/> that was converted.</returns>
        public static Rect ROIToRect(ImageROI roi)
        {
           // COI is dropped, so a round trip through RectToROI and back loses the channel index.
           return Rect(roi.XOffset, roi.YOffset, roi.Width, roi.Height);
        }

        /// <summary>
        /// Initializes the CvTermCriteria structure with supplied values.
        /// </summary>
        /// <param name="type">The type of termination criteria.</param>
        /// <param name="max_iter">The maximum number of iterations.</param>
        /// <param name="epsilon">The required accuracy.</param>
        /// <returns>The <see cref="TermCriteria"/> that was created.</returns>
        public static TermCriteria TermCriteria(TermCriteriaType type, int max_iter, double epsilon)
        {
            var criteria = new TermCriteria(type, max_iter, epsilon);
            return criteria;
        }

        /// <summary>
        /// Initializes the CvPoint structure with supplied values.
        /// </summary>
        /// <param name="x">The x-coordinate of the point.</param>
        /// <param name="y">The y-coordinate of the point.</param>
        /// <returns>The point that was created.</returns>
        public static Point2D32s Point(int x, int y)
        {
            var point = new Point2D32s(x, y);
            return point;
        }

        /// <summary>
        /// Initializes the CvPoint2D32f structure with supplied values.
        /// </summary>
        /// <param name="x">The x-coordinate of the point.</param>
        /// <param name="y">The y-coordinate of the point.</param>
        /// <returns>The point that was created.</returns>
        public static Point2D32f Point2D32f(double x, double y)
        {
            // Both coordinates are narrowed from double to float, so values beyond float precision
            // are rounded. For example, 16777217.0 becomes 16777216.
            var point = new Point2D32f((float)x, (float)y);
            return point;
        }

        /// <summary>
        /// Converts a CvPoint to a CvPoint2D32f.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <returns>The converted point.</returns>
        public static Point2D32f PointTo32f(Point2D32s point)
        {
            // The int coordinates are converted to float implicitly. Integers above 2^24 in
            // magnitude can lose precision.
            var point2D32f = new Point2D32f(point.X, point.Y);
            return point2D32f;
        }
    }
}
