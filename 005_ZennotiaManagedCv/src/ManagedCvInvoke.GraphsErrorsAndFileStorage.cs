/*
 * Exposes OpenCV C-API graph, tree, error-handling, file-storage, type-registry, threading and
 * smoothing functions as static methods of the partial ManagedCvInvoke class. Most methods follow
 * one pattern: they turn managed wrappers or IntPtr handles into typed native pointers, make a
 * single NativeMethods call, and wrap the returned pointer in a managed wrapper or a new IntPtr.
 * Overloads with fewer parameters fill in fixed defaults. These methods keep no state of their
 * own; the file-storage calls share the handle from OpenFileStorage, which the caller passes to
 * each write and read call before ReleaseFileStorage. A few helpers work on native structs or
 * managed arrays directly: index masks, visited-flag tests, line-iterator stepping and 3x3
 * neighbour deltas.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    public static partial class ManagedCvInvoke
    {
        /// <summary>
        /// Both trailing native arguments are null, so no edge template is copied and no pointer to
        /// the inserted edge is handed back. Only the native integer result reaches the caller.
        /// </summary>
        public unsafe static Int32 GraphAddEdge(ManagedGraph graph, Int32 start_idx, Int32 end_idx)
        {
            Int32 edge_idx;

            edge_idx = NativeMethods.cvGraphAddEdge(graph.ToCvGraphPointer(), start_idx, end_idx, null, null);

            return edge_idx;
        }

        public unsafe static Int32 GraphAddEdge(ManagedGraph graph, Int32 start_idx, Int32 end_idx, ManagedGraphEdge edge)
        {
            Int32 edge_idx;
            // The wrapped edge is passed as the template for the new edge's fields. The
            // inserted-edge output is still null, so the outcome is known only through the
            // returned integer.
            CvGraphEdge* edge_ptr = edge.ToCvGraphEdgePointer();

            edge_idx = NativeMethods.cvGraphAddEdge(graph.ToCvGraphPointer(), start_idx, end_idx, edge_ptr, null);

            return edge_idx;
        }

        /// <summary>
        /// Works like the index overload of GraphAddEdge, but the endpoints are given as wrapped
        /// vertex pointers.
        /// </summary>
        public unsafe static Int32 GraphAddEdgeByPtr(ManagedGraph graph, ManagedGraphVtx start_vtx, ManagedGraphVtx end_vtx)
        {
            Int32 edge_idx;

            edge_idx = NativeMethods.cvGraphAddEdgeByPtr(graph.ToCvGraphPointer(), start_vtx.ToCvGraphVtxPointer(), end_vtx.ToCvGraphVtxPointer(), null, null);

            return edge_idx;
        }

        public unsafe static Int32 GraphAddEdgeByPtr(ManagedGraph graph, ManagedGraphVtx start_vtx, ManagedGraphVtx end_vtx, ManagedGraphEdge edge)
        {
            Int32 edge_idx;
            // The edge is used as a template, as in the index overload; again no pointer to the
            // inserted edge is returned.
            CvGraphEdge* edge_ptr = edge.ToCvGraphEdgePointer();

            edge_idx = NativeMethods.cvGraphAddEdgeByPtr(graph.ToCvGraphPointer(), start_vtx.ToCvGraphVtxPointer(), end_vtx.ToCvGraphVtxPointer(), edge_ptr, null);

            return edge_idx;
        }

        /// <summary>
        /// Nothing is returned, so the caller is not told whether an edge existed between the two
        /// indices.
        /// </summary>
        public unsafe static void GraphRemoveEdge(ManagedGraph graph, Int32 start_idx, Int32 end_idx)
        {
            NativeMethods.cvGraphRemoveEdge(graph.ToCvGraphPointer(), start_idx, end_idx);
        }

        public unsafe static void GraphRemoveEdgeByPtr(ManagedGraph graph, ManagedGraphVtx start_vtx, ManagedGraphVtx end_vtx)
        {
            NativeMethods.cvGraphRemoveEdgeByPtr(graph.ToCvGraphPointer(), start_vtx.ToCvGraphVtxPointer(), end_vtx.ToCvGraphVtxPointer());
        }

        /// <summary>
        /// The native result is wrapped as it is, with no check. A missing edge gives a wrapper
        /// around whatever pointer the native side returns, not a null reference.
        /// </summary>
        public unsafe static ManagedGraphEdge FindGraphEdge(ManagedGraph graph, Int32 start_idx, Int32 end_idx)
        {
            return new ManagedGraphEdge(NativeMethods.cvFindGraphEdge(graph.ToCvGraphPointer(), start_idx, end_idx));
        }

        public unsafe static ManagedGraphEdge FindGraphEdgeByPtr(ManagedGraph graph, ManagedGraphVtx start_vtx, ManagedGraphVtx end_vtx)
        {
            return new ManagedGraphEdge(NativeMethods.cvFindGraphEdgeByPtr(graph.ToCvGraphPointer(), start_vtx.ToCvGraphVtxPointer(), end_vtx.ToCvGraphVtxPointer()));
        }

        /// <summary>
        /// Calls the same native function as FindGraphEdge with the same arguments, so the two give
        /// identical results.
        /// </summary>
        public unsafe static ManagedGraphEdge GraphFindEdge(ManagedGraph graph, Int32 start_idx, Int32 end_idx)
        {
            return new ManagedGraphEdge(NativeMethods.cvFindGraphEdge(graph.ToCvGraphPointer(), start_idx, end_idx));
        }

        /// <summary>
        /// Calls the same native function as FindGraphEdgeByPtr, so the two give identical results.
        /// </summary>
        public unsafe static ManagedGraphEdge GraphFindEdgeByPtr(ManagedGraph graph, ManagedGraphVtx start_vtx, ManagedGraphVtx end_vtx)
        {
            return new ManagedGraphEdge(NativeMethods.cvFindGraphEdgeByPtr(graph.ToCvGraphPointer(), start_vtx.ToCvGraphVtxPointer(), end_vtx.ToCvGraphVtxPointer()));
        }

        public unsafe static void ClearGraph(ManagedGraph graph)
        {
            // Empties the native graph in place, acting through the pointer the wrapper holds.
            NativeMethods.cvClearGraph(graph.ToCvGraphPointer());
        }

        public unsafe static Int32 GraphVtxDegree(ManagedGraph graph, Int32 vtx_idx)
        {
            // The degree is computed natively for the vertex at vtx_idx and returned unchanged.
            return NativeMethods.cvGraphVtxDegree(graph.ToCvGraphPointer(), vtx_idx);
        }

        public unsafe static Int32 GraphVtxDegreeByPtr(ManagedGraph graph, ManagedGraphVtx vtx)
        {
            return NativeMethods.cvGraphVtxDegreeByPtr(graph.ToCvGraphPointer(), vtx.ToCvGraphVtxPointer());
        }

        public unsafe static ManagedGraphScanner CreateGraphScanner(ManagedGraph graph)
        {
            // Passes a null start vertex and a mask of -1. With every bit of the mask set, no kind
            // of scanner event is filtered out.
            return new ManagedGraphScanner(NativeMethods.cvCreateGraphScanner(graph.ToCvGraphPointer(), null, -1), true);
        }

        public unsafe static ManagedGraphScanner CreateGraphScanner(ManagedGraph graph, ManagedGraphVtx vtx)
        {
            // Starts the scan at vtx while keeping the all-bits mask of -1.
            return new ManagedGraphScanner(NativeMethods.cvCreateGraphScanner(graph.ToCvGraphPointer(), vtx.ToCvGraphVtxPointer(), -1), true);
        }

        public unsafe static ManagedGraphScanner CreateGraphScanner(ManagedGraph graph, ManagedGraphVtx vtx, Int32 mask)
        {
            return new ManagedGraphScanner(NativeMethods.cvCreateGraphScanner(graph.ToCvGraphPointer(), vtx.ToCvGraphVtxPointer(), mask), true);
        }

        public unsafe static Int32 NextGraphItem(ManagedGraphScanner scanner)
        {
            // Advances the scanner by one step and returns the native event code. Call it
            // repeatedly on a scanner made by CreateGraphScanner.
            return NativeMethods.cvNextGraphItem(scanner.ToCvGraphScannerPointer());
        }

        public unsafe static ManagedGraph CloneGraph(ManagedGraph graph, ManagedMemStorage storage)
        {
            // The copy is built in the supplied storage and wrapped in a new ManagedGraph.
            return new ManagedGraph(NativeMethods.cvCloneGraph(graph.ToCvGraphPointer(), storage.ToCvMemStoragePointer()));
        }

        public unsafe static void InitFont(ref ManagedFont font, FontFlag font_face, Double hscale, Double vscale)
        {
            // Defaults are shear 0.0, thickness 1 and line type Connected8. The native font struct
            // behind font is written in place through ToCvFontPointer.
            NativeMethods.cvInitFont(font.ToCvFontPointer(), (Int32)font_face, hscale, vscale, 0.0d, 1, (int)LineTypeFlag.Connected8);

        }

        public unsafe static void InitFont(ref ManagedFont font, FontFlag font_face, Double hscale, Double vscale, Double shear)
        {
            NativeMethods.cvInitFont(font.ToCvFontPointer(), (Int32)font_face, hscale, vscale, shear, 1, (int)LineTypeFlag.Connected8);

        }

        public unsafe static void InitFont(ref ManagedFont font, FontFlag font_face, Double hscale, Double vscale, Double shear, Int32 thickness)
        {
            // Only the line type is defaulted here, to Connected8.
            NativeMethods.cvInitFont(font.ToCvFontPointer(), (Int32)font_face, hscale, vscale, shear, thickness, (int)LineTypeFlag.Connected8);

        }

        public unsafe static void InitFont(ref ManagedFont font, FontFlag font_face, Double hscale, Double vscale, Double shear, Int32 thickness, LineTypeFlag line_type)
        {
            // Both enums are cast to Int32 because the native signature takes plain ints.
            NativeMethods.cvInitFont(font.ToCvFontPointer(), (Int32)font_face, hscale, vscale, shear, thickness, (Int32)line_type);

        }

        public unsafe static void LUT(ManagedArr src, ManagedArr dst, ManagedArr lut)
        {
            // The source, destination and lookup table are all passed as native array pointers.
            // The lookup mapping runs entirely on the native side.
            NativeMethods.cvLUT(src.ToCvArrPointer(), dst.ToCvArrPointer(), lut.ToCvArrPointer());

        }

        public unsafe static void InitTreeNodeIterator(ManagedTreeNodeIterator tree_iterator, IntPtr first, int max_level)
        {
            // first is forwarded as an untyped node pointer. The iterator's native state is set up
            // in place, so NextTreeNode and PrevTreeNode can then walk from it.
            NativeMethods.cvInitTreeNodeIterator(tree_iterator.ToCvTreeNodeIteratorPointer(), first.ToPointer(), max_level);

        }

        public unsafe static IntPtr NextTreeNode(ManagedTreeNodeIterator tree_iterator)
        {
            // Returns a raw node pointer; the caller must know the node layout to read it.
            return new IntPtr(NativeMethods.cvNextTreeNode(tree_iterator.ToCvTreeNodeIteratorPointer()));
        }

        public unsafe static IntPtr PrevTreeNode(ManagedTreeNodeIterator tree_iterator)
        {
            return new IntPtr(NativeMethods.cvPrevTreeNode(tree_iterator.ToCvTreeNodeIteratorPointer()));
        }

        public unsafe static void InsertNodeIntoTree(IntPtr node, IntPtr parent, IntPtr frame)
        {
            // All three handles are passed as untyped native pointers.
            NativeMethods.cvInsertNodeIntoTree(node.ToPointer(), parent.ToPointer(), frame.ToPointer());
        }

        public unsafe static void RemoveNodeFromTree(IntPtr node, IntPtr frame)
        {
            NativeMethods.cvRemoveNodeFromTree(node.ToPointer(), frame.ToPointer());
        }

        public unsafe static ManagedSeq TreeToNodeSeq(IntPtr first, int header_size, ManagedMemStorage storage)
        {
            ManagedSeq mseq;

            // Nodes reachable from first are collected into a new native sequence in storage.
            // header_size is forwarded as the sequence header size.
            mseq = new ManagedSeq(NativeMethods.cvTreeToNodeSeq(first.ToPointer(), header_size, storage.ToCvMemStoragePointer()));

            return mseq;
        }

        public unsafe static int RegisterModule(IntPtr module_info)
        {
            int rst;

            // module_info must point to a native CvModuleInfo structure. The native status is
            // returned unchanged.
            rst = NativeMethods.cvRegisterModule((CvModuleInfo*)module_info.ToPointer());


            return rst;
        }

        public static Int32 UseOptimized(int on_off)
        {
            int rst;

            // on_off is forwarded unchanged, and the native return value is passed back unchanged.
            rst = NativeMethods.cvUseOptimized(on_off);

            return rst;
        }

        public unsafe static void GetModuleInfo(IntPtr module_name, IntPtr version, IntPtr loaded_addon_plugins)
        {
            // module_name is a char pointer, while version and loaded_addon_plugins are addresses
            // of char pointers that the native side fills in.
            NativeMethods.cvGetModuleInfo((sbyte*)module_name.ToPointer(), (sbyte**)version.ToPointer(), (sbyte**)loaded_addon_plugins.ToPointer());

        }

        public static ErrorCode GetErrStatus()
        {
            ErrorCode errCode;


            // The native int is cast straight to ErrorCode. A code with no named enum member still
            // comes back as its numeric value.
            errCode = (ErrorCode)NativeMethods.cvGetErrStatus();

            return errCode;
        }

        public static void SetErrStatus(ErrorCode status)
        {
            NativeMethods.cvSetErrStatus((Int32)status);


        }

        public static ErrorMode GetErrMode()
        {
            ErrorMode errMode;

            errMode = (ErrorMode)NativeMethods.cvGetErrMode();

            return errMode;
        }

        public static Int32 SetErrMode(ErrorMode mode)
        {
            int rst;

            // Returns the native integer result, not an ErrorMode value.
            rst = NativeMethods.cvSetErrMode((Int32)mode);

            return rst;
        }

        public unsafe static String ErrorStr(ErrorCode status)
        {
            String str;

            // The native call returns a pointer to an ANSI string. PtrToStringAnsi copies it into
            // a managed String, and it yields null if the pointer is zero.
            IntPtr retPtr = new IntPtr(NativeMethods.cvErrorStr((Int32)status));

            str = Marshal.PtrToStringAnsi(retPtr);

            return str;
        }

        public static ErrorCode ErrorFromIppStatus(int ipp_status)
        {
            ErrorCode errCode;

            // The IPP status is translated natively, and the result is then cast to ErrorCode.
            errCode = (ErrorCode)NativeMethods.cvErrorFromIppStatus(ipp_status);

            return errCode;
        }

        public unsafe static int NulDevReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
            int rst;

            // The string arguments are passed as char pointers, so each IntPtr must point to a
            // zero-terminated ANSI string.
            rst = NativeMethods.cvNulDevReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());

            return rst;
        }

        public unsafe static int StdErrReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
            int rst;

            // Same argument shape as NulDevReport, routed to a different native report handler.
            rst = NativeMethods.cvStdErrReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());


            return rst;
        }

        public unsafe static int GuiBoxReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
            int rst;

            // Same argument shape as NulDevReport, routed to the GUI-box handler.
            rst = NativeMethods.cvGuiBoxReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());


            return rst;
        }

        public unsafe static void SetMemoryManager()
        {
            // All three callbacks are passed as null; this overload offers no way to supply
            // allocator functions.
            NativeMethods.cvSetMemoryManager(null, null, null);

        }

        public unsafe static IntPtr OpenFileStorage(IntPtr filename, IntPtr memstorage, int flags)
        {
            // Returns the raw CvFileStorage pointer. Keep it in a variable, because
            // ReleaseFileStorage needs the address of that variable.
            return new IntPtr(NativeMethods.cvOpenFileStorage((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), flags));
        }

        public unsafe static void ReleaseFileStorage(IntPtr fs)
        {

            // The cast is to CvFileStorage**, so fs must be the address of a variable holding the
            // storage pointer. If the storage pointer itself is passed, the native call reads the
            // structure as though it held a pointer.
            NativeMethods.cvReleaseFileStorage((CvFileStorage**)fs.ToPointer());


        }

        public unsafe static IntPtr AttrValue(IntPtr attr, IntPtr attr_name)
        {
            // Returns the raw char pointer of the matching attribute value. Convert it with
            // Marshal.PtrToStringAnsi when a managed string is needed.
            return new IntPtr(NativeMethods.cvAttrValue((CvAttrList*)attr.ToPointer(), (sbyte*)attr_name.ToPointer()));
        }

        public unsafe static void StartWriteStruct(IntPtr fs, IntPtr name, int struct_flags)
        {
            CvAttrList attributes;


            // cvAttrList(null, null) builds an empty attribute list, so the structure is written
            // with no attributes and no type name.
            attributes = NativeMethods.cvAttrList(null, null);

            NativeMethods.cvStartWriteStruct((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), struct_flags, null, attributes);


        }

        public unsafe static void StartWriteStruct(IntPtr fs, IntPtr name, int struct_flags, IntPtr type_name)
        {
            CvAttrList attributes;

            attributes = NativeMethods.cvAttrList(null, null);


            // Identical to the shorter overload, except that type_name is forwarded instead of
            // null.
            NativeMethods.cvStartWriteStruct((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), struct_flags, (sbyte*)type_name.ToPointer(), attributes);


        }

        public unsafe static void EndWriteStruct(IntPtr fs)
        {

            // Closes the structure opened by the most recent StartWriteStruct. Start and end calls
            // must pair up and nest.
            NativeMethods.cvEndWriteStruct((CvFileStorage*)fs.ToPointer());

        }

        public unsafe static void WriteInt(IntPtr fs, IntPtr name, int value)
        {

            // The value is written under name into whatever structure is currently open on fs.
            NativeMethods.cvWriteInt((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), value);


        }

        public unsafe static void WriteReal(IntPtr fs, IntPtr name, double value)
        {

            NativeMethods.cvWriteReal((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), value);


        }

        public unsafe static void WriteString(IntPtr fs, IntPtr name, IntPtr str)
        {


            // A quote flag of 0 is forwarded as the default.
            NativeMethods.cvWriteString((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)str.ToPointer(), 0);


        }

        public unsafe static void WriteString(IntPtr fs, IntPtr name, IntPtr str, int quote)
        {


            NativeMethods.cvWriteString((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)str.ToPointer(), quote);


        }

        public unsafe static void WriteComment(IntPtr fs, IntPtr comment, int eol_comment)
        {

            // eol_comment is forwarded as an int flag choosing how the comment is placed.
            NativeMethods.cvWriteComment((CvFileStorage*)fs.ToPointer(), (sbyte*)comment.ToPointer(), eol_comment);


        }

        public unsafe static void Write(IntPtr fs, IntPtr name, IntPtr ptr)
        {
            CvAttrList attributes;

            // An empty attribute list is built, as in StartWriteStruct, before the object at ptr
            // is written.
            attributes = NativeMethods.cvAttrList(null, null);

            NativeMethods.cvWrite((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), ptr.ToPointer(), attributes);


        }

        public unsafe static void Write(IntPtr fs, IntPtr name, IntPtr ptr, CvAttrList attributes)
        {

            NativeMethods.cvWrite((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), ptr.ToPointer(), attributes);


        }

        public unsafe static void StartNextStream(IntPtr fs)
        {

            // Begins a new stream in the file. When reading, GetRootFileNode with a stream_index
            // selects among the streams.
            NativeMethods.cvStartNextStream((CvFileStorage*)fs.ToPointer());


        }

        public unsafe static void WriteRawData(IntPtr fs, ManagedArr src, int len, IntPtr dt)
        {
            // The numbers are the array's elements, not its header.
            NativeMethods.cvWriteRawData((CvFileStorage*)fs.ToPointer(), src.ToRawDataPointer(), len, (sbyte*)dt.ToPointer());


        }

        public unsafe static IntPtr GetHashedKey(IntPtr fs, IntPtr name)
        {
            // A length of -1 and a create_missing of 0 are forwarded as defaults. The returned raw
            // key pointer is what GetFileNode expects as key.
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), -1, 0));
        }

        public unsafe static IntPtr GetHashedKey(IntPtr fs, IntPtr name, int len)
        {
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), len, 0));
        }

        public unsafe static IntPtr GetHashedKey(IntPtr fs, IntPtr name, int len, int create_missing)
        {
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), len, create_missing));
        }

        public unsafe static IntPtr GetRootFileNode(IntPtr fs)
        {
            // A stream index of 0 selects the first stream.
            return new IntPtr(NativeMethods.cvGetRootFileNode((CvFileStorage*)fs.ToPointer(), 0));
        }

        public unsafe static IntPtr GetRootFileNode(IntPtr fs, int stream_index)
        {
            return new IntPtr(NativeMethods.cvGetRootFileNode((CvFileStorage*)fs.ToPointer(), stream_index));
        }

        public unsafe static IntPtr GetFileNode(IntPtr fs, IntPtr map, IntPtr key)
        {
            // key should be a hash node from GetHashedKey. create_missing defaults to 0.
            return new IntPtr(NativeMethods.cvGetFileNode((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (CvStringHashNode*)key.ToPointer(), 0));
        }

        public unsafe static IntPtr GetFileNode(IntPtr fs, IntPtr map, IntPtr key, int create_missing)
        {
            return new IntPtr(NativeMethods.cvGetFileNode((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (CvStringHashNode*)key.ToPointer(), create_missing));
        }

        public unsafe static IntPtr GetFileNodeByName(IntPtr fs, IntPtr map, IntPtr name)
        {
            // Looks up by a plain name string, not by a precomputed hashed key.
            return new IntPtr(NativeMethods.cvGetFileNodeByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer()));
        }

        public unsafe static IntPtr Read(IntPtr fs, IntPtr node)
        {
            // Null attributes are passed. The result is a raw pointer to the object decoded from
            // node.
            return new IntPtr(NativeMethods.cvRead((CvFileStorage*)fs.ToPointer(), (CvFileNode*)node.ToPointer(), null));
        }

        public unsafe static IntPtr Read(IntPtr fs, IntPtr node, IntPtr attributes)
        {
            return new IntPtr(NativeMethods.cvRead((CvFileStorage*)fs.ToPointer(), (CvFileNode*)node.ToPointer(), (CvAttrList*)attributes.ToPointer()));
        }

        public unsafe static void StartReadRawData(IntPtr fs, ManagedArr src, IntPtr reader)
        {
            // The array pointer is cast to CvFileNode*, so src must wrap a file node. The reader
            // is initialised here and then advanced by ReadRawDataSlice, so this call must come
            // first, with the same fs and reader.
            NativeMethods.cvStartReadRawData((CvFileStorage*)fs.ToPointer(), (CvFileNode*)src.ToCvArrPointer(), (CvSeqReader*)reader.ToPointer());


        }

        public unsafe static void ReadRawDataSlice(IntPtr fs, IntPtr reader, int count, ManagedArr dst, IntPtr dt)
        {
            // The numbers go into the array's elements, not its header.
            NativeMethods.cvReadRawDataSlice((CvFileStorage*)fs.ToPointer(), (CvSeqReader*)reader.ToPointer(), count, dst.ToRawDataPointer(), (sbyte*)dt.ToPointer());

        }

        public unsafe static void ReadRawData(IntPtr fs, ManagedArr src, ManagedArr dst, IntPtr dt)
        {
            // As in StartReadRawData, src must wrap a file node pointer; the numbers go into the
            // elements of dst, not its header.
            NativeMethods.cvReadRawData((CvFileStorage*)fs.ToPointer(), (CvFileNode*)src.ToCvArrPointer(), dst.ToRawDataPointer(), (sbyte*)dt.ToPointer());


        }

        public unsafe static void WriteFileNode(IntPtr fs, IntPtr new_node_name, IntPtr node, int embed)
        {

            // embed is forwarded unchanged as an int flag.
            NativeMethods.cvWriteFileNode((CvFileStorage*)fs.ToPointer(), (sbyte*)new_node_name.ToPointer(), (CvFileNode*)node.ToPointer(), embed);


        }

        public unsafe static IntPtr GetFileNodeName(IntPtr node)
        {
            // Returns the raw char pointer of the node's name, not a managed string.
            return new IntPtr(NativeMethods.cvGetFileNodeName((CvFileNode*)node.ToPointer()));
        }

        public unsafe static void RegisterType(IntPtr info)
        {
            // info must point to a native CvTypeInfo structure.
            NativeMethods.cvRegisterType((CvTypeInfo*)info.ToPointer());


        }

        public unsafe static void UnregisterType(IntPtr type_name)
        {

            NativeMethods.cvUnregisterType((sbyte*)type_name.ToPointer());


        }

        public unsafe static IntPtr FirstType()
        {
            // Returns the first entry of the native type registry as a raw pointer.
            return new IntPtr(NativeMethods.cvFirstType());
        }

        public unsafe static IntPtr FindType(IntPtr type_name)
        {
            return new IntPtr(NativeMethods.cvFindType((sbyte*)type_name.ToPointer()));
        }

        public unsafe static IntPtr TypeOf(IntPtr struct_ptr)
        {
            return new IntPtr(NativeMethods.cvTypeOf(struct_ptr.ToPointer()));
        }

        public unsafe static void Release(IntPtr struct_ptr)
        {
            // The cast is to void**, so struct_ptr must be the address of a variable holding the
            // structure pointer, as with ReleaseFileStorage.
            NativeMethods.cvRelease((void**)struct_ptr.ToPointer());


        }

        public unsafe static IntPtr Clone(IntPtr struct_ptr)
        {
            // Returns a raw pointer to the native copy of the structure.
            return new IntPtr(NativeMethods.cvClone(struct_ptr.ToPointer()));
        }

        public unsafe static void Save(IntPtr filename, IntPtr struct_ptr)
        {
            CvAttrList attributes;

            // An empty attribute list is built, and null is passed for both the name and the
            // comment.
            attributes = NativeMethods.cvAttrList(null, null);

            NativeMethods.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), null, null, attributes);

        }

        public unsafe static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name)
        {
            CvAttrList attributes;

            attributes = NativeMethods.cvAttrList(null, null);

            NativeMethods.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), null, attributes);
        }

        public unsafe static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name, IntPtr comment)
        {
            CvAttrList attributes;

            attributes = NativeMethods.cvAttrList(null, null);

            NativeMethods.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)comment.ToPointer(), attributes);

        }

        public unsafe static void Save(IntPtr filename, IntPtr struct_ptr, IntPtr name, IntPtr comment, CvAttrList attributes)
        {

            // All five arguments are forwarded, including the caller's attribute list.
            NativeMethods.cvSave((sbyte*)filename.ToPointer(), struct_ptr.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)comment.ToPointer(), attributes);


        }

        public unsafe static IntPtr Load(IntPtr filename)
        {
            // memstorage, name and real_name are all passed as null.
            return new IntPtr(NativeMethods.cvLoad((sbyte*)filename.ToPointer(), null, null, null));
        }

        public unsafe static IntPtr Load(IntPtr filename, IntPtr memstorage)
        {
            return new IntPtr(NativeMethods.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), null, null));
        }

        public unsafe static IntPtr Load(IntPtr filename, IntPtr memstorage, IntPtr name)
        {
            return new IntPtr(NativeMethods.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), (sbyte*)name.ToPointer(), null));
        }

        public unsafe static IntPtr Load(IntPtr filename, IntPtr memstorage, IntPtr name, IntPtr real_name)
        {
            // real_name is the address of a char pointer that the native side fills in.
            return new IntPtr(NativeMethods.cvLoad((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), (sbyte*)name.ToPointer(), (sbyte**)real_name.ToPointer()));
        }

        public static Int64 GetTickCount()
        {
            // Raw tick counter. Divide the difference between two readings by GetTickFrequency to
            // turn it into time.
            return NativeMethods.cvGetTickCount();
        }

        public static Double GetTickFrequency()
        {
            return NativeMethods.cvGetTickFrequency();
        }

        public static Int32 GetNumThreads()
        {
            int rst;

            rst = NativeMethods.cvGetNumThreads();

            return rst;
        }

        public static void SetNumThreads()
        {
            // A negative count restores OpenCV 4.6's default (2.x used 0, which 4.6 takes as one thread).
            NativeMethods.cvSetNumThreads(-1);

        }

        public static void SetNumThreads(Int32 threads)
        {
            // threads is forwarded unchanged to the native setter.
            NativeMethods.cvSetNumThreads(threads);

        }

        public static Int32 GetThreadNum()
        {
            // Returns the native index of the calling thread.
            return NativeMethods.cvGetThreadNum();
        }

        public unsafe static IntPtr GetGraphVtx(IntPtr graph, int idx)
        {
            // The graph pointer is cast to CvSet*, and the vertex at idx is fetched as a set
            // element.
            return new IntPtr(NativeMethods.cvGetSetElem((CvSet*)graph.ToPointer(), idx));
        }

        public unsafe static int GraphVtxIdx(IntPtr graph, IntPtr vtx)
        {
            int rst;

            // Keeps the low 26 bits of the vertex flags. For example, flags 0x04000005 give 5.
            rst = ((((CvGraphVtx*)vtx.ToPointer())->flags) & 0x03FFFFFF);


            return rst;
        }

        public unsafe static int GraphEdgeIdx(IntPtr graph, IntPtr edge)
        {
            int rst;

            // Applies the same 26-bit mask to the edge flags.
            rst = ((((CvGraphEdge*)edge.ToPointer())->flags) & 0x03FFFFFF);


            return rst;
        }

        public unsafe static int GraphGetVtxCount(IntPtr graph)
        {
            int rst;

            // Reads active_count straight from the native graph header, with no native call.
            rst = ((CvGraph*)graph.ToPointer())->active_count;

            return rst;
        }

        public unsafe static bool IS_GRAPH_VERTEX_VISITED(IntPtr vtx)
        {
            // Tests the NativeMethods.CV_GRAPH_ITEM_VISITED_FLAG bit in the vertex flags.
            return (((CvGraphVtx*)vtx.ToPointer())->flags & NativeMethods.CV_GRAPH_ITEM_VISITED_FLAG) != 0;
        }

        public unsafe static bool IS_GRAPH_EDGE_VISITED(IntPtr edge)
        {

            // Tests the same visited bit in the edge flags.
            return (((CvGraphEdge*)edge.ToPointer())->flags & NativeMethods.CV_GRAPH_ITEM_VISITED_FLAG) != 0;
        }

        public unsafe static void NEXT_LINE_POINT(IntPtr line_iterator)
        {
            CvLineIterator* iterator = (CvLineIterator*)line_iterator.ToPointer();
            // t is -1 (all bits set) when err is negative and 0 otherwise. The & below therefore
            // keeps or drops plus_delta and plus_step without a branch.
            Int32 t = ((iterator->err) < 0) ? -1 : 0;
            // Example: err = -2, minus_delta = -4 and plus_delta = 6 give t = -1, so err becomes
            // -2 + (-4 + 6) = 0. With err = 0, t is 0 and err becomes -4.
            iterator->err += (iterator->minus_delta + (iterator->plus_delta & t));
            // t was computed before err changed, so the pointer moves by the same choice as the
            // error update.
            iterator->ptr += (iterator->minus_step + (iterator->plus_step & t));
        }

        public unsafe static void DecRefData(ManagedArr arr)
        {
            NativeMethods.cvDecRefData(arr.ToCvArrPointer());
        }

        public unsafe static int IncRefData(ManagedArr arr)
        {
            int rst;

            // The native reference-count result is returned unchanged.
            rst = NativeMethods.cvIncRefData(arr.ToCvArrPointer());
            return rst;
        }

        public unsafe static ManagedMat GetRow(ManagedArr arr, ManagedMat submat, int row)
        {
            ManagedMat mat;

            // submat receives the header for the given row of arr. The native result is wrapped
            // with false as its second argument.
            mat = new ManagedMat(NativeMethods.cvGetRow(arr.ToCvArrPointer(), submat.ToCvMatPointer(), row), false);
            return mat;
        }

        public unsafe static ManagedMat GetCol(ManagedArr arr, ManagedMat submat, int col)
        {
            ManagedMat mat;

            // Works like GetRow, with submat receiving the header for the given column.
            mat = new ManagedMat(NativeMethods.cvGetCol(arr.ToCvArrPointer(), submat.ToCvMatPointer(), col), false);
            return mat;
        }

        public unsafe static ManagedSparseNode GetNextSparseNode(ManagedSparseMatIterator mat_iterator)
        {
            // Advances the iterator and wraps the returned node pointer without a null check.
            return new ManagedSparseNode(NativeMethods.cvGetNextSparseNode(mat_iterator.ToCvSparseMatIteratorPointer()));
        }

        public unsafe static ManagedSeq CloneSeq(ManagedSeq seq)
        {
            ManagedSeq mseq;

            // A null storage is passed to the native clone.
            mseq = new ManagedSeq(NativeMethods.cvCloneSeq(seq.ToCvSeqPointer(), null));

            return mseq;
        }

        public unsafe static ManagedSeq CloneSeq(ManagedSeq seq, ManagedMemStorage storage)
        {
            ManagedSeq mseq;

            mseq = new ManagedSeq(NativeMethods.cvCloneSeq(seq.ToCvSeqPointer(), storage.ToCvMemStoragePointer()));

            return mseq;
        }

        public unsafe static ManagedSetElem SetNew(ManagedSet set_header)
        {
            ManagedSetElem elem;

            // Adds an element to the native set and wraps the returned pointer.
            elem = new ManagedSetElem(NativeMethods.cvSetNew(set_header.ToCvSetPointer()));


            return elem;
        }

        public unsafe static void SetRemoveByPtr(ManagedSet set_header, ManagedSetElem elem)
        {
            // The element pointer is cast to void* to match the native signature.
            NativeMethods.cvSetRemoveByPtr(set_header.ToCvSetPointer(), (void*)elem.ToCvSetElemPointer());

        }

        public unsafe static ManagedSetElem GetSetElem(ManagedSet set_header, int index)
        {
            ManagedSetElem elem;

            // The element at index is wrapped as returned, without a null check.
            elem = new ManagedSetElem(NativeMethods.cvGetSetElem(set_header.ToCvSetPointer(), index));


            return elem;
        }

        public unsafe static int ReadInt(ManagedFileNode node)
        {

            int rst;

            // 0 is passed as the default value the native read falls back to.
            rst = NativeMethods.cvReadInt(node.ToCvFileNodePointer(), 0);

            return rst;
        }

        public unsafe static int ReadInt(ManagedFileNode node, int default_value)
        {

            int rst;

            rst = NativeMethods.cvReadInt(node.ToCvFileNodePointer(), default_value);

            return rst;
        }

        public unsafe static double ReadReal(ManagedFileNode node)
        {

            double rst;

            // 0.0 is passed as the default value the native read falls back to.
            rst = NativeMethods.cvReadReal(node.ToCvFileNodePointer(), 0.0);

            return rst;
        }

        public unsafe static double ReadReal(ManagedFileNode node, double default_value)
        {

            double rst;

            rst = NativeMethods.cvReadReal(node.ToCvFileNodePointer(), default_value);

            return rst;
        }

        public unsafe static String ReadString(ManagedFileNode node)
        {
            String str;

            // A null default is passed. If the native result is a zero pointer, PtrToStringAnsi
            // returns null.
            IntPtr instr = new IntPtr(NativeMethods.cvReadString(node.ToCvFileNodePointer(), null));

            str = Marshal.PtrToStringAnsi(instr);

            return str;
        }


        /// <summary>
        /// Fills deltas[0..7] with offsets to a pixel's eight neighbours. The order starts at the
        /// right and runs counter-clockwise as seen on screen: right, up-right, up, up-left, left,
        /// down-left, down, down-right. step is the row stride and nch the element stride. For step
        /// 100 and nch 3 the result is 3, -97, -100, -103, -3, 97, 100, 103. deltas needs at least
        /// 8 entries.
        /// </summary>
        public static void INIT_3X3_DELTAS(Int16[] deltas, Int16 step, Int16 nch)
        {

            deltas[0] = nch;
            deltas[1] = (Int16)((-step) + nch);
            deltas[2] = (short)(-step);
            deltas[3] = (Int16)((-step) - nch);
            deltas[4] = (short)(-nch);
            deltas[5] = (Int16)(step - nch);
            deltas[6] = step;
            deltas[7] = (Int16)(step + nch);


        }

        /// <summary>
        /// The explicit casts keep only the low 8 bits in an unchecked context. For example, step
        /// 100 and nch 30 make deltas[7] = 130, which becomes -126.
        /// </summary>
        public static void INIT_3X3_DELTAS(SByte[] deltas, SByte step, SByte nch)
        {

            deltas[0] = nch;
            deltas[1] = (SByte)((-step) + nch);
            deltas[2] = (SByte)(-step);
            deltas[3] = (SByte)((-step) - nch);
            deltas[4] = (SByte)(-nch);
            deltas[5] = (SByte)(step - nch);
            deltas[6] = step;
            deltas[7] = (SByte)(step + nch);


        }

        /// <summary>
        /// No narrowing casts are needed here, because the arithmetic is already done in Int32.
        /// </summary>
        public static void INIT_3X3_DELTAS(Int32[] deltas, Int32 step, Int32 nch)
        {

            deltas[0] = nch;
            deltas[1] = (-step) + nch;
            deltas[2] = -step;
            deltas[3] = (-step) - nch;
            deltas[4] = -nch;
            deltas[5] = step - nch;
            deltas[6] = step;
            deltas[7] = step + nch;


        }

        public unsafe static void Smooth(ManagedArr src, ManagedArr dst)
        {
            // Defaults are a Gaussian filter with size1 3, size2 0 and both sigmas 0.0.
            NativeMethods.cvSmooth(src.ToCvArrPointer(), dst.ToCvArrPointer(), (int)SmoothType.Gaussian, 3, 0, 0.0d, 0.0d);

        }

        public unsafe static void Smooth(ManagedArr src, ManagedArr dst, SmoothType smoothtype)
        {
            // Uses the caller's filter type with the same defaults: size 3, size2 0 and zero
            // sigmas.
            NativeMethods.cvSmooth(src.ToCvArrPointer(), dst.ToCvArrPointer(), (int)smoothtype, 3, 0, 0.0d, 0.0d);



        }

    }
}
