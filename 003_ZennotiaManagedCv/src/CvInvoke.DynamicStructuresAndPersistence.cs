using System;
using Zennotia.ManagedCv;
using System.Runtime.InteropServices;
namespace Zennotia.ManagedCv
{
    public static partial class CvInvoke
    {
        /// <summary>
        /// Prepends an element to the beginning of the sequence. Allocates new block if necessary.
        /// </summary>
        public static unsafe IntPtr SeqPushFront(IntPtr seq)
        {
            // Passing null for the element makes room at the front without copying anything in.
            // The caller fills the slot through the returned pointer before the sequence is read.
            return new IntPtr(NativeMethods.cvSeqPushFront((CvSeq*)seq.ToPointer(), (void*)null));
        }

        /// <summary>
        /// Appends an element to the beginning of the sequence. Allocates new block if necessary.
        /// </summary>
        public static unsafe IntPtr SeqPushFront(IntPtr seq, IntPtr element)
        {
            // The element is copied from the given address, which must hold elem_size bytes. The
            // returned pointer refers to the copy inside the sequence, not to the caller's buffer.
            return new IntPtr(NativeMethods.cvSeqPushFront((CvSeq*)seq.ToPointer(), (void*)element));
        }


        /// <summary>
        /// Removes an element from the end of the sequence.
        /// </summary>
        public static unsafe void SeqPop(IntPtr seq)
        {
            // With null nothing is copied out, so the removed element's contents are lost.
            NativeMethods.cvSeqPop((CvSeq*)seq.ToPointer(), (void*)null);
        }

        /// <summary>
        /// Removes an element from the end of the sequence. Optionally copies the element to the location pointed to by element.
        /// </summary>
        public static unsafe void SeqPop(IntPtr seq, IntPtr element)
        {
            NativeMethods.cvSeqPop((CvSeq*)seq.ToPointer(), (void*)element);
        }


        /// <summary>
        /// Removes an element from the beginning of the sequence.
        /// </summary>
        public static unsafe void SeqPopFront(IntPtr seq)
        {
            NativeMethods.cvSeqPopFront((CvSeq*)seq.ToPointer(), (void*)null);
        }

        /// <summary>
        /// Removes an element from the beginning of the sequence and copies it to the location pointed to by element.
        /// </summary>
        public static unsafe void SeqPopFront(IntPtr seq, IntPtr element)
        {
            NativeMethods.cvSeqPopFront((CvSeq*)seq.ToPointer(), (void*)element);
        }


        /// <summary>
        /// Adds several elements to the end of the sequence.
        /// </summary>
        public static unsafe void SeqPushMulti(IntPtr seq, IntPtr elements, int count)
        {
            // The trailing 0 means the elements are appended at the end. The buffer must hold
            // count elements of the sequence's element size.
            NativeMethods.cvSeqPushMulti((CvSeq*)seq.ToPointer(), (void*)elements, count, 0);
        }

        /// <summary>
        /// Inserts or appends several elements to the beginning or the end of the sequence.
        /// </summary>
        public static unsafe void SeqPushMulti(IntPtr seq, IntPtr elements, int count, [MarshalAs(UnmanagedType.U1)] bool in_front)
        {
            // The bool is mapped to 1 or 0 because the native flag is an int. The U1 marshaling
            // attribute only matters if this method is itself exposed across interop.
            NativeMethods.cvSeqPushMulti((CvSeq*)seq.ToPointer(), (void*)elements, count, in_front ? 1 : 0);
        }


        /// <summary>
        /// Removes several elements from the end of the sequence.
        /// </summary>
        public static unsafe void SeqPopMulti(IntPtr seq, IntPtr elements, int count)
        {
            // The trailing 0 takes the elements from the end. Elements must have room for count
            // elements, because the removed items are written there.
            NativeMethods.cvSeqPopMulti((CvSeq*)seq.ToPointer(), (void*)elements, count, 0);
        }

        /// <summary>
        /// Removes several elements from either end of the sequence.
        /// </summary>
        public static unsafe void SeqPopMulti(IntPtr seq, IntPtr elements, int count, [MarshalAs(UnmanagedType.U1)] bool in_front)
        {
            NativeMethods.cvSeqPopMulti((CvSeq*)seq.ToPointer(), (void*)elements, count, in_front ? 1 : 0);
        }


        /// <summary>
        /// Inserts an element in the middle of sequence.
        /// </summary>
        public static unsafe IntPtr SeqInsert(IntPtr seq, int before_index)
        {
            // Null reserves a slot at before_index without copying anything in, so the returned
            // element is left for the caller to fill.
            return new IntPtr(NativeMethods.cvSeqInsert((CvSeq*)seq.ToPointer(), before_index, (void*)null));
        }

        /// <summary>
        /// Inserts an element in the middle of sequence. Optionally copies the inserted element from the specified location.
        /// </summary>
        public static unsafe IntPtr SeqInsert(IntPtr seq, int before_index, IntPtr element)
        {
            return new IntPtr(NativeMethods.cvSeqInsert((CvSeq*)seq.ToPointer(), before_index, (void*)element));
        }


