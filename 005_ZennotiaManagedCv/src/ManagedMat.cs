#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvMat. An owning wrapper releases it with cvReleaseMat.
    /// </summary>
    public unsafe class ManagedMat : ManagedArr
    {
        public ManagedMat(CvMat* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        /// <summary>
        /// Creates a new matrix with allocated data, owned by this wrapper.
        /// </summary>
        public ManagedMat(int rows, int cols, MatFlag type)
            : this(cvCreateMat(rows, cols, (int)type), true)
        {
        }

        public int Width
        {
            get { return ToCvMatPointer()->cols; }
        }

        public int Height
        {
            get { return ToCvMatPointer()->rows; }
        }

        /// <summary>
        /// Depth and channels only; the magic and flag bits of the header word are masked off.
        /// </summary>
        public MatFlag Type
        {
            get { return ManagedCvInvoke.MAT_TYPE((MatFlag)ToCvMatPointer()->type); }
        }

        public CvMat* ToCvMatPointer()
        {
            return (CvMat*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvMat* mat = ToCvMatPointer();
            cvReleaseMat(&mat);
        }
    }
}
