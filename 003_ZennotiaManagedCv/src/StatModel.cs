using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Base class for statistical models in OpenCV ML.
    /// </summary>
    public abstract partial class StatModel : IDisposable
    {
        /// <summary>
        /// Store a raw pointer object.
        /// </summary>
        protected unsafe CvStatModel* m_pStatModel;

#region Construction & Destruction

        /// <summary>
        /// Initialize a new instance of the <see cref="StatModel"/> class.
        /// </summary>
        public StatModel()
        {
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposed">
        /// <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposed)
        {
            // Only an explicit Dispose call releases the native model; a false argument leaves the
            // pointer untouched.
            if (disposed)
            {
                ReleaseStatModel();
            }
        }

        /// <summary>
        /// <see cref="Dispose(bool)"/>
        /// </summary>
        public void Dispose()
        {
            // Runs the release path once, then drops this object from finalization so the native
            // model is not released a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

#endregion
    }
}