        /// <summary>
        /// Removes an element from the middle of sequence.
        /// </summary>
        public static unsafe void SeqRemove(IntPtr seq, int index)
        {
            NativeMethods.cvSeqRemove((CvSeq*)seq.ToPointer(), index);
        }

        /// <summary>
        /// Clears the sequence.
        /// </summary>
        public static unsafe void ClearSeq(IntPtr seq)
        {
            NativeMethods.cvClearSeq((CvSeq*)seq.ToPointer());
        }

        /// <summary>
        /// Finds the element with the specified index.
        /// </summary>
        public static unsafe IntPtr GetSeqElem(IntPtr seq, int index)
        {
            return new IntPtr(NativeMethods.cvGetSeqElem((CvSeq*)seq.ToPointer(), index));
        }

        /// <summary>
        /// Returns index of element with specified pointer.
        /// </summary>
        public static unsafe int SeqElemIdx(IntPtr seq, IntPtr element)
        {
            // Null skips reporting the containing block. Only the index is wanted here.
            return NativeMethods.cvSeqElemIdx((CvSeq*)seq.ToPointer(), (void*)element, null);
        }

        /// <summary>
        /// Returns index and the containing block of a sequence element.
        /// </summary>
        public static unsafe int SeqElemIdx(IntPtr seq, IntPtr element, IntPtr block)
        {
            // The block argument is read as a pointer to a block pointer, so it must address
            // writable space for one pointer. The containing block is stored there; a zero IntPtr
            // passes null, which asks for the index only.
            return NativeMethods.cvSeqElemIdx((CvSeq*)seq.ToPointer(), (void*)element, (CvSeqBlock**)block.ToPointer());
        }


        /// <summary>
        /// Initializes the process of writing data to a sequence.
        /// </summary>
        public static unsafe void StartAppendToSeq(IntPtr seq, IntPtr writer)
        {
            NativeMethods.cvStartAppendToSeq((CvSeq*)seq.ToPointer(), (CvSeqWriter*)writer.ToPointer());
        }


        /// <summary>
        /// Creates a new sequence.
        /// </summary>
        public static unsafe void StartWriteSeq(SeqFlag seq_flags, int header_size, int elem_size, IntPtr storage, IntPtr writer)
        {
            NativeMethods.cvStartWriteSeq((int)seq_flags, header_size, elem_size, (CvMemStorage*)storage.ToPointer(), (CvSeqWriter*)writer.ToPointer());
        }


        /// <summary>
        /// Finishes the process of writing a sequence.
        /// </summary>
        public static unsafe IntPtr EndWriteSeq(IntPtr writer)
        {
            return new IntPtr(NativeMethods.cvEndWriteSeq((CvSeqWriter*)writer.ToPointer()));
        }


        /// <summary>
        /// Updates sequence headers from the temporary storage.
        /// </summary>
        public static unsafe void FlushSeqWriter(IntPtr writer)
        {
            NativeMethods.cvFlushSeqWriter((CvSeqWriter*)writer.ToPointer());
        }


        /// <summary>
        /// Initializes process of sequential reading from sequence.
        /// </summary>
        public static unsafe void StartReadSeq(IntPtr seq, IntPtr reader)
        {
            // The 0 starts the reader at the beginning and moves it forward. The reader must point
            // at caller-owned memory big enough for a native reader struct.
            NativeMethods.cvStartReadSeq((CvSeq*)seq.ToPointer(), (CvSeqReader*)reader.ToPointer(), 0);
        }

        /// <summary>
        /// Initializes process of sequential reading from sequence.
        /// </summary>
        public static unsafe void StartReadSeq(IntPtr seq, IntPtr reader, [MarshalAs(UnmanagedType.U1)] bool reverse)
        {
            NativeMethods.cvStartReadSeq((CvSeq*)seq.ToPointer(), (CvSeqReader*)reader.ToPointer(), reverse ? 1 : 0);
        }


        /// <summary>
        /// Returns the current reader position.
        /// </summary>
        public static unsafe int GetSeqReaderPos(IntPtr reader)
        {
            return NativeMethods.cvGetSeqReaderPos((CvSeqReader*)reader.ToPointer());
        }


        /// <summary>
        /// Moves the reader to the specified position.
        /// </summary>
        public static unsafe void SetSeqReaderPos(IntPtr reader, int index)
        {
            // The 0 makes index absolute. The overload with is_relative set offsets from the
            // current position instead.
            NativeMethods.cvSetSeqReaderPos((CvSeqReader*)reader.ToPointer(), index, 0);
        }

        /// <summary>
        /// Moves the reader to the specified position.
        /// </summary>
        public static unsafe void SetSeqReaderPos(IntPtr reader, int index, [MarshalAs(UnmanagedType.U1)] bool is_relative)
        {
            NativeMethods.cvSetSeqReaderPos((CvSeqReader*)reader.ToPointer(), index, is_relative ? 1 : 0);
        }


