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

        /// <summary>
        /// The array's element data (cvGetRawData), where OpenCV takes raw memory rather than a CvArr.
        /// </summary>
        public byte* ToRawDataPointer()
        {
            byte* data;
            cvGetRawData(ToCvArrPointer(), &data, null, null);
            return data;
        }
    }
}
