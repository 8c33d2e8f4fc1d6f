/*
 * Checks file storage: writing scalars, strings, nested maps and sequences, raw data and matrices
 * to XML and YAML, then reading them back. It also covers saving and loading whole objects,
 * cloning and releasing n-dimensional and sparse matrices, and the type registry, including a type
 * registered from C#. Native calls take ANSI string pointers, which S allocates and records so
 * Dispose frees them all after each test. A storage opened with flag 1 is written and with flag 0
 * is read, and Release closes it through the address of its handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class PersistenceTests : IDisposable
    {
        /// <summary>
        /// Every native string handed to a call, kept until the test ends.
        /// </summary>
        private readonly List<IntPtr> strings = new List<IntPtr>();

        public PersistenceTests()
        {
            CvException.TurnRaiseException(true);
        }

        public void Dispose()
        {
            strings.ForEach(Marshal.FreeHGlobal);
        }

        // A native ANSI string that lives as long as the test.
        private IntPtr S(string s)
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(s);
            strings.Add(p);
            return p;
        }

        private static double At(ManagedArr a, int r, int c) => ManagedCvInvoke.GetReal2D(a, r, c);

        /// <summary>
        /// Pointer to the native array under a wrapper, for calls that take an untyped array.
        /// </summary>
        private static IntPtr P(ManagedArr a) => (IntPtr)a.ToCvArrPointer();

        /// <summary>
        /// Release gets the address of this parameter copy, so the caller's variable is left
        /// unchanged; that is why fs is reassigned when the file is reopened.
        /// </summary>
        private static void Release(IntPtr fs) => ManagedCvInvoke.ReleaseFileStorage((IntPtr)(&fs));

        private static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);

        /// <summary>
        /// Sets element i (row-major) to value(i); for example, i =&gt; i * 1.5 - 2 on a 2x3 matrix
        /// gives -2, -0.5, 1, 2.5, 4, 5.5.
        /// </summary>
        private static ManagedMat Filled(int rows, int cols, MatFlag type, Func<int, double> value)
        {
            var m = new ManagedMat(rows, cols, type);
            for (int i = 0; i < rows * cols; i++)
                ManagedCvInvoke.SetReal2D(m, i / cols, i % cols, value(i));
            return m;
        }

        [Theory]
        [InlineData(".xml")]
        [InlineData(".yml")]
        public void EveryKindOfValueWrittenIsReadBack(string ext)
        {
            // The extension picks the format, so the same test runs for XML and YAML.
            string path = TempFile(ext);
            int[] rawValues = { 3, -1, 4, 1, 5 };
            using (var matrix = Filled(2, 3, MatFlag.CV32FC1, i => i * 1.5 - 2))
            using (var raw = Filled(1, rawValues.Length, MatFlag.CV32SC1, i => rawValues[i]))
            {
                IntPtr fs = ManagedCvInvoke.OpenFileStorage(S(path), IntPtr.Zero, 1);
                Assert.NotEqual(IntPtr.Zero, fs);
                ManagedCvInvoke.WriteComment(fs, S("written by a test"), 0);
                ManagedCvInvoke.WriteInt(fs, S("count"), 42);
                ManagedCvInvoke.WriteReal(fs, S("ratio"), 0.625);
                ManagedCvInvoke.WriteString(fs, S("name"), S("hello world"));
                // A map holds named children, here inner and list.
                ManagedCvInvoke.StartWriteStruct(fs, S("nested"), (int)FileNodeFlag.Map);
                ManagedCvInvoke.WriteInt(fs, S("inner"), -7);
                // Sequence children have no names, hence the IntPtr.Zero keys for 10, 20 and 30.
                ManagedCvInvoke.StartWriteStruct(fs, S("list"), (int)FileNodeFlag.Seq);
                for (int i = 1; i <= 3; i++)
                    ManagedCvInvoke.WriteInt(fs, IntPtr.Zero, 10 * i);
                // Each EndWriteStruct closes the innermost open struct, first the list and then
                // nested.
                ManagedCvInvoke.EndWriteStruct(fs);
                ManagedCvInvoke.EndWriteStruct(fs);
                // Flow writes the sequence inline, and format "i" stores each element as one int.
                ManagedCvInvoke.StartWriteStruct(fs, S("raw"), (int)(FileNodeFlag.Seq | FileNodeFlag.Flow));
                ManagedCvInvoke.WriteRawData(fs, raw, rawValues.Length, S("i"));
                ManagedCvInvoke.EndWriteStruct(fs);
                ManagedCvInvoke.Write(fs, S("matrix"), P(matrix));
                // Releasing closes and writes out the file before it is reopened for reading.
                Release(fs);

                fs = ManagedCvInvoke.OpenFileStorage(S(path), IntPtr.Zero, 0);
                Assert.Contains("written by a test", File.ReadAllText(path));
                // A zero map means the key is looked up at the top level.
                Assert.Equal(42, CvInvoke.ReadIntByName(fs, IntPtr.Zero, S("count")));
                Assert.Equal(0.625, CvInvoke.ReadRealByName(fs, IntPtr.Zero, S("ratio")));
                Assert.Equal("hello world", Marshal.PtrToStringAnsi(CvInvoke.ReadStringByName(fs, IntPtr.Zero, S("name"))));
                // A missing key: the documented defaults.
                Assert.Equal(0, CvInvoke.ReadIntByName(fs, IntPtr.Zero, S("missing")));
                // The last argument replaces the default 0 returned for a missing key.
                Assert.Equal(9, CvInvoke.ReadIntByName(fs, IntPtr.Zero, S("missing"), 9));
                Assert.Equal(IntPtr.Zero, CvInvoke.ReadStringByName(fs, IntPtr.Zero, S("missing")));
                // The read helpers give defaults on a missing key's node: 0, the 2.5 passed in,
                // and null.
                var missing = new ManagedFileNode((FileNode*)ManagedCvInvoke.GetFileNodeByName(fs, IntPtr.Zero, S("missing")));
                Assert.Equal(0, ManagedCvInvoke.ReadInt(missing));
                Assert.Equal(2.5, ManagedCvInvoke.ReadReal(missing, 2.5));
                Assert.Null(ManagedCvInvoke.ReadString(missing));

                // Looks a key up under the given map, where IntPtr.Zero means the top level.
                ManagedFileNode Node(IntPtr map, string key) => new ManagedFileNode((FileNode*)ManagedCvInvoke.GetFileNodeByName(fs, map, S(key)));
                Assert.Equal(0.625, ManagedCvInvoke.ReadReal(Node(IntPtr.Zero, "ratio")));
                Assert.Equal("hello world", ManagedCvInvoke.ReadString(Node(IntPtr.Zero, "name")));
                IntPtr nested = ManagedCvInvoke.GetFileNodeByName(fs, IntPtr.Zero, S("nested"));
                Assert.Equal(-7, ManagedCvInvoke.ReadInt(Node(nested, "inner")));
                FileNode* list = Node(nested, "list").ToCvFileNodePointer();
                // Masking the tag with TypeMask gives the node kind, which must be a sequence.
                Assert.Equal(FileNodeFlag.Seq, (FileNodeFlag)list->tag & FileNodeFlag.TypeMask);
                // A sequence node's data is a sequence of file nodes, read by index through
                // GetSeqElem.
                var seq = new ManagedSeq((Seq*)list->data.seq);
                Assert.Equal(3, seq.ToCvSeqPointer()->fields.total);
                for (int i = 0; i < 3; i++)
                    Assert.Equal(10 * (i + 1), ManagedCvInvoke.ReadInt(new ManagedFileNode((FileNode*)ManagedCvInvoke.GetSeqElem(seq, i))));

                using (var back = new ManagedMat(1, rawValues.Length, MatFlag.CV32SC1))
                {
                    var rawNode = new ManagedSeq((Seq*)Node(IntPtr.Zero, "raw").ToCvFileNodePointer());
                    // Reads all five ints into back using format "i".
                    ManagedCvInvoke.ReadRawData(fs, rawNode, back, S("i"));
                    for (int i = 0; i < rawValues.Length; i++)
                        Assert.Equal(rawValues[i], At(back, 0, i));
                    // The same numbers two at a time, from where the reader stands.
                    SeqReader reader;
                    ManagedCvInvoke.StartReadRawData(fs, rawNode, (IntPtr)(&reader));
                    // Two slices of 2 each overwrite back's first two cells, so after the second
                    // slice they hold elements 2 and 3, which are 4 and 1.
                    for (int i = 0; i < 4; i += 2)
                        ManagedCvInvoke.ReadRawDataSlice(fs, (IntPtr)(&reader), 2, back, S("i"));
                    Assert.Equal(rawValues[2], At(back, 0, 0));
                    Assert.Equal(rawValues[3], At(back, 0, 1));
                }
                // Read rebuilds the matrix from its node; its CV32FC1 type and every value must
                // survive.
                using (var m = new ManagedMat((Mat*)ManagedCvInvoke.Read(fs, (IntPtr)Node(IntPtr.Zero, "matrix").ToCvFileNodePointer()), true))
                {
                    Assert.Equal(MatFlag.CV32FC1, m.Type);
                    // Norm with no type given is the L2 norm of the difference, so 0 means the two
                    // are identical.
                    Assert.Equal(0, CvInvoke.Norm(P(matrix), P(m)));
                }
                // Writing to a storage opened for reading is an error.
                Assert.Equal(ErrorCode.StsBadArg, Assert.Throws<CvException>(() => ManagedCvInvoke.WriteInt(fs, S("x"), 1)).Status);
                Release(fs);
            }
            File.Delete(path);
        }

        [Fact]
        public void SaveAndLoadRoundTripAMatrixAndAnImage()
        {
            string matPath = TempFile(".yml"), imagePath = TempFile(".xml");
            using (var matrix = Filled(3, 2, MatFlag.CV64FC1, i => i * 1.25 - 3))
            using (var image = new ManagedImage(new Size2D32s(5, 4), PixelDepth.Depth8U, 3))
            {
                // Writes raw bytes row by row using widthStep, as rows may be padded; each row has
                // 15 bytes, which is 5 pixels times 3 channels.
                IplImage* img = image.ToIplImagePointer();
                for (int y = 0; y < 4; y++)
                    for (int x = 0; x < 15; x++)
                        img->imageData[y * img->widthStep + x] = (sbyte)(y * 31 + x * 7);
                ManagedCvInvoke.Save(S(matPath), P(matrix));
                // Saved under the name picture; looking up any other name fails, as the final
                // check shows.
                ManagedCvInvoke.Save(S(imagePath), P(image), S("picture"));
                using (var m = new ManagedMat((Mat*)ManagedCvInvoke.Load(S(matPath)), true))
                using (var im = new ManagedImage((IplImage*)ManagedCvInvoke.Load(S(imagePath), IntPtr.Zero, S("picture")), true))
                {
                    Assert.Equal(MatFlag.CV64FC1, m.Type);
                    Assert.Equal(0, CvInvoke.Norm(P(matrix), P(m)));
                    Assert.Equal(3, im.Channels);
                    Assert.Equal(0, CvInvoke.Norm(P(image), P(im)));
                }
                Assert.Equal(ErrorCode.StsObjectNotFound,
                    Assert.Throws<CvException>(() => ManagedCvInvoke.Load(S(imagePath), IntPtr.Zero, S("nothing"))).Status);
            }
            File.Delete(matPath);
            File.Delete(imagePath);
        }

        [Fact]
        public void NdAndSparseMatricesAreClonedAndReleasedThroughTheirType()
        {
            // A 2x3x4 float array, with idx pointing at element (1, 2, 3).
            int* sizes = stackalloc int[] { 2, 3, 4 };
            int* idx = stackalloc int[] { 1, 2, 3 };
            IntPtr nd = CvInvoke.CreateMatND(3, (IntPtr)sizes, MatFlag.CV32FC1);
            CvInvoke.SetRealND(nd, (IntPtr)idx, 4.5);
            // The clone holds the same value at that index.
            IntPtr ndClone = ManagedCvInvoke.Clone(nd);
            Assert.Equal(4.5, CvInvoke.GetRealND(ndClone, (IntPtr)idx));
            // sizes is reused for a 1000 x 1000 sparse matrix; only the first two entries count
            // because 2 dimensions are passed.
            sizes[0] = sizes[1] = 1000;
            IntPtr sparse = CvInvoke.CreateSparseMat(2, (IntPtr)sizes, MatFlag.CV32FC1);
            CvInvoke.SetReal2D(sparse, 999, 7, -2);
            IntPtr sparseClone = CvInvoke.Clone(sparse);
            Assert.Equal(-2, CvInvoke.GetReal2D(sparseClone, 999, 7));
            foreach (IntPtr p in new[] { nd, ndClone, sparse, sparseClone })
            {
                IntPtr q = p;
                // Release takes the address of the pointer and sets it to zero, which the check on
                // q shows.
                ManagedCvInvoke.Release((IntPtr)(&q));
                Assert.Equal(IntPtr.Zero, q);
            }
        }

        [Fact]
        public void TypeRegistryNamesMatricesAndImagesAndAttrValueFindsAnAttribute()
        {
            // Reads a native type record's type_name field at its offset in the managed TypeInfo
            // layout.
            string NameOf(IntPtr type) =>
                Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(type, (int)Marshal.OffsetOf(typeof(TypeInfo), "type_name")));
            using (var mat = new ManagedMat(2, 2, MatFlag.CV32FC1))
            using (var image = new ManagedImage(new Size2D32s(2, 2), PixelDepth.Depth8U, 1))
            {
                IntPtr matType = ManagedCvInvoke.TypeOf(P(mat));
                Assert.Equal("opencv-matrix", NameOf(matType));
                Assert.Equal(matType, ManagedCvInvoke.FindType(S("opencv-matrix")));
                Assert.Equal("opencv-image", NameOf(ManagedCvInvoke.TypeOf(P(image))));
                Assert.Equal(IntPtr.Zero, ManagedCvInvoke.FindType(S("no-such-type")));
                var names = new List<string>();
                // Walks the registry's linked list from FirstType through each record's next field
                // until it reaches null.
                for (IntPtr t = ManagedCvInvoke.FirstType(); t != IntPtr.Zero; t = Marshal.ReadIntPtr(t, (int)Marshal.OffsetOf(typeof(TypeInfo), "next")))
                    names.Add(NameOf(t));
                Assert.Contains("opencv-matrix", names);
                Assert.Contains("opencv-image", names);
            }
            // Name and value pairs, ended by a null pointer.
            IntPtr[] attributes = { S("width"), S("640"), S("height"), S("480"), IntPtr.Zero };
            // fixed pins the array, so the pointer stored in list stays valid while AttrValue
            // reads it.
            fixed (IntPtr* a = attributes)
            {
                var list = new AttrList { attr = (IntPtr)a };
                // AttrValue returns the value that follows the matching name, and null for a name
                // that isn't there.
                Assert.Equal("480", Marshal.PtrToStringAnsi(ManagedCvInvoke.AttrValue((IntPtr)(&list), S("height"))));
                Assert.Equal(IntPtr.Zero, ManagedCvInvoke.AttrValue((IntPtr)(&list), S("depth")));
            }

            // A type registered from C#: cvWrite finds it by its is_instance and hands its write the node's name.
            string written = null, path = TempFile(".yml");
            IntPtr mine = S("an object of the registered type");
            // is_instance accepts only the pointer mine, and write records the node name it is
            // given.
            var info = new TypeInfo
            {
                header_size = Marshal.SizeOf(typeof(TypeInfo)), type_name = S("managed-type"),
                is_instance = p => p == mine ? 1 : 0, release = p => { }, read = (fs, node) => IntPtr.Zero,
                write = (fs, name, p, attributes) => written = name,
            };
            IntPtr block = Marshal.AllocHGlobal(info.header_size);
            Marshal.StructureToPtr(info, block, false);
            ManagedCvInvoke.RegisterType(block);
            Marshal.FreeHGlobal(block);
            IntPtr storage = ManagedCvInvoke.OpenFileStorage(S(path), IntPtr.Zero, 1);
            try
            {
                // Write asks the registered types' is_instance whether they know mine, then calls
                // the matching type's write.
                ManagedCvInvoke.Write(storage, S("node"), mine);
            }
            finally
            {
                Release(storage);
                ManagedCvInvoke.UnregisterType(S("managed-type"));
                // Keeps info and its delegates alive until the type is unregistered, since native
                // code calls them through function pointers.
                GC.KeepAlive(info);
                File.Delete(path);
            }
            // The callback received "node", the name passed to Write.
            Assert.Equal("node", written);
        }
    }
}