        /// <summary>
        /// Copies a sequence to one continuous block of memory.
        /// </summary>
        public static unsafe IntPtr CvtSeqToArray(IntPtr seq, IntPtr elements)
        {
            // The slice from 0 to 0x3FFFFFFF covers every element, because that end index is far
            // beyond any real sequence length. With it the whole sequence is copied, so elements
            // must have room for the total count times the element size.
            CvSlice wholeSeq = NativeMethods.cvSlice(0, 0x3FFFFFFF);
            // The return value is the elements pointer passed in, so callers can chain on it; the
            // copy itself goes into that caller-owned buffer.
            return new IntPtr(NativeMethods.cvCvtSeqToArray((CvSeq*)seq.ToPointer(), (void*)elements, wholeSeq));
        }

        /// <summary>
        /// Constructs a sequence from an array.
        /// </summary>
        public static unsafe IntPtr MakeSeqHeaderForArray(SeqFlag seq_type, int header_size, int elem_size, IntPtr elements, int total, IntPtr seq, IntPtr block)
        {
            return new IntPtr(NativeMethods.cvMakeSeqHeaderForArray((int)seq_type, header_size, elem_size, (void*)elements, total, (CvSeq*)seq.ToPointer(), (CvSeqBlock*)block.ToPointer()));
        }


        /// <summary>
        /// Inserts an array in the middle of a sequence.
        /// </summary>
        public static unsafe void SeqInsertSlice(IntPtr seq, int before_index, IntPtr from_arr)
        {
                  // from_arr is passed untyped as void*, so it must point at a native array header
                  // the library accepts. A raw element buffer is not accepted here.
                  NativeMethods.cvSeqInsertSlice((CvSeq*)seq.ToPointer(), before_index, (void*)from_arr);
        }


        /// <summary>
        /// Reverses the order of a sequence.
        /// </summary>
        public static unsafe  void SeqInvert(IntPtr seq)
        {
             NativeMethods.cvSeqInvert((CvSeq*)seq.ToPointer());
        }
        /// <summary>
        /// Moves the reader to the next block.
        /// </summary>
        public static unsafe void ChangeSeqBlock(IntPtr reader, int direction)
        {
              // The reader goes across as an untyped pointer. The same native call accepts both
              // reader and writer layouts, which share a common header.
              NativeMethods.cvChangeSeqBlock((void*)reader.ToPointer(), direction);
        }

        /// <summary>
        /// Creates a new block for writer.
        /// </summary>
        public static unsafe void CreateSeqBlock(IntPtr writer)
        {
                  NativeMethods.cvCreateSeqBlock((CvSeqWriter*)writer.ToPointer());
        }



        /// <summary>
        /// Creates a set.
        /// </summary>
        public static unsafe IntPtr CreateSet(int set_flags, int header_size, int elem_size, IntPtr storage)
        {
             return new IntPtr(NativeMethods.cvCreateSet(set_flags, header_size, elem_size, (CvMemStorage*)storage.ToPointer()));
        }


        /// <summary>
        /// Occupies a node in the set.
        /// </summary>
        public static unsafe int SetAdd(IntPtr set_header)
        {
            // Null element and null out-pointer occupy a free node without copying anything and
            // return only its index.
            return NativeMethods.cvSetAdd((CvSet*)set_header.ToPointer(), (CvSetElem*)null, null);
        }

        /// <summary>
        /// Adds an element to a set (fast variant).
        /// </summary>
        public static unsafe int SetAdd(IntPtr set_header, IntPtr elem)
        {
            return NativeMethods.cvSetAdd((CvSet*)set_header.ToPointer(), (CvSetElem*)elem.ToPointer(), (CvSetElem**)null);
        }

        /// <summary>
        /// Occupies a node in the set and optinally copies a set element to the allocated location.
        /// </summary>
        public static unsafe int SetAdd(IntPtr set_header, IntPtr elem, IntPtr inserted_elem)
        {
            // inserted_elem must address writable space for one pointer, because the native side
            // stores the new node's address there.
            return NativeMethods.cvSetAdd((CvSet*)set_header.ToPointer(), (CvSetElem*)elem.ToPointer(), (CvSetElem**)inserted_elem.ToPointer());
        }


        /// <summary>
        /// Removes element from set.
        /// </summary>
        public static unsafe void SetRemove(IntPtr set_header, int index)
        {
                  NativeMethods.cvSetRemove((CvSet*)set_header.ToPointer(), index);
        }


        /// <summary>
        /// Removes all elements from the set.
        /// </summary>
        public static unsafe void ClearSet(IntPtr set_header)
        {
          NativeMethods.cvClearSet((CvSet*)set_header.ToPointer());
        }



        /// <summary>
        /// Creates a graph.
        /// </summary>
        public static unsafe IntPtr CreateGraph(int graph_flags, int header_size, int vtx_size, int edge_size, IntPtr storage)
        {
             return new IntPtr(NativeMethods.cvCreateGraph(graph_flags, header_size, vtx_size,edge_size,(CvMemStorage*)storage.ToPointer()));
        }

        /// <summary>
        /// Adds a vertex to a graph.
        /// </summary>
        public static unsafe  int GraphAddVtx(IntPtr graph)
        {
          // Null arguments add an empty vertex and return only its index. There is no pointer to
          // the new vertex.
          return NativeMethods.cvGraphAddVtx((CvGraph*)graph.ToPointer(), (CvGraphVtx*)null, null);
        }

