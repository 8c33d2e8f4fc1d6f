#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at the caller's LSH operation table; not released by this wrapper.
    /// </summary>
    public unsafe class ManagedLSHOperations : NativeHandleObject
    {
        public ManagedLSHOperations(CvLSHOperations* @struct) : base(@struct, false)
        {
        }

        public CvLSHOperations* ToCvLSHOperationsPointer()
        {
            return (CvLSHOperations*)ToNativePointer();
        }
    }
}
