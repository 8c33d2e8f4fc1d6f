	/*
	 * Wraps native OpenCV C-API routines from CvInvokeImpl as static methods that take and return
	 * IntPtr. They cover file-storage reading and writing, the type registry, threading and tick
	 * queries, array reference counts, sequences and sets, and image filtering, warping,
	 * morphology, moments and contour search. Most methods turn each IntPtr argument into a typed
	 * pointer with ToPointer, make one native call, and wrap any returned pointer in a new IntPtr,
	 * so IntPtr.Zero reaches native code as a null pointer. Shorter overloads fill the missing
	 * trailing arguments with fixed numbers or null. No state is held here, and nothing here frees
	 * what native calls allocate except the Release methods.
	 */
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection.Emit;
	using Zennotia.ManagedCv;
	using System.Security;

	namespace Zennotia.ManagedCv {

		#pragma warning disable 0169

		public static unsafe partial class CvInvoke {

			/// <summary>
			/// The decoded object comes back as a raw pointer with no managed owner. Passing
			/// IntPtr.Zero for attributes hands the native call a null CvAttrList pointer.
			/// </summary>
			public static IntPtr Read(IntPtr fs, IntPtr node, IntPtr attributes)
			{
				return new IntPtr(CvInvokeImpl.cvRead((CvFileStorage*)fs.ToPointer(), (CvFileNode*)node.ToPointer(), (CvAttrList*)attributes.ToPointer()));
			}

			/// <summary>
			/// reader must address a CvSeqReader that the caller has allocated. This call fills it
			/// so that ReadRawDataSlice can then take elements from src piece by piece, so the same
			/// reader goes to every later slice call.
			/// </summary>
			public static void StartReadRawData(IntPtr fs, IntPtr src, IntPtr reader)
			{
				CvInvokeImpl.cvStartReadRawData((CvFileStorage*)fs.ToPointer(), (CvFileNode*)src.ToPointer(), (CvSeqReader*)reader.ToPointer());
			}

			/// <summary>
			/// count and the dt format pointer are forwarded unchanged. dt must address native
			/// character data, since only its address crosses the call.
			/// </summary>
			public static void ReadRawDataSlice(IntPtr fs, IntPtr reader, int count, IntPtr dst, IntPtr dt)
			{
				CvInvokeImpl.cvReadRawDataSlice((CvFileStorage*)fs.ToPointer(), (CvSeqReader*)reader.ToPointer(), count, dst.ToPointer(), (sbyte*)dt.ToPointer());
			}

			/// <summary>
			/// Reads src into dst in one call, with no separate reader; dst must be large enough
			/// for every element that dt describes.
			/// </summary>
			public static void ReadRawData(IntPtr fs, IntPtr src, IntPtr dst, IntPtr dt)
			{
				CvInvokeImpl.cvReadRawData((CvFileStorage*)fs.ToPointer(), (CvFileNode*)src.ToPointer(), dst.ToPointer(), (sbyte*)dt.ToPointer());
			}

			/// <summary>
			/// embed is passed through as a plain int, with no conversion from a bool.
			/// </summary>
			public static void WriteFileNode(IntPtr fs, IntPtr new_node_name, IntPtr node, int embed)
			{
				CvInvokeImpl.cvWriteFileNode((CvFileStorage*)fs.ToPointer(), (sbyte*)new_node_name.ToPointer(), (CvFileNode*)node.ToPointer(), embed);
			}

			/// <summary>
			/// The result points at character data owned by the native node. To get a .NET string,
			/// copy it with a Marshal string method while the node is still alive.
			/// </summary>
			public static IntPtr GetFileNodeName(IntPtr node)
			{
				return new IntPtr(CvInvokeImpl.cvGetFileNodeName((CvFileNode*)node.ToPointer()));
			}

			/// <summary>
			/// info is cast to CvTypeInfo*, so it must address such a structure in memory that
			/// stays valid for as long as the type stays registered.
			/// </summary>
			public static void RegisterType(IntPtr info)
			{
				CvInvokeImpl.cvRegisterType((CvTypeInfo*)info.ToPointer());
			}

			/// <summary>
			/// Removes a registered type by its name, which is given as a pointer to native
			/// characters rather than a managed string.
			/// </summary>
			public static void UnregisterType(IntPtr type_name)
			{
				CvInvokeImpl.cvUnregisterType((sbyte*)type_name.ToPointer());
			}

			/// <summary>
			/// Returns the start of the native type registry. Together with FindType and TypeOf it
			/// lets callers look up registered types without keeping a list of their own.
			/// </summary>
			public static IntPtr FirstType()
			{
				return new IntPtr(CvInvokeImpl.cvFirstType());
			}

			public static IntPtr FindType(IntPtr type_name)
			{
				return new IntPtr(CvInvokeImpl.cvFindType((sbyte*)type_name.ToPointer()));
			}

			/// <summary>
			/// struct_ptr is passed untyped as void*, so any native structure address is accepted.
			/// </summary>
			public static IntPtr TypeOf(IntPtr struct_ptr)
			{
				return new IntPtr(CvInvokeImpl.cvTypeOf(struct_ptr.ToPointer()));
			}

			/// <summary>
			/// The argument is cast to void**, so it must be the address of a pointer variable and
			/// not the structure itself. The native release works through that extra level of
			/// indirection.
			/// </summary>
			public static void Release(IntPtr struct_ptr)
			{
				CvInvokeImpl.cvRelease((void**)struct_ptr.ToPointer());
			}

			/// <summary>
			/// The copy is a new native allocation; it is freed through Release like any other
			/// object.
			/// </summary>
			public static IntPtr Clone(IntPtr struct_ptr)
			{
				return new IntPtr(CvInvokeImpl.cvClone(struct_ptr.ToPointer()));
			}

			public static void Save(IntPtr filename, IntPtr struct_ptr)
			{
				// cvAttrList(null, null) builds an empty attribute list. It is passed by value, so
				// nothing outlives the call.
				CvAttrList attrList = CvInvokeImpl.cvAttrList(null, null);
				CvInvokeImpl.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), null, null, attrList);
			}

			public static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name)
			{
				CvAttrList attrList = CvInvokeImpl.cvAttrList(null, null);
				CvInvokeImpl.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), null, attrList);
			}

			public static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name, IntPtr comment)
			{
				CvAttrList attrList = CvInvokeImpl.cvAttrList(null, null);
				CvInvokeImpl.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)comment.ToPointer(), attrList);
			}

			/// <summary>
			/// Only this overload lets the caller supply attributes; the shorter Save overloads
			/// build the same empty list themselves.
			/// </summary>
			public static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name, IntPtr comment, CvAttrList attributes)
			{
				CvInvokeImpl.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)comment.ToPointer(), attributes);
			}

			public static IntPtr Load(IntPtr filename)
			{
				// The explicit casts on null choose the pointer type for each argument. Storage,
				// name and real_name all go down as null pointers.
				return new IntPtr(CvInvokeImpl.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)null, (sbyte*)null, (sbyte**)null));
			}

			public static IntPtr Load(IntPtr filename, IntPtr memstorage)
			{
				return new IntPtr(CvInvokeImpl.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), (sbyte*)null, (sbyte**)null));
			}

			public static IntPtr Load(IntPtr filename, IntPtr memstorage, IntPtr name)
			{
				return new IntPtr(CvInvokeImpl.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), (sbyte*)name.ToPointer(), (sbyte**)null));
			}

			public static IntPtr Load(IntPtr filename, IntPtr memstorage, IntPtr name, IntPtr real_name)
			{
				// real_name is cast to sbyte**, so it must be the address of a pointer variable
				// that receives a pointer to the name that was found.
				return new IntPtr(CvInvokeImpl.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), (sbyte*)name.ToPointer(), (sbyte**)real_name.ToPointer()));
			}

            /// <summary>
            /// Raw native tick counter. The difference of two readings divided by GetTickFrequency
            /// gives seconds; for example, 2,000,000 ticks at 1,000,000 ticks per second is 2.0 s.
            /// </summary>
            public static long GetTickCount()
			{
				long result = CvInvokeImpl.cvGetTickCount();
				return result;
			}

			public static double GetTickFrequency()
			{
				double result = CvInvokeImpl.cvGetTickFrequency();
				return result;
			}

			/// <summary>
			/// Returns the thread count the native library currently uses, as set through either
			/// SetNumThreads overload.
			/// </summary>
			public static int GetNumThreads()
			{
				int result = CvInvokeImpl.cvGetNumThreads();
				return result;
			}

			/// <summary>
			/// Restores the default thread count: 2.x took 0 for that, OpenCV 4.6 takes a negative
			/// value (0 there turns threading off).
			/// </summary>
			public static void SetNumThreads()
			{
				CvInvokeImpl.cvSetNumThreads(-1);
			}

			/// <summary>
			/// threads is forwarded unchanged, so the caller chooses between zero and negative
			/// values directly.
			/// </summary>
			public static void SetNumThreads(int threads)
			{
				CvInvokeImpl.cvSetNumThreads(threads);
			}

			/// <summary>
			/// Returns the index of the calling thread as the native library numbers it, not a
			/// managed thread id.
			/// </summary>
			public static int GetThreadNum()
			{
				int result = CvInvokeImpl.cvGetThreadNum();
				return result;
			}

			/// <summary>
			/// Decrements the data reference count of arr. It pairs with IncRefData, which returns
			/// the count after its increment.
			/// </summary>
			public static void DecRefData(IntPtr arr)
			{
				CvInvokeImpl.cvDecRefData(arr.ToPointer());
			}

			public static int IncRefData(IntPtr arr)
			{
				int result = CvInvokeImpl.cvIncRefData(arr.ToPointer());
				return result;
			}

			/// <summary>
			/// submat must address a caller-provided CvMat header, which the native call fills to
			/// view one row of arr. The returned pointer refers to that header, and no row data is
			/// copied.
			/// </summary>
			public static IntPtr GetRow(IntPtr arr, IntPtr submat, int row)
			{
				return new IntPtr(CvInvokeImpl.cvGetRow(arr.ToPointer(), (CvMat*)submat.ToPointer(), row));
			}

			public static IntPtr GetCol(IntPtr arr, IntPtr submat, int col)
			{
				return new IntPtr(CvInvokeImpl.cvGetCol(arr.ToPointer(), (CvMat*)submat.ToPointer(), col));
			}

			/// <summary>
			/// Takes CvMatND**, the address of a pointer variable and not the matrix header itself.
			/// </summary>
			public static void ReleaseMatND(IntPtr mat)
			{
				CvInvokeImpl.cvReleaseMatND((CvMatND**)mat.ToPointer());
			}

			/// <summary>
			/// The iterator at mat_iterator is advanced in place, so repeated calls walk the nodes
			/// in sequence using state held in the iterator.
			/// </summary>
			public static IntPtr GetNextSparseNode(IntPtr mat_iterator)
			{
				return new IntPtr(CvInvokeImpl.cvGetNextSparseNode((CvSparseMatIterator*)mat_iterator.ToPointer()));
			}

			/// <summary>
			/// A null storage is passed, leaving the choice of storage to the native call; the next
			/// overload takes an explicit storage instead.
			/// </summary>
			public static IntPtr CloneSeq(IntPtr seq)
			{
				return new IntPtr(CvInvokeImpl.cvCloneSeq((CvSeq*)seq.ToPointer(), null));
			}

			public static IntPtr CloneSeq(IntPtr seq, IntPtr storage)
			{
				return new IntPtr(CvInvokeImpl.cvCloneSeq((CvSeq*)seq.ToPointer(), (CvMemStorage*)storage.ToPointer()));
			}

			/// <summary>
			/// Adds an element to set_header and returns its address. SetRemoveByPtr takes that
			/// same address back, and GetSetElem finds an element by index.
			/// </summary>
			public static IntPtr SetNew(IntPtr set_header)
			{
				return new IntPtr(CvInvokeImpl.cvSetNew((CvSet*)set_header.ToPointer()));
			}

			public static void SetRemoveByPtr(IntPtr set_header, IntPtr elem)
			{
				CvInvokeImpl.cvSetRemoveByPtr((CvSet*)set_header.ToPointer(), elem.ToPointer());
			}

			public static IntPtr GetSetElem(IntPtr set_header, int index)
			{
				return new IntPtr(CvInvokeImpl.cvGetSetElem((CvSet*)set_header.ToPointer(), index));
			}

			/// <summary>
			/// 0 is used as the default when the node yields no integer, so a stored 0 and a
			/// missing value look the same; the next overload avoids this.
			/// </summary>
			public static int ReadInt(IntPtr node)
			{
				int result = CvInvokeImpl.cvReadInt((CvFileNode*)node.ToPointer(), 0);
				return result;
			}

			public static int ReadInt(IntPtr node, int default_value)
			{
				int result = CvInvokeImpl.cvReadInt((CvFileNode*)node.ToPointer(), default_value);
				return result;
			}

			/// <summary>
			/// Looks name up in map inside fs and reads it as an int, with 0 as the default.
			/// </summary>
			public static int ReadIntByName(IntPtr fs, IntPtr map, IntPtr name)
			{
				int result = CvInvokeImpl.cvReadIntByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), 0);
				return result;
			}

			public static int ReadIntByName(IntPtr fs, IntPtr map, IntPtr name, int default_value)
			{
				int result = CvInvokeImpl.cvReadIntByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), default_value);
				return result;
			}

			/// <summary>
			/// Uses 0.0 as the default value for the read.
			/// </summary>
			public static double ReadReal(IntPtr node)
			{
				double result = CvInvokeImpl.cvReadReal((CvFileNode*)node.ToPointer(), 0.0);
				return result;
			}

			public static double ReadReal(IntPtr node, double default_value)
			{
				double result = CvInvokeImpl.cvReadReal((CvFileNode*)node.ToPointer(), default_value);
				return result;
			}

			public static double ReadRealByName(IntPtr fs, IntPtr map, IntPtr name)
			{
				double result = CvInvokeImpl.cvReadRealByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), 0.0);
				return result;
			}

			public static double ReadRealByName(IntPtr fs, IntPtr map, IntPtr name, double default_value)
			{
				double result = CvInvokeImpl.cvReadRealByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), default_value);
				return result;
			}

			/// <summary>
			/// The default is a null pointer, so a missing string returns IntPtr.Zero when the
			/// native call returns its default.
			/// </summary>
			public static IntPtr ReadString(IntPtr node)
			{
				return new IntPtr(CvInvokeImpl.cvReadString((CvFileNode*)node.ToPointer(), null));
			}

			public static IntPtr ReadString(IntPtr node, IntPtr default_value)
			{
				return new IntPtr(CvInvokeImpl.cvReadString((CvFileNode*)node.ToPointer(), (sbyte*)default_value.ToPointer()));
			}

			public static IntPtr ReadStringByName(IntPtr fs, IntPtr map, IntPtr name)
			{
				return new IntPtr(CvInvokeImpl.cvReadStringByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), null));
			}

			public static IntPtr ReadStringByName(IntPtr fs, IntPtr map, IntPtr name, IntPtr default_value)
			{
				return new IntPtr(CvInvokeImpl.cvReadStringByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)default_value.ToPointer()));
			}

			/// <summary>
			/// Finds name in map and decodes it as an object like Read, with no attribute list.
			/// </summary>
			public static IntPtr ReadByName(IntPtr fs, IntPtr map, IntPtr name)
			{
				return new IntPtr(CvInvokeImpl.cvReadByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), null));
			}

			public static IntPtr ReadByName(IntPtr fs, IntPtr map, IntPtr name, IntPtr attributes)
			{
				return new IntPtr(CvInvokeImpl.cvReadByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer(), (CvAttrList*)attributes.ToPointer()));
			}

			/// <summary>
			/// Fills eight neighbour offsets in a flat buffer, going round a centre element from
			/// the next element in the same row. step is the row stride and nch the element stride.
			/// With step 10 and nch 1 the result is 1, -9, -10, -11, -1, 9, 10, 11. deltas must
			/// hold at least eight entries or indexing throws.
			/// </summary>
			public static void INIT_3X3_DELTAS(short[] deltas, short step, short nch)
			{
				deltas[0] = nch;
				deltas[1] = (short)(-step + nch);
				deltas[2] = (short)(-step);
				deltas[3] = (short)(-step - nch);
				deltas[4] = (short)(-nch);
				deltas[5] = (short)(step - nch);
				deltas[6] = step;
				deltas[7] = (short)(step + nch);
			}

			/// <summary>
			/// Each sum is narrowed back to sbyte. In the default unchecked context, step 100 and
			/// nch 30 give deltas[7] = (sbyte)130 = -126, so only small strides are meaningful
			/// here.
			/// </summary>
			public static void INIT_3X3_DELTAS(sbyte[] deltas, sbyte step, sbyte nch)
			{
				deltas[0] = nch;
				deltas[1] = (sbyte)(-step + nch);
				deltas[2] = (sbyte)(-step);
				deltas[3] = (sbyte)(-step - nch);
				deltas[4] = (sbyte)(-nch);
				deltas[5] = (sbyte)(step - nch);
				deltas[6] = step;
				deltas[7] = (sbyte)(step + nch);
			}

			/// <summary>
			/// The int version needs no narrowing casts, so strides up to the int range keep their
			/// true values.
			/// </summary>
			public static void INIT_3X3_DELTAS(int[] deltas, int step, int nch)
			{
				deltas[0] = nch;
				deltas[1] = -step + nch;
				deltas[2] = -step;
				deltas[3] = -step - nch;
				deltas[4] = -nch;
				deltas[5] = step - nch;
				deltas[6] = step;
				deltas[7] = step + nch;
			}

			/// <summary>
			/// new_mask is shifted into bit 8 and above and ORed with flag. For a flag whose
			/// integer is 4 and new_mask 255 the result is 4 | 65280 = 65284. Mask bits above bit
			/// 23 are shifted out, and a flag that already has bits from bit 8 up is merged with
			/// them.
			/// </summary>
			public static FloodFillFlag MAKE_FLOODFILL_FLAG(FloodFillFlag flag, int new_mask)
			{
				FloodFillFlag result = (FloodFillFlag)((int)flag | (new_mask << 8));
				return result;
			}

			/// <summary>
			/// Sends the fixed type code 2 and size1 3, with size2 and both sigmas zero. The
			/// SmoothType overloads send (int)smoothtype instead.
			/// </summary>
			public static void Smooth(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), 2, 3, 0, 0.0, 0.0);
			}

			public static void Smooth(IntPtr src, IntPtr dst, SmoothType smoothtype)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), (int)smoothtype, 3, 0, 0.0, 0.0);
			}

			/// <summary>
			/// Only size1 is set; size2 and the sigmas stay zero, as in the shorter overloads.
			/// </summary>
			public static void Smooth(IntPtr src, IntPtr dst, SmoothType smoothtype, int size1)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), (int)smoothtype, size1, 0, 0.0, 0.0);
			}

			public static void Smooth(IntPtr src, IntPtr dst, SmoothType smoothtype, int size1, int size2)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), (int)smoothtype, size1, size2, 0.0, 0.0);
			}

			public static void Smooth(IntPtr src, IntPtr dst, SmoothType smoothtype, int size1, int size2, double sigma1)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), (int)smoothtype, size1, size2, sigma1, 0.0);
			}

			public static void Smooth(IntPtr src, IntPtr dst, SmoothType smoothtype, int size1, int size2, double sigma1, double sigma2)
			{
				CvInvokeImpl.cvSmooth(src.ToPointer(), dst.ToPointer(), (int)smoothtype, size1, size2, sigma1, sigma2);
			}

			/// <summary>
			/// The anchor is fixed at (-1, -1) through cvPoint, and no overload lets the caller
			/// change it.
			/// </summary>
			public static void Filter2D(IntPtr src, IntPtr dst, IntPtr kernel)
			{
				CvPoint anchor = CvInvokeImpl.cvPoint(-1, -1);
				CvInvokeImpl.cvFilter2D(src.ToPointer(), dst.ToPointer(), (CvMat*)kernel.ToPointer(), anchor);
			}

			/// <summary>
			/// Null pointers are sent for sqsum and tilted_sum, so only the plain sum is requested.
			/// </summary>
			public static void Integral(IntPtr image, IntPtr sum)
			{
				CvInvokeImpl.cvIntegral(image.ToPointer(), sum.ToPointer(), null, null);
			}

			public static void Integral(IntPtr image, IntPtr sum, IntPtr sqsum)
			{
				CvInvokeImpl.cvIntegral(image.ToPointer(), sum.ToPointer(), sqsum.ToPointer(), null);
			}

			public static void Integral(IntPtr image, IntPtr sum, IntPtr sqsum, IntPtr tilted_sum)
			{
				CvInvokeImpl.cvIntegral(image.ToPointer(), sum.ToPointer(), sqsum.ToPointer(), tilted_sum.ToPointer());
			}

			/// <summary>
			/// Passes the fixed filter code 7, the same value that the FilterType overload sends as
			/// (int)filter.
			/// </summary>
			public static void PyrDown(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvPyrDown(src.ToPointer(), dst.ToPointer(), 7);
			}

			public static void PyrDown(IntPtr src, IntPtr dst, FilterType filter)
			{
				CvInvokeImpl.cvPyrDown(src.ToPointer(), dst.ToPointer(), (int)filter);
			}

			public static void PyrUp(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvPyrUp(src.ToPointer(), dst.ToPointer(), 7);
			}

			public static void PyrUp(IntPtr src, IntPtr dst, FilterType filter)
			{
				CvInvokeImpl.cvPyrUp(src.ToPointer(), dst.ToPointer(), (int)filter);
			}

			/// <summary>
			/// Layer sizes and buffer go down as null, calc as 1 and the filter code as 7. Each
			/// longer overload replaces one of these values in turn.
			/// </summary>
			public static IntPtr CreatePyramid(IntPtr img, int extra_layers, double rate)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreatePyramid(img.ToPointer(), extra_layers, rate, null, null, 1, 7));
				return result;
			}

			public static IntPtr CreatePyramid(IntPtr img, int extra_layers, double rate, IntPtr layer_sizes)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreatePyramid(img.ToPointer(), extra_layers, rate, (CvSize*)layer_sizes.ToPointer(), null, 1, 7));
				return result;
			}

			public static IntPtr CreatePyramid(IntPtr img, int extra_layers, double rate, IntPtr layer_sizes, IntPtr bufarr)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreatePyramid(img.ToPointer(), extra_layers, rate, (CvSize*)layer_sizes.ToPointer(), bufarr.ToPointer(), 1, 7));
				return result;
			}

			public static IntPtr CreatePyramid(IntPtr img, int extra_layers, double rate, IntPtr layer_sizes, IntPtr bufarr, int calc)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreatePyramid(img.ToPointer(), extra_layers, rate, (CvSize*)layer_sizes.ToPointer(), bufarr.ToPointer(), calc, 7));
				return result;
			}

			public static IntPtr CreatePyramid(IntPtr img, int extra_layers, double rate, IntPtr layer_sizes, IntPtr bufarr, int calc, FilterType filter)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreatePyramid(img.ToPointer(), extra_layers, rate, (CvSize*)layer_sizes.ToPointer(), bufarr.ToPointer(), calc, (int)filter));
				return result;
			}

			/// <summary>
			/// The pointer is cast to CvMat***, so it must be the address of the variable that
			/// holds the pyramid pointer. extra_layers is forwarded with it.
			/// </summary>
			public static void ReleasePyramid(IntPtr pyramid, int extra_layers)
			{
				CvInvokeImpl.cvReleasePyramid((CvMat***)pyramid.ToPointer(), extra_layers);
			}

			/// <summary>
			/// src and dst are cast to _IplImage* and not left untyped like the other image calls.
			/// comp must be the address of a CvSeq* variable that receives the components.
			/// </summary>
			public static void PyrSegmentation(IntPtr src, IntPtr dst, IntPtr storage, IntPtr comp, int level, double threshold1, double threshold2)
			{
				CvInvokeImpl.cvPyrSegmentation((_IplImage*)src.ToPointer(), (_IplImage*)dst.ToPointer(), (CvMemStorage*)storage.ToPointer(), (CvSeq**)comp.ToPointer(), level, threshold1, threshold2);
			}

			public static void PyrMeanShiftFiltering(IntPtr src, IntPtr dst, double sp, double sr)
			{
				// The termination criteria are fixed by cvTermCriteria(3, 5, 1.0), and max_level
				// defaults to 1. No overload exposes the criteria.
				CvTermCriteria termcrit = CvInvokeImpl.cvTermCriteria(3, 5, 1.0);
				CvInvokeImpl.cvPyrMeanShiftFiltering(src.ToPointer(), dst.ToPointer(), sp, sr, 1, termcrit);
			}

			public static void PyrMeanShiftFiltering(IntPtr src, IntPtr dst, double sp, double sr, int max_level)
			{
				CvTermCriteria termcrit = CvInvokeImpl.cvTermCriteria(3, 5, 1.0);
				CvInvokeImpl.cvPyrMeanShiftFiltering(src.ToPointer(), dst.ToPointer(), sp, sr, max_level, termcrit);
			}

			/// <summary>
			/// markers is both input and output: the native call writes its result into that array
			/// in place.
			/// </summary>
			public static void Watershed(IntPtr image, IntPtr markers)
			{
				CvInvokeImpl.cvWatershed(image.ToPointer(), markers.ToPointer());
			}

			/// <summary>
			/// flags is converted with an int cast, so any InpaintType value is passed through
			/// unchecked.
			/// </summary>
			public static void Inpaint(IntPtr src, IntPtr inpaint_mask, IntPtr dst, double inpaintRange, InpaintType flags)
			{
				CvInvokeImpl.cvInpaint(src.ToPointer(), inpaint_mask.ToPointer(), dst.ToPointer(), inpaintRange, (int)flags);
			}

			/// <summary>
			/// The aperture defaults to 3, which is also the value the Laplace default sends.
			/// </summary>
			public static void Sobel(IntPtr src, IntPtr dst, int xorder, int yorder)
			{
				CvInvokeImpl.cvSobel(src.ToPointer(), dst.ToPointer(), xorder, yorder, 3);
			}

			public static void Sobel(IntPtr src, IntPtr dst, int xorder, int yorder, ApertureSize aperture_size)
			{
				CvInvokeImpl.cvSobel(src.ToPointer(), dst.ToPointer(), xorder, yorder, (int)aperture_size);
			}

			public static void Laplace(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvLaplace(src.ToPointer(), dst.ToPointer(), 3);
			}

			public static void Laplace(IntPtr src, IntPtr dst, ApertureSize aperture_size)
			{
				CvInvokeImpl.cvLaplace(src.ToPointer(), dst.ToPointer(), (int)aperture_size);
			}

			/// <summary>
			/// The conversion code comes from a ColorMapType value cast to int, with no check that
			/// it is a valid code.
			/// </summary>
			public static void CvtColor(IntPtr src, IntPtr dst, ColorMapType code)
			{
				CvInvokeImpl.cvCvtColor(src.ToPointer(), dst.ToPointer(), (int)code);
			}

			/// <summary>
			/// Uses interpolation code 1 by default; the next overload sends (int)interpolation
			/// instead.
			/// </summary>
			public static void Resize(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvResize(src.ToPointer(), dst.ToPointer(), 1);
			}

			public static void Resize(IntPtr src, IntPtr dst, TransformFlag interpolation)
			{
				CvInvokeImpl.cvResize(src.ToPointer(), dst.ToPointer(), (int)interpolation);
			}

			public static void WarpAffine(IntPtr src, IntPtr dst, IntPtr map_matrix)
			{
				// Pixels with no source are filled from cvScalarAll(0.0), an all-zero scalar. The
				// flags default to code 9, and the fill cannot be changed in either overload.
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvWarpAffine(src.ToPointer(), dst.ToPointer(), (CvMat*)map_matrix.ToPointer(), 9, fillval);
			}

			public static void WarpAffine(IntPtr src, IntPtr dst, IntPtr map_matrix, TransformFlag flags)
			{
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvWarpAffine(src.ToPointer(), dst.ToPointer(), (CvMat*)map_matrix.ToPointer(), (int)flags, fillval);
			}

			/// <summary>
			/// src and dst are cast to CvPoint2D32f*, so each must address a run of point
			/// structures. map_matrix receives the result and is also returned.
			/// </summary>
			public static IntPtr GetAffineTransform(IntPtr src, IntPtr dst, IntPtr map_matrix)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvGetAffineTransform((CvPoint2D32f*)src.ToPointer(), (CvPoint2D32f*)dst.ToPointer(), (CvMat*)map_matrix.ToPointer()));
				return result;
			}

			public static void WarpPerspective(IntPtr src, IntPtr dst, IntPtr map_matrix)
			{
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvWarpPerspective(src.ToPointer(), dst.ToPointer(), (CvMat*)map_matrix.ToPointer(), 9, fillval);
			}

			public static void WarpPerspective(IntPtr src, IntPtr dst, IntPtr map_matrix, TransformFlag flags)
			{
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvWarpPerspective(src.ToPointer(), dst.ToPointer(), (CvMat*)map_matrix.ToPointer(), (int)flags, fillval);
			}

			/// <summary>
			/// Same shape as GetAffineTransform: point arrays go in, and map_matrix is filled and
			/// returned.
			/// </summary>
			public static IntPtr GetPerspectiveTransform(IntPtr src, IntPtr dst, IntPtr map_matrix)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvGetPerspectiveTransform((CvPoint2D32f*)src.ToPointer(), (CvPoint2D32f*)dst.ToPointer(), (CvMat*)map_matrix.ToPointer()));
				return result;
			}

			/// <summary>
			/// Like the warps, it uses flag code 9 and a zero fill unless flags are given.
			/// </summary>
			public static void Remap(IntPtr src, IntPtr dst, IntPtr mapx, IntPtr mapy)
			{
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvRemap(src.ToPointer(), dst.ToPointer(), mapx.ToPointer(), mapy.ToPointer(), 9, fillval);
			}

			public static void Remap(IntPtr src, IntPtr dst, IntPtr mapx, IntPtr mapy, TransformFlag flags)
			{
				CvScalar fillval = CvInvokeImpl.cvScalarAll(0.0);
				CvInvokeImpl.cvRemap(src.ToPointer(), dst.ToPointer(), mapx.ToPointer(), mapy.ToPointer(), (int)flags, fillval);
			}

			/// <summary>
			/// All four maps are passed untyped. Which ones are inputs and which are outputs is
			/// decided by the native call.
			/// </summary>
			public static void ConvertMaps(IntPtr mapx, IntPtr mapy, IntPtr mapxy, IntPtr mapalpha)
			{
				CvInvokeImpl.cvConvertMaps(mapx.ToPointer(), mapy.ToPointer(), mapxy.ToPointer(), mapalpha.ToPointer());
			}

			/// <summary>
			/// A null values pointer is passed, leaving the element's contents to shape alone; the
			/// next overload supplies values as an int array pointer.
			/// </summary>
			public static IntPtr CreateStructuringElementEx(int cols, int rows, int anchor_x, int anchor_y, ShapeType shape)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreateStructuringElementEx(cols, rows, anchor_x, anchor_y, (int)shape, null));
				return result;
			}

			public static IntPtr CreateStructuringElementEx(int cols, int rows, int anchor_x, int anchor_y, ShapeType shape, IntPtr values)
			{
				IntPtr result = new IntPtr(CvInvokeImpl.cvCreateStructuringElementEx(cols, rows, anchor_x, anchor_y, (int)shape, (int*)values.ToPointer()));
				return result;
			}

			/// <summary>
			/// Takes _IplConvKernel**, the address of the variable that holds the element and not
			/// the element itself.
			/// </summary>
			public static void ReleaseStructuringElement(IntPtr element)
			{
				CvInvokeImpl.cvReleaseStructuringElement((_IplConvKernel**)element.ToPointer());
			}

			/// <summary>
			/// A null element and one iteration are passed; the longer overloads replace them in
			/// turn.
			/// </summary>
			public static void Erode(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvErode(src.ToPointer(), dst.ToPointer(), null, 1);
			}

			public static void Erode(IntPtr src, IntPtr dst, IntPtr element)
			{
				CvInvokeImpl.cvErode(src.ToPointer(), dst.ToPointer(), (_IplConvKernel*)element.ToPointer(), 1);
			}

			public static void Erode(IntPtr src, IntPtr dst, IntPtr element, int iterations)
			{
				CvInvokeImpl.cvErode(src.ToPointer(), dst.ToPointer(), (_IplConvKernel*)element.ToPointer(), iterations);
			}

			public static void Dilate(IntPtr src, IntPtr dst)
			{
				CvInvokeImpl.cvDilate(src.ToPointer(), dst.ToPointer(), null, 1);
			}

			public static void Dilate(IntPtr src, IntPtr dst, IntPtr element)
			{
				CvInvokeImpl.cvDilate(src.ToPointer(), dst.ToPointer(), (_IplConvKernel*)element.ToPointer(), 1);
			}

			public static void Dilate(IntPtr src, IntPtr dst, IntPtr element, int iterations)
			{
				CvInvokeImpl.cvDilate(src.ToPointer(), dst.ToPointer(), (_IplConvKernel*)element.ToPointer(), iterations);
			}

			/// <summary>
			/// temp is forwarded with the others, so the caller supplies the scratch array;
			/// iterations default to 1.
			/// </summary>
			public static void MorphologyEx(IntPtr src, IntPtr dst, IntPtr temp, IntPtr element, MorphologyMethod operation)
			{
				CvInvokeImpl.cvMorphologyEx(src.ToPointer(), dst.ToPointer(), temp.ToPointer(), (_IplConvKernel*)element.ToPointer(), (int)operation, 1);
			}

			public static void MorphologyEx(IntPtr src, IntPtr dst, IntPtr temp, IntPtr element, MorphologyMethod operation, int iterations)
			{
				CvInvokeImpl.cvMorphologyEx(src.ToPointer(), dst.ToPointer(), temp.ToPointer(), (_IplConvKernel*)element.ToPointer(), (int)operation, iterations);
			}

			public static void Moments(IntPtr arr, IntPtr moments)
			{
				CvInvokeImpl.cvMoments(arr.ToPointer(), (CvMoments*)moments.ToPointer(), 0);
			}

			/// <summary>
			/// The bool is mapped to 1 or 0 explicitly before the native call, which takes an int.
			/// </summary>
			public static void Moments(IntPtr arr, IntPtr moments, [MarshalAs(UnmanagedType.U1)] bool binary)
			{
				CvInvokeImpl.cvMoments(arr.ToPointer(), (CvMoments*)moments.ToPointer(), binary ? 1 : 0);
			}

			/// <summary>
			/// Reads a value out of a CvMoments structure that Moments has already filled.
			/// </summary>
			public static double GetSpatialMoment(IntPtr moments, int x_order, int y_order)
			{
				double result = CvInvokeImpl.cvGetSpatialMoment((CvMoments*)moments.ToPointer(), x_order, y_order);
				return result;
			}

			public static double GetCentralMoment(IntPtr moments, int x_order, int y_order)
			{
				double result = CvInvokeImpl.cvGetCentralMoment((CvMoments*)moments.ToPointer(), x_order, y_order);
				return result;
			}

			public static double GetNormalizedCentralMoment(IntPtr moments, int x_order, int y_order)
			{
				double result = CvInvokeImpl.cvGetNormalizedCentralMoment((CvMoments*)moments.ToPointer(), x_order, y_order);
				return result;
			}

			/// <summary>
			/// hu_moments must address a CvHuMoments structure, which is filled from moments.
			/// </summary>
			public static void GetHuMoments(IntPtr moments, IntPtr hu_moments)
			{
				CvInvokeImpl.cvGetHuMoments((CvMoments*)moments.ToPointer(), (CvHuMoments*)hu_moments.ToPointer());
			}

			public static void GetQuadrangleSubPix(IntPtr src, IntPtr dst, IntPtr map_matrix)
			{
				CvInvokeImpl.cvGetQuadrangleSubPix(src.ToPointer(), dst.ToPointer(), (CvMat*)map_matrix.ToPointer());
			}

			/// <summary>
			/// result must be allocated by the caller with the size the native call expects for
			/// image and templ.
			/// </summary>
			public static void MatchTemplate(IntPtr image, IntPtr templ, IntPtr result, TemplateMatchMethod method)
			{
				CvInvokeImpl.cvMatchTemplate(image.ToPointer(), templ.ToPointer(), result.ToPointer(), (int)method);
			}

			public static float CalcEMD2(IntPtr signature1, IntPtr signature2, DistanceType distance_type)
			{
				// Five trailing arguments go down as null, so only the distance type can be chosen
				// here.
				float fr = CvInvokeImpl.cvCalcEMD2(signature1.ToPointer(), signature2.ToPointer(), (int)distance_type, null, null, null, null, null);
				return fr;
			}

			/// <summary>
			/// Uses sizeof(CvContour), 1 and 2 and a zero offset. first_contour must point to
			/// writable storage for one sequence pointer, which receives the first contour, and the
			/// return value comes straight from the native call.
			/// </summary>
			public static int FindContours(IntPtr image, IntPtr storage, IntPtr first_contour)
			{
				int result;
				CvPoint offset = CvInvokeImpl.cvPoint(0, 0);
				result = CvInvokeImpl.cvFindContours(image.ToPointer(), (CvMemStorage*)storage.ToPointer(), (CvSeq**)first_contour.ToPointer(), sizeof(CvContour), 1, 2, offset);
				return result;
			}
		}
	}