        /// <summary>
        /// Adds a vertex to a graph.
        /// </summary>
        public static unsafe  int GraphAddVtx(IntPtr graph, IntPtr vtx)
        {
            return NativeMethods.cvGraphAddVtx((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()), null);
        }

        /// <summary>
        /// Adds a vertex to a graph.
        /// </summary>
        public static unsafe  int GraphAddVtx(IntPtr graph, IntPtr vtx, IntPtr inserted_vtx)
        {
            // inserted_vtx receives a vertex pointer, so it must address storage for one pointer.
            return NativeMethods.cvGraphAddVtx((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()), (CvGraphVtx**)(inserted_vtx.ToPointer()));
        }


        /// <summary>
        /// Removes a vertex from a graph.
        /// </summary>
        public static unsafe  int GraphRemoveVtx(IntPtr graph, int index)
        {
          return NativeMethods.cvGraphRemoveVtx((CvGraph*)graph.ToPointer(), index);
        }

        /// <summary>
        /// Removes a vertex from a graph.
        /// </summary>
        public static unsafe  int GraphRemoveVtxByPtr(IntPtr graph, IntPtr vtx)
        {
          return NativeMethods.cvGraphRemoveVtxByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()));
        }


        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdge(IntPtr graph, int start_idx, int end_idx)
        {
          // With no edge template, the new edge is left uninitialized beyond its links. The int
          // return reports whether an edge was added or one already existed.
          return NativeMethods.cvGraphAddEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx, (CvGraphEdge*)null, null);
        }

        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdge(IntPtr graph, int start_idx, int end_idx, IntPtr edge)
        {
            return NativeMethods.cvGraphAddEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx, (CvGraphEdge*)(edge.ToPointer()), null);
        }

        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdge(IntPtr graph, int start_idx, int end_idx, IntPtr edge, IntPtr inserted_edge)
        {
            // inserted_edge receives an edge pointer, so it must point at storage for one pointer.
            return NativeMethods.cvGraphAddEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx, (CvGraphEdge*)(edge.ToPointer()), (CvGraphEdge**)(inserted_edge.ToPointer()));
        }


        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx)
        {
            return NativeMethods.cvGraphAddEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer()), (CvGraphEdge*)null, null);
        }

        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx, IntPtr edge)
        {
            return NativeMethods.cvGraphAddEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer()), (CvGraphEdge*)(edge.ToPointer()), null);
        }

        /// <summary>
        /// Adds an edge to a graph.
        /// </summary>
        public static unsafe  int GraphAddEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx, IntPtr edge, IntPtr inserted_edge)
        {
            return NativeMethods.cvGraphAddEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer()), (CvGraphEdge*)(edge.ToPointer()), (CvGraphEdge**)(inserted_edge.ToPointer()));
        }


        /// <summary>
        /// Removes an edge from a graph.
        /// </summary>
        public static unsafe void GraphRemoveEdge(IntPtr graph, int start_idx, int end_idx)
        {
                  NativeMethods.cvGraphRemoveEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx);
        }


        /// <summary>
        /// Removes an edge from a graph.
        /// </summary>
        public static unsafe void GraphRemoveEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx)
        {
            NativeMethods.cvGraphRemoveEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer()));
        }



        /// <summary>
        /// Finds an edge in a graph.
        /// </summary>
        public static unsafe IntPtr FindGraphEdge(IntPtr graph, int start_idx, int end_idx)
        {
            return new IntPtr(NativeMethods.cvFindGraphEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx));
        }

        /// <summary>
        /// Finds edge in graph.
        /// </summary>
        public static unsafe IntPtr FindGraphEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx)
        {
            return new IntPtr(NativeMethods.cvFindGraphEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer())));
        }

        /// <summary>
        /// Finds an edge in a graph.
        /// </summary>
        public static unsafe IntPtr GraphFindEdge(IntPtr graph, int start_idx, int end_idx)
        {
            // This calls the same native function as FindGraphEdge under the other name, so both
            // give identical results.
            return new IntPtr(NativeMethods.cvFindGraphEdge((CvGraph*)graph.ToPointer(), start_idx, end_idx));
        }

        /// <summary>
        /// Finds edge in graph.
        /// </summary>
        public static unsafe IntPtr GraphFindEdgeByPtr(IntPtr graph, IntPtr start_vtx, IntPtr end_vtx)
        {
            // This calls the same native function as FindGraphEdgeByPtr.
            return new IntPtr(NativeMethods.cvFindGraphEdgeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(start_vtx.ToPointer()), (CvGraphVtx*)(end_vtx.ToPointer())));
        }


        /// <summary>
        /// Clears a graph.
        /// </summary>
        public static unsafe void ClearGraph(IntPtr graph)
        {
                  NativeMethods.cvClearGraph((CvGraph*)graph.ToPointer());
        }

        /// <summary>
        /// Returns the degree of a vertex.
        /// </summary>
        public static unsafe int GraphVtxDegree(IntPtr graph, int vtx_idx)
        {
            return NativeMethods.cvGraphVtxDegree((CvGraph*)graph.ToPointer(), vtx_idx);
        }

        /// <summary>
        /// Returns the degree of a vertex.
        /// </summary>
        public static unsafe int GraphVtxDegreeByPtr(IntPtr graph, IntPtr vtx)
        {
            return NativeMethods.cvGraphVtxDegreeByPtr((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()));

        }


        /// <summary>
        /// Creates structure for depth-first graph traversal.
        /// </summary>
        public static unsafe IntPtr CreateGraphScanner(IntPtr graph)
        {
            // A null start vertex and a mask of -1 are passed here. The -1 sets every bit, so no
            // traversal event is masked out.
            return new IntPtr(NativeMethods.cvCreateGraphScanner((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(null), -1));
        }

        /// <summary>
        /// Creates structure for depth-first graph traversal.
        /// </summary>
        public static unsafe IntPtr CreateGraphScanner(IntPtr graph, IntPtr vtx)
        {
            // The mask stays at -1 so every event kind is reported, and only the start vertex
            // comes from the caller.
            return new IntPtr(NativeMethods.cvCreateGraphScanner((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()), -1));
        }

        public static unsafe IntPtr CreateGraphScanner(IntPtr graph, IntPtr vtx, int mask)
        {
            // The mask is passed through unchanged, so any event whose bit is cleared here is not
            // returned by NextGraphItem.
            return new IntPtr(NativeMethods.cvCreateGraphScanner((CvGraph*)graph.ToPointer(), (CvGraphVtx*)(vtx.ToPointer()), mask));
        }


        /// <summary>
        /// Finishes graph traversal procedure.
        /// </summary>
        public static unsafe void ReleaseGraphScanner(IntPtr scanner)
        {
                  // This passes a pointer to the scanner pointer, not the scanner itself. The
                  // scanner argument must point at a variable holding the scanner, so the native
                  // side can free it and null the variable.
                  NativeMethods.cvReleaseGraphScanner((CvGraphScanner**)scanner.ToPointer());
        }


        /// <summary>
        /// Makes one or more steps of the graph traversal procedure.
        /// </summary>
        public static unsafe int NextGraphItem(IntPtr scanner)
        {
            // The int returned is the kind of event just reached, taken from the bits allowed by
            // the scanner's mask. Callers loop on it until the native end value comes back.
            return NativeMethods.cvNextGraphItem((CvGraphScanner*)scanner.ToPointer());
        }


        /// <summary>
        /// Creates a copy of graph.
        /// </summary>
        public static unsafe IntPtr CloneGraph(IntPtr graph, IntPtr storage)
        {
             return new IntPtr(NativeMethods.cvCloneGraph((CvGraph*)graph.ToPointer(), (CvMemStorage*)storage.ToPointer()));
        }


        /// <summary>
        /// Clips the line segment by rectangle
        /// </summary>
        public static unsafe  int ClipLine(CvSize img_size, IntPtr pt1, IntPtr pt2)
        {
             return NativeMethods.cvClipLine(img_size, (CvPoint*)pt1.ToPointer(), (CvPoint*)pt2.ToPointer());
        }


        /// <summary>
        /// Initializes font
        /// </summary>
        public static unsafe void InitFont(IntPtr font, FontFlag font_face, double hscale, double vscale)
        {
          // The defaults are shear 0, thickness 1 and line type 8. The longer overloads replace
          // them one at a time in that order.
          NativeMethods.cvInitFont((CvFont*)font.ToPointer(), (int)font_face, hscale, vscale, 0.0, 1, 8);
        }

        /// <summary>
        /// Initializes font
        /// </summary>
        public static unsafe void InitFont(IntPtr font, FontFlag font_face, double hscale, double vscale, double shear)
        {
            NativeMethods.cvInitFont((CvFont*)font.ToPointer(), (int)font_face, hscale, vscale, shear, 1, 8);
        }

        /// <summary>
        /// Initializes font
        /// </summary>
        public static unsafe void InitFont(IntPtr font, FontFlag font_face, double hscale, double vscale, double shear, int thickness)
        {
            NativeMethods.cvInitFont((CvFont*)font.ToPointer(), (int)font_face, hscale, vscale, shear, thickness, 8);
        }

        /// <summary>
        /// Initializes font
        /// </summary>
        public static unsafe void InitFont(IntPtr font, FontFlag font_face, double hscale, double vscale, double shear, int thickness, LineTypeFlag line_type)
        {
             NativeMethods.cvInitFont((CvFont*)font.ToPointer(), (int)font_face, hscale, vscale, shear, thickness, (int)line_type);
        }


        /// <summary>
        /// Calculates bounding box of text
        /// </summary>
        public static unsafe  void GetTextSize(IntPtr text_string, IntPtr font, IntPtr text_size, IntPtr baseline)
        {
             // text_string must be a null-terminated narrow string in native memory. text_size and
             // baseline must point at writable CvSize and int storage.
             NativeMethods.cvGetTextSize((sbyte*)text_string.ToPointer(), (CvFont*)font.ToPointer(), (CvSize*)text_size.ToPointer(), (int*)baseline.ToPointer());
        }


        /// <summary>
        /// Converts data using lookup table
        /// </summary>
        public static unsafe void LUT(IntPtr src, IntPtr dst, IntPtr lut)
        {
                  NativeMethods.cvLUT(src.ToPointer(), dst.ToPointer(), lut.ToPointer());
        }


        /// <summary>
        /// Initializes tree node iterator
        /// </summary>
        public static unsafe void InitTreeNodeIterator(IntPtr tree_iterator, IntPtr first, int max_level)
        {
             // first is an untyped tree node. max_level bounds how many levels deep the iterator
             // descends from it.
             NativeMethods.cvInitTreeNodeIterator((CvTreeNodeIterator*)tree_iterator.ToPointer(), first.ToPointer(), max_level);
        }

        /// <summary>
        /// Implements sequential pre-order depth-first tree traversal
        /// </summary>
        public static unsafe IntPtr NextTreeNode(IntPtr tree_iterator)
        {
            return new IntPtr(NativeMethods.cvNextTreeNode((CvTreeNodeIterator*)tree_iterator.ToPointer()));
        }

        /// <summary>
        /// Implements sequential reverse depth-first tree traversal
        /// </summary>
        public static unsafe IntPtr PrevTreeNode(IntPtr tree_iterator)
        {
            return new IntPtr(NativeMethods.cvPrevTreeNode((CvTreeNodeIterator*)tree_iterator.ToPointer()));
        }


        /// <summary>
        /// Inserts tree node
        /// </summary>
        public static unsafe void InsertNodeIntoTree(IntPtr node, IntPtr parent, IntPtr frame)
        {
             // node, parent and frame are untyped node pointers. They must share the library's
             // common tree-node header layout.
             NativeMethods.cvInsertNodeIntoTree(node.ToPointer(), parent.ToPointer(), frame.ToPointer());
        }


        /// <summary>
        /// Removes tree node
        /// </summary>
        public static unsafe void RemoveNodeFromTree(IntPtr node, IntPtr frame)
        {
              NativeMethods.cvRemoveNodeFromTree(node.ToPointer(), frame.ToPointer());
        }


        /// <summary>
        /// Gathers all node pointers to the single sequence
        /// </summary>
        public static unsafe IntPtr TreeToNodeSeq(IntPtr first, int header_size, IntPtr storage)
        {
            return new IntPtr(NativeMethods.cvTreeToNodeSeq(first.ToPointer(), header_size, (CvMemStorage*)storage.ToPointer()));
        }


        /// <summary>
        /// Registers a new module
        /// </summary>
        public static unsafe int RegisterModule(IntPtr module_info)
        {
              return NativeMethods.cvRegisterModule((CvModuleInfo*)module_info.ToPointer());
        }


        /// <summary>
        /// Switches between optimized/non-optimized modes
        /// </summary>
        public static int UseOptimized(int on_off)
        {
             return NativeMethods.cvUseOptimized(on_off);
        }


        /// <summary>
        /// Retrieves information about registered modules and plugins
        /// </summary>
        public static unsafe void GetModuleInfo(IntPtr module_name, IntPtr version, IntPtr loaded_addon_plugins)
        {
             // version and loaded_addon_plugins receive string pointers, so each must address
             // storage for one pointer. The strings themselves stay owned by the native library.
             NativeMethods.cvGetModuleInfo((sbyte*)module_name.ToPointer(), (sbyte**)version.ToPointer(), (sbyte**)loaded_addon_plugins.ToPointer());
        }


        /// <summary>
        /// Returns the current error status
        /// </summary>
        public static ErrorCode GetErrStatus()
        {
             return (ErrorCode)NativeMethods.cvGetErrStatus();
        }

        /// <summary>
        /// Sets the error status silently
        /// </summary>
        public static void SetErrStatus(ErrorCode status)
        {
                  NativeMethods.cvSetErrStatus((int)status);
        }


        /// <summary>
        /// Retrieves the current error processing mode
        /// </summary>
        public static ErrorMode GetErrMode()
        {
            return (ErrorMode)NativeMethods.cvGetErrMode();
        }

        /// <summary>
        /// Sets the specified error processing mode
        /// </summary>
        public static int SetErrMode(ErrorMode mode)
        {
                 return NativeMethods.cvSetErrMode((int)mode);
        }


        /// <summary>
        /// Signals an error and raises the exception
        /// </summary>
        public static unsafe void Error(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line)
        {
            // Depending on the current error mode, this call may not return normally. Code after
            // it should not rely on running.
            NativeMethods.cvError(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line);
        }

        /// <summary>
        /// Retrieves textual description of the error given its code
        /// </summary>
        public static unsafe IntPtr ErrorStr(ErrorCode status)
        {
             // The string returned belongs to the native library and must not be freed.
             return new IntPtr(NativeMethods.cvErrorStr((int)status));
        }

        /// <summary>
        /// Retrieves detailed information about the last error occurred
        /// </summary>
        public static unsafe  int GetErrInfo(IntPtr errcode_desc, IntPtr description, IntPtr filename, IntPtr line)
        {
            // Each argument receives a value written through it, so each must address writable
            // storage of the matching type. The int return is the error status.
            return NativeMethods.cvGetErrInfo((sbyte**)errcode_desc.ToPointer(), (sbyte**)description.ToPointer(), (sbyte**)filename.ToPointer(), (int*)line.ToPointer());
        }


        /// <summary>
        /// Maps IPP error codes to the counterparts from OpenCV
        /// </summary>
        public static ErrorCode ErrorFromIppStatus(int ipp_status)
        {   
            return (ErrorCode)NativeMethods.cvErrorFromIppStatus(ipp_status);
        }


        /// <summary>
        /// Provides standard error handling
        /// </summary>
        public static unsafe int NulDevReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
             return NativeMethods.cvNulDevReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());
        }

        /// <summary>
        /// Provides standard error handling
        /// </summary>
        public static unsafe  int StdErrReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
             return NativeMethods.cvStdErrReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());
        }

        /// <summary>
        /// Provides standard error handling
        /// </summary>
        public static unsafe  int GuiBoxReport(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
             return NativeMethods.cvGuiBoxReport(status, (sbyte*)func_name.ToPointer(), (sbyte*)err_msg.ToPointer(), (sbyte*)file_name.ToPointer(), line, userdata.ToPointer());
        }


        /// <summary>
        /// Sets the memory manager with no custom functions
        /// </summary>
        public static unsafe  void SetMemoryManager() 
        {
              // Zero for every hook restores the library's default allocators. Blocks allocated
              // under a custom manager should be freed before this is called.
              NativeMethods.cvSetMemoryManager(null, null, null);
        }


        /// <summary>
        /// Opens file storage for reading or writing data
        /// </summary>
        public static unsafe IntPtr OpenFileStorage(IntPtr filename, IntPtr memstorage, int flags)
        {
             return new IntPtr(NativeMethods.cvOpenFileStorage((sbyte*)filename.ToPointer(), (CvMemStorage*)memstorage.ToPointer(), flags));
        }

        /// <summary>
        /// Releases file storage
        /// </summary>
        public static unsafe void ReleaseFileStorage(IntPtr fs)
        {
                  // As with the scanner release, fs must point at a variable holding the storage
                  // pointer, not the storage pointer itself. Passing the storage pointer directly
                  // hands the native side the wrong level of indirection.
                  NativeMethods.cvReleaseFileStorage((CvFileStorage**)fs.ToPointer());
        }


        /// <summary>
        /// Returns attribute value or 0 (NULL) if there is no such attribute
        /// </summary>
        public static unsafe IntPtr AttrValue(IntPtr attr, IntPtr attr_name)
        {
             return new IntPtr(NativeMethods.cvAttrValue((CvAttrList*)attr.ToPointer(), (sbyte*)attr_name.ToPointer()));
        }


        /// <summary>
        /// Starts writing a new structure
        /// </summary>
        public static unsafe void StartWriteStruct(IntPtr fs, IntPtr name, int struct_flags)
        {
            // An empty attribute list is built on every call, so there are no attributes. A null
            // type name leaves the type to be taken from the flags.
            NativeMethods.cvStartWriteStruct((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), struct_flags, (sbyte*)null, NativeMethods.cvAttrList(null, null));
        }

        /// <summary>
        /// Starts writing a new structure
        /// </summary>
        public static unsafe void StartWriteStruct(IntPtr fs, IntPtr name, int struct_flags, IntPtr type_name)
        {
            NativeMethods.cvStartWriteStruct((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), struct_flags, (sbyte*)type_name.ToPointer(), NativeMethods.cvAttrList(null, null));
        }

        /// <summary>
        /// Starts writing a new structure
        /// </summary>
        public static unsafe void StartWriteStruct(IntPtr fs, IntPtr name, int struct_flags, IntPtr type_name, CvAttrList attributes)
        {
            NativeMethods.cvStartWriteStruct((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), struct_flags, (sbyte*)type_name.ToPointer(), attributes);
        }


        /// <summary>
        /// Ends the write tructure.
        /// </summary>
        public static unsafe void EndWriteStruct(IntPtr fs)
        {
                  NativeMethods.cvEndWriteStruct((CvFileStorage*)fs.ToPointer());
        }


        /// <summary>
        /// Writes an integer value.
        /// </summary>
        public static unsafe void WriteInt(IntPtr fs, IntPtr name, int value)
        {
                  NativeMethods.cvWriteInt((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), value);
        }


        /// <summary>
        /// Writes a floating-point value.
        /// </summary>
        public static unsafe void WriteReal(IntPtr fs, IntPtr name, double value)
        {
                  NativeMethods.cvWriteReal((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), value);
        }


        /// <summary>
        /// Writes a text string
        /// </summary>
        public static unsafe  void WriteString(IntPtr fs, IntPtr name, IntPtr str)
        {
            // The trailing 0 writes the string unquoted unless the format itself demands quotes.
            NativeMethods.cvWriteString((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)str.ToPointer(), 0);
        }

        /// <summary>
        /// Writes a text string
        /// </summary>
        public static unsafe void WriteString(IntPtr fs, IntPtr name, IntPtr str, int quote)
        {
                  NativeMethods.cvWriteString((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), (sbyte*)str.ToPointer(), quote);
        }



        /// <summary>
        /// Writes comment
        /// </summary>
        public static unsafe void WriteComment(IntPtr fs, IntPtr comment, int eol_comment)
        {
                  NativeMethods.cvWriteComment((CvFileStorage*)fs.ToPointer(), (sbyte*)comment.ToPointer(), eol_comment);
        }


        /// <summary>
        /// Writes an object.
        /// </summary>
        public static unsafe void Write(IntPtr fs, IntPtr name, IntPtr ptr)
        {
             // An empty attribute list is built, so the object is written with its default
             // settings.
             NativeMethods.cvWrite((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), ptr.ToPointer(), NativeMethods.cvAttrList(null, null));
        }
           
        /// <summary>
        /// Writes an object.
        /// </summary>
        public static unsafe void Write(IntPtr fs, IntPtr name, IntPtr ptr, CvAttrList attributes)
        {
                  NativeMethods.cvWrite((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), ptr.ToPointer(), attributes);
        }


        /// <summary>
        /// Starts the next stream
        /// </summary>
        public static unsafe void StartNextStream(IntPtr fs)
        {
             NativeMethods.cvStartNextStream((CvFileStorage*)fs.ToPointer());
        }


        /// <summary>
        /// Writes multiple numbers.
        /// </summary>
        public static unsafe  void WriteRawData(IntPtr fs, IntPtr src, int len, IntPtr dt)
        {
             // dt is a text format string describing the element types. len counts elements, not
             // bytes.
             NativeMethods.cvWriteRawData((CvFileStorage*)fs.ToPointer(), src.ToPointer(), len, (sbyte*)dt.ToPointer());
        }


        /// <summary>
        /// Returns unique pointer for specified string
        /// </summary>
        public static unsafe  IntPtr GetHashedKey(IntPtr fs, IntPtr name)
        {
            // A length of -1 makes the native side measure the name as a null-terminated string.
            // The 0 means a missing key is not created, so the result can be zero.
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), -1, 0));
        }

        /// <summary>
        /// Returns unique pointer for specified string
        /// </summary>
        public static unsafe  IntPtr GetHashedKey(IntPtr fs, IntPtr name, int len)
        {
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), len, 0));
        }

        /// <summary>
        /// Returns unique pointer for specified string
        /// </summary>
        public static unsafe  IntPtr GetHashedKey(IntPtr fs, IntPtr name, int len, int create_missing)
        {
            return new IntPtr(NativeMethods.cvGetHashedKey((CvFileStorage*)fs.ToPointer(), (sbyte*)name.ToPointer(), len, create_missing));
        }


        /// <summary>
        /// Retrieves one of the top-level nodes of the file storage
        /// </summary>
        public static unsafe IntPtr GetRootFileNode(IntPtr fs)
        {
             // Stream 0 is the first top-level stream of the storage.
             return new IntPtr(NativeMethods.cvGetRootFileNode((CvFileStorage*)fs.ToPointer(), 0));
        }

        /// <summary>
        /// Retrieves one of the top-level nodes of the file storage
        /// </summary>
        public static unsafe  IntPtr GetRootFileNode(IntPtr fs, int stream_index)
        {
             return new IntPtr(NativeMethods.cvGetRootFileNode((CvFileStorage*)fs.ToPointer(), stream_index));
        }


        /// <summary>
        /// Finds node in the map or in the file storage
        /// </summary>
        public static unsafe  IntPtr GetFileNode(IntPtr fs, IntPtr map, IntPtr key)
        {
              // The 0 means a missing node is not created, so a zero IntPtr comes back when the
              // key is absent.
              return new IntPtr(NativeMethods.cvGetFileNode((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (CvStringHashNode*)key.ToPointer(),0));
        }

        /// <summary>
        /// Finds node in the map or in the file storage
        /// </summary>
        public static unsafe  IntPtr GetFileNode(IntPtr fs, IntPtr map, IntPtr key, int create_missing)
        {
              return new IntPtr(NativeMethods.cvGetFileNode((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (CvStringHashNode*)key.ToPointer(), create_missing));
        }


        /// <summary>
        /// Finds node in the map or in the file storage
        /// </summary>
        public static unsafe  IntPtr GetFileNodeByName(IntPtr fs, IntPtr map, IntPtr name)
        {
              return new IntPtr(NativeMethods.cvGetFileNodeByName((CvFileStorage*)fs.ToPointer(), (CvFileNode*)map.ToPointer(), (sbyte*)name.ToPointer()));
        }


        /// <summary>
        /// Decodes object and returns pointer to it
        /// </summary>
        public static unsafe  IntPtr Read(IntPtr fs, IntPtr node)
        {
              // Passing 0 for the attribute output means no attribute list is returned. The
              // decoded object is then owned by the caller.
              return new IntPtr(NativeMethods.cvRead((CvFileStorage*)fs.ToPointer(), (CvFileNode*)node.ToPointer(), null));
        }
    }
}
