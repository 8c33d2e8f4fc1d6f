using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wrapper for tree training data.
    /// </summary>
    public partial class DTreeTrainData : IDisposable
    {
        /// <summary>
        /// Set once by the internal constructor; this wrapper releases it when disposed.
        /// </summary>
        private unsafe CvDTreeTrainData* m_pDTreeTrainData;

#region Construction & Destruction
        /// <summary>
        /// Only library code can build this wrapper, and it takes the native pointer as given
        /// without checking it for null.
        /// </summary>
        internal unsafe DTreeTrainData(CvDTreeTrainData* pDTreeTrainData)
        {
            m_pDTreeTrainData = pDTreeTrainData;
        }

        /// <summary>
        /// Returns the raw pointer.
        /// </summary>
        internal unsafe CvDTreeTrainData* GetRawPointer()
        {
            // Hands out the stored pointer without transferring ownership; the pointer stays owned
            // by this wrapper.
            return m_pDTreeTrainData;
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposed">
        /// <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposed)
        {
            // Only an explicit Dispose call releases the native training data; a false argument
            // leaves it alone.
            if (disposed)
            {
                ReleaseTrainData();
            }
        }

        /// <summary>
        /// <see cref="Dispose(bool)"/>
        /// </summary>
        public void Dispose()
        {
            // Suppresses finalization after releasing, so the native data is not released twice.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
    }
}
