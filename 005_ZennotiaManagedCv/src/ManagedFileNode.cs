#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at one node of a file storage; the storage owns it.
    /// </summary>
    public unsafe class ManagedFileNode : NativeHandleObject
    {
        public ManagedFileNode(CvFileNode* @struct) : base(@struct, false)
        {
        }

        public CvFileNode* ToCvFileNodePointer()
        {
            return (CvFileNode*)ToNativePointer();
        }
    }
}
