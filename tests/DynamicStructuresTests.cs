/*
 * Tests OpenCV's dynamic structures through the wrapper: memory storages, sequences with their
 * writers and readers, sets, graphs and trees. Each test builds its structures inside one storage
 * and checks them against a C# model such as a List<int>, a range or known counts. Many macros are
 * run in both their ManagedCvInvoke form and their raw CvInvoke pointer form, and the two must
 * agree. IntSeq creates a sequence of 4-byte ints and Ints copies one out into an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class DynamicStructuresTests
    {
        public DynamicStructuresTests()
        {
            // Turns OpenCV error statuses into CvException throws, which the null-node and
            // bad-size assertions rely on.
            CvException.TurnRaiseException(true);
        }

        private static ManagedSeq IntSeq(ManagedMemStorage storage) =>
            ManagedCvInvoke.CreateSeq(SeqFlag.Index, sizeof(Seq), sizeof(int), storage);

        private static int[] Ints(ManagedSeq seq)
        {
            // The array is sized from the header's total before copying; fixed pins it while
            // CvtSeqToArray writes into it.
            var a = new int[seq.ToCvSeqPointer()->fields.total];
            fixed (int* p = a) ManagedCvInvoke.CvtSeqToArray(seq, (IntPtr)p);
            return a;
        }

        [Fact]
        public void MemStorageAllocatesAndRestoresASavedPosition()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage(4096))
            using (var child = ManagedCvInvoke.CreateChildMemStorage(storage))
            using (var pos = new ManagedMemStoragePos())
            {
                // Allocating first moves the saved position away from the start of the block.
                ManagedCvInvoke.MemStorageAlloc(storage, 64);
                ManagedCvInvoke.SaveMemStoragePos(storage, pos);
                int free = storage.ToCvMemStoragePointer()->free_space;
                Assert.NotEqual(IntPtr.Zero, ManagedCvInvoke.MemStorageAlloc(storage, 200));
                // Only requires that at least 200 bytes were taken, without fixing exactly how
                // much.
                Assert.True(storage.ToCvMemStoragePointer()->free_space <= free - 200);
                // Restoring returns exactly the free space that was measured after the save.
                ManagedCvInvoke.RestoreMemStoragePos(storage, pos);
                Assert.Equal(free, storage.ToCvMemStoragePointer()->free_space);

                // A child storage records its parent's address.
                Assert.Equal((IntPtr)storage.ToCvMemStoragePointer(), child.ToCvMemStoragePointer()->parent);
                Assert.True(ManagedCvInvoke.IS_STORAGE(child));
            }
        }

        [Fact]
        public void SequenceEditsMatchAListModel()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                var seq = IntSeq(storage);
                var model = new List<int>();
                int v;
                // SeqPush copies from the address, so v can be reused; the model then runs through
                // push front −1, insert 100 at 3, remove index 5 (the value 3), pop 9 and pop
                // front −1, leaving [0, 1, 100, 2, 4, 5, 6, 7, 8].
                for (v = 0; v < 10; v++) { ManagedCvInvoke.SeqPush(seq, (IntPtr)(&v)); model.Add(v); }
                v = -1; ManagedCvInvoke.SeqPushFront(seq, (IntPtr)(&v)); model.Insert(0, v);
                v = 100; ManagedCvInvoke.SeqInsert(seq, 3, (IntPtr)(&v)); model.Insert(3, v);
                ManagedCvInvoke.SeqRemove(seq, 5); model.RemoveAt(5);
                ManagedCvInvoke.SeqPop(seq, (IntPtr)(&v));
                Assert.Equal(model[model.Count - 1], v); model.RemoveAt(model.Count - 1);
                ManagedCvInvoke.SeqPopFront(seq, (IntPtr)(&v));
                Assert.Equal(model[0], v); model.RemoveAt(0);

                Assert.Equal(model, Ints(seq));
                // Index −1 counts from the end, so this is the last element, 8.
                IntPtr last = ManagedCvInvoke.GetSeqElem(seq, -1);
                Assert.Equal(model[model.Count - 1], *(int*)last);
                // SeqElemIdx maps the element pointer back to its index, 8.
                Assert.Equal(model.Count - 1, ManagedCvInvoke.SeqElemIdx(seq, last));

                // Cloned before the in-place inversion, so the clone keeps the old order while seq
                // is reversed.
                var clone = ManagedCvInvoke.CloneSeq(seq, storage);
                ManagedCvInvoke.SeqInvert(seq);
                Assert.Equal(model, Ints(clone));
                model.Reverse();
                Assert.Equal(model, Ints(seq));
            }
        }

        [Fact]
        public void WriterAndReaderMacrosWalkASequenceAcrossBlocks()
        {
            const int count = 1000;
            // 1024-byte storage blocks cannot hold 1000 ints (4000 bytes), so the sequence must
            // span several blocks.
            using (var storage = ManagedCvInvoke.CreateMemStorage(1024))
            using (var writer = new ManagedSeqWriter()) using (var reader = new ManagedSeqReader())
            {
                ManagedCvInvoke.StartWriteSeq(SeqFlag.Index, sizeof(Seq), sizeof(int), storage, writer);
                SeqWriterFields* w = &writer.ToCvSeqWriterPointer()->fields;
                // The loop inlines the write macro: when ptr reaches block_max, CreateSeqBlock
                // moves the writer into a fresh block before the store.
                for (int i = 0; i < count; i++)
                {
                    // CV_WRITE_SEQ_ELEM
                    if ((long)w->ptr >= (long)w->block_max) ManagedCvInvoke.CreateSeqBlock(writer);
                    *(int*)w->ptr = i;
                    w->ptr += sizeof(int);
                }
                // Ends writing and returns the finished sequence.
                var seq = ManagedCvInvoke.EndWriteSeq(writer);
                SeqBlock* first = (SeqBlock*)seq.ToCvSeqPointer()->fields.first;
                // The block list is circular, so a first block whose next is not itself proves
                // there is more than one block.
                Assert.NotEqual((IntPtr)first, first->next);
                Assert.Equal(Enumerable.Range(0, count), Ints(seq));

                // Walk forward and back with both forms of CV_NEXT_SEQ_ELEM / CV_PREV_SEQ_ELEM.
                SeqReader* r = reader.ToCvSeqReaderPointer();
                var forms = new (Action next, Action prev)[]
                {
                    (() => ManagedCvInvoke.NEXT_SEQ_ELEM(sizeof(int), reader), () => ManagedCvInvoke.PREV_SEQ_ELEM(sizeof(int), reader)),
                    (() => CvInvoke.NEXT_SEQ_ELEM(sizeof(int), (IntPtr)r), () => CvInvoke.PREV_SEQ_ELEM(sizeof(int), (IntPtr)r)),
                };
                foreach (var (next, prev) in forms)
                {
                    ManagedCvInvoke.StartReadSeq(seq, reader);
                    // next() runs after each check, so element i is read before the reader steps
                    // past it.
                    for (int i = 0; i < count; i++, next())
                    {
                        Assert.Equal(i, *(int*)r->ptr);
                        Assert.Equal(i, ManagedCvInvoke.GetSeqReaderPos(reader));
                    }
                    // True starts the reader at the last element, for the backward walk.
                    ManagedCvInvoke.StartReadSeq(seq, reader, true);
                    for (int i = count - 1; i >= 0; i--, prev())
                        Assert.Equal(i, *(int*)r->ptr);
                }
                // Jumps to absolute index 500; since element i holds i, the value read must be
                // 500.
                ManagedCvInvoke.SetSeqReaderPos(reader, 500);
                Assert.Equal(500, *(int*)r->ptr);
            }
        }

        [Fact]
        public void SetReusesFreedSlotsAndHidesRemovedElements()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // Each element is a SetElem header followed by a long payload.
                int elemSize = sizeof(SetElem) + sizeof(long);
                var set = ManagedCvInvoke.CreateSet(0, sizeof(Set), elemSize, storage);
                Assert.True(ManagedCvInvoke.IS_SET(set) && !ManagedCvInvoke.IS_SEQ(set));
                byte* template = stackalloc byte[elemSize];
                var indices = new List<int>();
                for (long payload = 10; payload < 15; payload++)
                {
                    *(long*)(template + sizeof(SetElem)) = payload;
                    // SetAdd copies the template into the next free slot and returns its index, 0
                    // to 4 here for payloads 10 to 14.
                    indices.Add(ManagedCvInvoke.SetAdd(set, new ManagedSetElem((SetElem*)template)));
                }
                Assert.Equal(Enumerable.Range(0, 5), indices);
                // Slot 2 holds payload 12.
                Assert.Equal(12L, *(long*)((byte*)ManagedCvInvoke.GetSetElem(set, 2).ToCvSetElemPointer() + sizeof(SetElem)));

                ManagedCvInvoke.SetRemove(set, 1);
                var third = ManagedCvInvoke.GetSetElem(set, 3);
                // Slot 1 is removed by index and slot 3 by pointer; both then read back as null
                // and the active count drops from 5 to 3.
                ManagedCvInvoke.SetRemoveByPtr(set, third);
                Assert.True(ManagedCvInvoke.GetSetElem(set, 1).ToNativePointer() == null);
                Assert.True(ManagedCvInvoke.GetSetElem(set, 3).ToNativePointer() == null);
                Assert.Equal(3, set.ToCvSetPointer()->fields.active_count);

                // The most recently freed slot comes back first.
                var reused = ManagedCvInvoke.SetNew(set);
                Assert.Equal((IntPtr)third.ToCvSetElemPointer(), (IntPtr)reused.ToCvSetElemPointer());
                // A live element's flags equal its index, 3 here.
                Assert.Equal(3, (int)reused.ToCvSetElemPointer()->fields.flags);
                Assert.True(CvInvoke.IS_SET_ELEM((IntPtr)reused.ToCvSetElemPointer()));
                // Adding with no element takes the remaining free slot, 1, bringing the count back
                // to 5.
                Assert.Equal(1, ManagedCvInvoke.SetAdd(set));
                Assert.Equal(5, set.ToCvSetPointer()->fields.active_count);
            }
        }

        [Fact]
        public void GraphEdgesDegreesAndScannerFollowTheBuiltGraph()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // The flags carry no oriented bit, so edges are undirected.
                var g = ManagedCvInvoke.CreateGraph((int)SeqFlag.Graph, sizeof(GraphFields), sizeof(GraphVertexFields), sizeof(GraphEdgeFields), storage);
                IntPtr gp = (IntPtr)g.ToCvGraphPointer();
                for (int i = 0; i < 4; i++) Assert.Equal(i, ManagedCvInvoke.GraphAddVtx(g));
                // A triangle 0-1-2 plus the edge 2-3; each new edge returns 1.
                foreach (var e in new[] { (0, 1), (1, 2), (2, 0), (2, 3) })
                    Assert.Equal(1, ManagedCvInvoke.GraphAddEdge(g, e.Item1, e.Item2));
                // Returns 0 because 1-0 is the same undirected edge as 0-1.
                Assert.Equal(0, ManagedCvInvoke.GraphAddEdge(g, 1, 0));

                Assert.True(ManagedCvInvoke.IS_GRAPH(g) && CvInvoke.IS_GRAPH(gp));
                Assert.False(ManagedCvInvoke.IS_GRAPH_ORIENTED(g));
                Assert.Equal(4, ManagedCvInvoke.GraphGetVtxCount(gp));
                Assert.Equal(4, ((Set*)g.ToCvGraphPointer()->edges)->fields.active_count);
                Assert.True(ManagedCvInvoke.FindGraphEdge(g, 3, 2).ToNativePointer() != null);
                Assert.True(ManagedCvInvoke.FindGraphEdge(g, 0, 3).ToNativePointer() == null);
                // Vertex 2 touches 1-2, 2-0 and 2-3.
                Assert.Equal(3, ManagedCvInvoke.GraphVtxDegree(g, 2));

                for (int idx = 0; idx < 4; idx++)
                {
                    // Walk each vertex's edge list with both forms of CV_NEXT_GRAPH_EDGE.
                    var vtx = new ManagedGraphVtx((GraphVertexFields*)ManagedCvInvoke.GetGraphVtx(gp, idx));
                    IntPtr vp = (IntPtr)vtx.ToCvGraphVtxPointer();
                    int managed = 0, raw = 0;
                    for (var e = new ManagedGraphEdge((GraphEdgeFields*)vtx.ToCvGraphVtxPointer()->first); e.ToNativePointer() != null; e = ManagedCvInvoke.NEXT_GRAPH_EDGE(e, vtx))
                        managed++;
                    // Both loops follow each edge's link for whichever end is this vertex and must
                    // count the vertex's degree.
                    for (IntPtr e = vtx.ToCvGraphVtxPointer()->first; e != IntPtr.Zero; e = CvInvoke.NEXT_GRAPH_EDGE(e, vp))
                        raw++;
                    Assert.Equal(ManagedCvInvoke.GraphVtxDegree(g, idx), managed);
                    Assert.Equal(managed, raw);
                    Assert.Equal(idx, ManagedCvInvoke.GraphVtxIdx(gp, vp));
                }

                // CV_GRAPH_VERTEX = 1, CV_GRAPH_TREE_EDGE = 2, CV_GRAPH_OVER = -1.
                var start = new ManagedGraphVtx((GraphVertexFields*)ManagedCvInvoke.GetGraphVtx(gp, 3));
                var events = new List<int>();
                using (var scanner = ManagedCvInvoke.CreateGraphScanner(g, start))
                    for (int ev; (ev = ManagedCvInvoke.NextGraphItem(scanner)) != -1;) events.Add(ev);
                Assert.Equal(4, events.Count(ev => ev == 1));
                Assert.Equal(3, events.Count(ev => ev == 2));
            }
        }

        [Fact]
        public void TreeNodesAreListedAndIteratedToTheRequestedDepth()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            using (var it = new ManagedTreeNodeIterator())
            {
                // Any sequence header can serve as a tree node; frame is the root holder.
                IntPtr Node() => (IntPtr)IntSeq(storage).ToCvSeqPointer();
                IntPtr frame = Node(), a = Node(), b = Node(), c = Node();
                // Arguments are node, parent and frame; a and b become children of frame, with the
                // later insert first in the child list, and c becomes a child of a.
                ManagedCvInvoke.InsertNodeIntoTree(a, frame, frame);
                ManagedCvInvoke.InsertNodeIntoTree(b, frame, frame);
                ManagedCvInvoke.InsertNodeIntoTree(c, a, frame);
                IntPtr first = ((Seq*)frame)->fields.tree_node_fields.v_next;
                Assert.Equal(b, first);

                // Collects first, its siblings and their descendants as node pointers, compared
                // without regard to order.
                var listed = ManagedCvInvoke.TreeToNodeSeq(first, sizeof(Seq), storage);
                var nodes = Enumerable.Range(0, listed.ToCvSeqPointer()->fields.total)
                    .Select(i => *(IntPtr*)ManagedCvInvoke.GetSeqElem(listed, i)).ToList();
                Assert.Equal(new[] { a, b, c }.OrderBy(p => (long)p), nodes.OrderBy(p => (long)p));

                // Unlimited depth visits b, then its sibling a, then a's child c; depth 1 stops
                // before c.
                foreach (var depth in new[] { (int.MaxValue, 3), (1, 2) })
                {
                    ManagedCvInvoke.InitTreeNodeIterator(it, first, depth.Item1);
                    var walked = new List<IntPtr>();
                    for (IntPtr n; (n = ManagedCvInvoke.NextTreeNode(it)) != IntPtr.Zero;) walked.Add(n);
                    Assert.Equal(depth.Item2, walked.Count);
                    Assert.Equal(new[] { b, a, c }.Take(depth.Item2), walked);
                }
                // A null node is rejected with a null-pointer status.
                Assert.Equal(ErrorCode.StsNullPtr,
                    Assert.Throws<CvException>(() => ManagedCvInvoke.InsertNodeIntoTree(IntPtr.Zero, a, frame)).Status);
            }
        }

        [Fact]
        public void FlagHelpersJudgeSequencesMadeByOpenCV()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // (flags, element size, point set, polyline, polygon, contour, chain, index)
                var cases = new (SeqFlag, int, bool, bool, bool, bool, bool, bool)[]
                {
                    (SeqFlag.Polygon, 8, true, true, true, true, false, false),
                    (SeqFlag.KindCurve | (SeqFlag)MatFlag.CV32FC2, 8, true, true, false, false, false, false),
                    (SeqFlag.Point3DSet, 12, false, false, false, false, false, false),
                    (SeqFlag.ChainContour, 1, false, false, false, true, true, false),
                    (SeqFlag.Index, 4, false, false, false, false, false, true),
                };
                foreach (var c in cases)
                {
                    var s = ManagedCvInvoke.CreateSeq(c.Item1, sizeof(Seq), c.Item2, storage);
                    IntPtr p = (IntPtr)s.ToCvSeqPointer();
                    Assert.True(ManagedCvInvoke.IS_SEQ(s) && CvInvoke.IS_SEQ(p));
                    // Element type and kind are bit fields of the flags, so each helper must
                    // return the masked bits of the flags used at creation.
                    Assert.Equal(c.Item1 & SeqFlag.ElTypeMask, ManagedCvInvoke.SEQ_ELTYPE(s));
                    Assert.Equal(c.Item1 & SeqFlag.KindMask, CvInvoke.SEQ_KIND(p));
                    Assert.Equal(c.Item1 & SeqFlag.KindMask, ManagedCvInvoke.SEQ_KIND(s));
                    Assert.Equal((c.Item1 & SeqFlag.KindMask) == SeqFlag.KindCurve, ManagedCvInvoke.IS_SEQ_CURVE(s));
                    Assert.Equal((c.Item1 & SeqFlag.Closed) != 0, ManagedCvInvoke.IS_SEQ_CLOSED(s));
                    // Each predicate is checked in both its managed and raw forms against the
                    // expected column; index sequences also count as point subsets.
                    foreach (var (expected, managed, raw) in new[]
                    {
                        (c.Item3, ManagedCvInvoke.IS_SEQ_POINT_SET(s), CvInvoke.IS_SEQ_POINT_SET(p)),
                        (c.Item4, ManagedCvInvoke.IS_SEQ_POLYLINE(s), CvInvoke.IS_SEQ_POLYLINE(p)),
                        (c.Item5, ManagedCvInvoke.IS_SEQ_POLYGON(s), CvInvoke.IS_SEQ_POLYGON(p)),
                        (c.Item6, ManagedCvInvoke.IS_SEQ_CONTOUR(s), CvInvoke.IS_SEQ_CONTOUR(p)),
                        (c.Item7, ManagedCvInvoke.IS_SEQ_CHAIN_CONTOUR(s), CvInvoke.IS_SEQ_CHAIN_CONTOUR(p)),
                        (c.Item8, ManagedCvInvoke.IS_SEQ_INDEX(s), CvInvoke.IS_SEQ_INDEX(p)),
                        (c.Item8, ManagedCvInvoke.IS_SEQ_POINT_SUBSET(s), CvInvoke.IS_SEQ_POINT_SUBSET(p)),
                        // OpenCV 4.6: CV_IS_SEQ_SIMPLE is 1 and CV_IS_SEQ_CONVEX is 0.
                        (true, ManagedCvInvoke.IS_SEQ_SIMPLE(s), CvInvoke.IS_SEQ_SIMPLE(p)),
                        (false, ManagedCvInvoke.IS_SEQ_CONVEX(s), CvInvoke.IS_SEQ_CONVEX(p)),
                    })
                    {
                        Assert.Equal(expected, managed);
                        Assert.Equal(expected, raw);
                    }
                }
                // A polygon sequence needs 8-byte point elements, so an element size of 4 is
                // rejected.
                Assert.Equal(ErrorCode.StsBadSize, Assert.Throws<CvException>(
                    () => ManagedCvInvoke.CreateSeq(SeqFlag.Polygon, sizeof(Seq), 4, storage)).Status);
            }
        }
    }
}
