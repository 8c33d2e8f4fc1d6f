#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Base of the wrappers OpenCV accepts as CvArr: images, matrices and sequences.
    /// </summary>
    public abstract unsafe class ManagedArr : NativeHandleObject
    {
        protected ManagedArr(void* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public void* ToCvArrPointer()
        {
            return ToNativePointer();
        }
    }
}
