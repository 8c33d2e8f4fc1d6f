/*
 * Checks the machine-learning data container. It reads a delimited file into values, a
 * missing-value mask and responses, picks the response column and the active variables, splits
 * samples into train and test sets, and disposes. Getters return native matrix pointers, which M
 * wraps so At and Row can read elements. Read writes rows to a temporary CSV file and loads it,
 * failing the test if loading fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class MLDataTests
    {
        public MLDataTests()
        {
            CvException.TurnRaiseException(true);
        }

        private static ManagedMat M(IntPtr mat) => new ManagedMat((Mat*)mat, false);

        private static double At(IntPtr mat, int r, int c) => ManagedCvInvoke.GetReal2D(M(mat), r, c);

        // The elements of a 1 x n matrix.
        private static int[] Row(IntPtr mat) => Enumerable.Range(0, M(mat).Width).Select(i => (int)At(mat, 0, i)).ToArray();

        // Writes the rows to a temporary CSV file and reads it into data.
        private static void Read(MLData data, string[] rows)
        {
            // A GUID file name avoids collisions, and the finally block deletes the file even when
            // the read fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, rows);
            // read_csv takes the path as a native ANSI string, freed once the call returns.
            IntPtr name = Marshal.StringToHGlobalAnsi(path);
            try
            {
                Assert.True(data.read_csv(name));
            }
            finally
            {
                Marshal.FreeHGlobal(name);
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadCsvGivesValuesMissingMaskResponsesAndVariables()
        {
            // A null cell is written as "?", which the reader marks as missing; the last column
            // alternates 0 and 1.
            double?[,] table = { { 1, 2.5, 0 }, { 3, null, 1 }, { 5, 6.5, 0 }, { 7, 8, 1 } };
            using (var data = new MLData())
            {
                // The delimiter must be set before reading, and the rows below are joined with it.
                data.set_delimiter((sbyte)';');
                Assert.Equal((sbyte)';', data.get_delimiter());
                // InvariantCulture keeps 2.5 written with a dot whatever the machine's locale.
                Read(data, Enumerable.Range(0, 4).Select(r => string.Join(";",
                    Enumerable.Range(0, 3).Select(c => table[r, c]?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "?"))).ToArray());
                IntPtr values = data.get_values(), missing = data.get_missing();
                Assert.Equal(4, M(values).Height);
                Assert.Equal(3, M(values).Width);
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 3; c++)
                    {
                        // missing holds 1 at absent cells and 0 elsewhere; values at absent cells
                        // are not checked.
                        Assert.Equal(table[r, c] == null ? 1 : 0, At(missing, r, c));
                        if (table[r, c] != null)
                            Assert.Equal(table[r, c].Value, At(values, r, c));
                    }

                // Column 2 becomes the response, and responses is a column of its four values.
                data.set_response_idx(2);
                Assert.Equal(2, data.get_response_idx());
                IntPtr responses = data.get_responses();
                for (int r = 0; r < 4; r++)
                    Assert.Equal(table[r, 2].Value, At(responses, r, 0));
                // Variables: the active ones are those that are not the response; their types
                // come first, then the response's.
                data.change_var_type(1, MLVariableType.Categorical);
                // A variable changed to categorical reads type 1, while the others read 0.
                Assert.Equal(1, data.get_var_type(1));
                Assert.Equal(new[] { 0, 1 }, Row(data.get_var_idx()));
                Assert.Equal(new[] { 0, 1, 0 }, Row(data.get_var_types()));
                // Passing false deactivates variable 0, which leaves only variable 1 active, with
                // its type 1 followed by the response's 0.
                data.chahge_var_idx(0, false);
                Assert.Equal(new[] { 1 }, Row(data.get_var_idx()));
                Assert.Equal(new[] { 1, 0 }, Row(data.get_var_types()));

                // The delimiter and the missing-value mark must differ; a missing file is no data.
                Assert.Equal(ErrorCode.StsBadArg, Assert.Throws<CvException>(() => data.set_delimiter(data.get_miss_ch())).Status);
                // A fresh GUID path names no file, so read_csv returns false instead of throwing.
                IntPtr none = Marshal.StringToHGlobalAnsi(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
                Assert.False(data.read_csv(none));
                Marshal.FreeHGlobal(none);
            }
        }

        [Fact]
        public void TrainTestSplitPartitionsTheSamples()
        {
            using (var data = new MLData())
            {
                // Ten samples of the form i, i % 2.
                Read(data, Enumerable.Range(0, 10).Select(i => i + "," + (i % 2)).ToArray());
                // Before a split is set, the train index getter returns a null pointer.
                Assert.Equal((nint)0, data.get_train_sample_idx());
                // Count mode with 7 puts seven samples in train and three in test; mix shuffles
                // which samples those are.
                var split = new TrainTestSplit { train_sample_part_mode = MLTrainTestPartMode.Count, mix = true };
                split.train_sample_part.count = 7;
                data.set_train_test_split((IntPtr)(&split));
                for (int round = 0; round < 2; round++)
                {
                    int[] train = Row(data.get_train_sample_idx()), test = Row(data.get_test_sample_idx());
                    Assert.Equal(7, train.Length);
                    Assert.Equal(Enumerable.Range(0, 10), train.Concat(test).OrderBy(i => i));
                    // Remixing must keep the 7/3 partition, which the second round checks.
                    data.mix_train_and_test_idx();
                }
                // Portion mode with 0.5 of 10 samples leaves 5 for the test set.
                split.train_sample_part_mode = MLTrainTestPartMode.Portion;
                split.train_sample_part.portion = 0.5f;
                data.set_train_test_split((IntPtr)(&split));
                Assert.Equal(5, M(data.get_test_sample_idx()).Width);
            }
        }

        [Fact]
        public void DisposeFreesTheNativeDataOnce()
        {
            var data = new MLData();
            Assert.True(data.m_pMlData != null);
            data.Dispose();
            // Dispose sets the pointer to null, and the second call below must return without
            // throwing.
            Assert.True(data.m_pMlData == null);
            data.Dispose();
        }
    }
}
