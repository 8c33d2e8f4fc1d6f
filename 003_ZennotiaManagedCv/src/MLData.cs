using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Loads data from CSV file.
    /// </summary>
    public partial class MLData : IDisposable
    {
        /// <summary>
        /// The native data object; every method below dereferences it without checking for null.
        /// </summary>
        public unsafe CvMLData* m_pMlData;

#region Methods
        /// <summary>
        /// Reads CSV file.
        /// </summary>
        /// <param name="filename">Path to file.</param>
        /// <returns>Returns true successfully, otherwise otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool read_csv(IntPtr filename)
        {
            // The native call returns zero on success, and this method turns that zero into true.
            return NativeMethods.mlDataReadCSV2(m_pMlData, (sbyte*)filename.ToPointer()) == 0;
        }

        /// <summary>
        /// Returns matrix of values.
        /// </summary>
        public unsafe nint get_values()
        {
            // Wraps the native matrix address without copying; it is valid only until the data
            // object is released.
            return new IntPtr(NativeMethods.mlDataGetValues2(m_pMlData));
        }

        /// <summary>
        /// Returns vector of responses.
        /// </summary>
        public unsafe nint get_responses()
        {
            return new IntPtr(NativeMethods.mlDataGetResponses2(m_pMlData));
        }

        /// <summary>
        /// Returns a vector of missing data mask.
        /// </summary>
        public unsafe nint get_missing()
        {
            return new IntPtr(NativeMethods.mlDataGetMissing2(m_pMlData));
        }

        /// <summary>
        /// Set the index of the dependent variable.
        /// </summary>
        public unsafe void set_response_idx(int idx)
        {
            // Changes which column the native loader treats as the response.
            NativeMethods.mlDataSetResponseIdx2(m_pMlData, idx);
        }

        /// <summary>
        /// Returns the index of the dependent variable.
        /// </summary>
        public unsafe int get_response_idx()
        {
            return NativeMethods.mlDataGetResponseIdx2(m_pMlData);
        }

        /// <summary>
        /// Returns the row index of training samples.
        /// </summary>
        public unsafe nint get_train_sample_idx()
        {
            return new IntPtr(NativeMethods.mlDataGetTrainSampleIdx2(m_pMlData));
        }

        /// <summary>
        /// Returns the row index of test samples
        /// </summary>
        public unsafe nint get_test_sample_idx()
        {
            return new IntPtr(NativeMethods.mlDataGetTestSampleIdx2(m_pMlData));
        }

        /// <summary>
        /// Combines the training and test column indexes for re-spilting into test and train subsets.
        /// </summary>
        public unsafe void mix_train_and_test_idx()
        {
            // Merges the current split back together so a new train and test split can be drawn.
            NativeMethods.mlDataMixTrainAndTestIdx2(m_pMlData);
        }

        /// <summary>
        /// Setter for the matrix of train and test samples.
        /// </summary>
        public unsafe void set_train_test_split(IntPtr spl)
        {
            // The pointer must point to a native split descriptor; it is passed through without
            // any check.
            NativeMethods.mlDataSetTrainTestSplit2(m_pMlData, (CvTrainTestSplit*)spl.ToPointer());
        }

        /// <summary>
        /// Returns the indices of the active variables (zero when every column is one).
        /// </summary>
        public unsafe nint get_var_idx()
        {
            return new IntPtr(NativeMethods.mlDataGetVarIdx2(m_pMlData));
        }

        /// <summary>
        /// Method that changes a variable to a different type and back.
        /// </summary>
        public unsafe void chahge_var_idx(int vi, [MarshalAs(UnmanagedType.U1)] bool state)
        {
            // Passes the flag through unchanged to the native side for the given variable index.
            NativeMethods.mlDataChangeVarIdx2(m_pMlData, vi, state);
        }

        /// <summary>
        /// Returns the types of the active variables, followed by the type of the response.
        /// </summary>
        public unsafe nint get_var_types()
        {
            return new IntPtr(NativeMethods.mlDataGetVarTypes2(m_pMlData));
        }

        /// <summary>
        /// Returns the type of a variable.
        /// </summary>
        public unsafe int get_var_type(int var_idx)
        {
            return NativeMethods.mlDataGetVarType2(m_pMlData, var_idx);
        }

        /// <summary>
        /// Set the type of a  variable as a number or as a class.
        /// </summary>
        public unsafe void set_var_types(IntPtr str)
        {
            // The pointer must point to a null-terminated byte string; it is passed to native code
            // as is.
            NativeMethods.mlDataSetVarTypes2(m_pMlData, (sbyte*)str.ToPointer());
        }

        /// <summary>
        /// Change a variable to a different type.
        /// </summary>
        public unsafe void change_var_type(int var_idx, MLVariableType type)
        {
            // Sends the enum's integer value to native code, so the enum values must match the
            // native type codes.
            NativeMethods.mlDataChangeVarType2(m_pMlData, var_idx, (int)type);
        }

        /// <summary>
        /// Sets a delimiter for data file.
        /// </summary>
        public unsafe void set_delimiter(sbyte ch)
        {
            // Takes a single signed byte, so only one-byte characters can serve as the delimiter.
            NativeMethods.mlDataSetDelimiter2(m_pMlData, ch);
        }

        /// <summary>
        /// Returns a delimiter for data file.
        /// </summary>
        public unsafe sbyte get_delimiter()
        {
            return NativeMethods.mlDataGetDelimiter2(m_pMlData);
        }

        /// <summary>
        /// Sets a placeholder for missing data.
        /// </summary>
        public unsafe void set_miss_ch(sbyte ch)
        {
            // Takes a single signed byte, so only a one-byte character can mark missing data.
            NativeMethods.mlDataSetMissCh2(m_pMlData, ch);
        }

        /// <summary>
        /// Returns a placeholder for missing data.
        /// </summary>
        public unsafe sbyte get_miss_ch()
        {
            return NativeMethods.mlDataGetMissCh2(m_pMlData);
        }
#endregion

#region Construction & Destruction
        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposed">
        /// <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposed)
        {
            // Only an explicit Dispose call releases the native data object.
            if (disposed)
            {
                ReleaseMlData();
            }
        }

        /// <summary>
        /// <see cref="Dispose(bool)"/>
        /// </summary>
        public void Dispose()
        {
            // Suppresses finalization after releasing, so the native data is not released a second
            // time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
    }
}
