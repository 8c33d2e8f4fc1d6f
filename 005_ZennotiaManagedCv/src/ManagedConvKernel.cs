#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a structuring element. An owning wrapper releases it with cvReleaseStructuringElement.
    /// </summary>
    public unsafe class ManagedConvKernel : NativeHandleObject
    {
        public ManagedConvKernel(IplConvKernel* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        /// <summary>
        /// Creates a structuring element of the given shape, owned by this wrapper.
        /// </summary>
        public ManagedConvKernel(int cols, int rows, int anchorX, int anchorY, ShapeType shape)
            : this(cvCreateStructuringElementEx(cols, rows, anchorX, anchorY, (int)shape, null), true)
        {
        }

        public IplConvKernel* ToIplConvKernelPointer()
        {
            return (IplConvKernel*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            IplConvKernel* p = ToIplConvKernelPointer();
            cvReleaseStructuringElement(&p);
        }
    }
}
