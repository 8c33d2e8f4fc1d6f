/*
 * Accesses four-channel 32-bit signed pixels in place in a native matrix or image. The
 * construction-time pointer and stride are the only state. Indexing computes a byte offset, so
 * callers must keep row and col inside the image.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra32S : IManagedArrPixelAccessor<Bgra<int>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// Data pointer and byte step are read once from the header and then cached.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra32S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// widthStep already counts any padding at the end of each row, so using it here keeps the
        /// row addresses aligned with the image layout.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra32S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgra<int> this[int row, int col]
        {
            // For example, stride 1600, row 3, col 2 gives 4800 + 2 * sizeof(Bgra<int>). A
            // retrieved pixel is a copy, so it must be assigned back to change the image.
            get { return *(Bgra<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<int>)); }
            set { *(Bgra<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<int>)) = value; }
        }
    }

    //四通道32位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra32S : ManagedArrPixelAccessorBaseBgra32S
    {
        public ManagedArrPixelAccessorBgra32S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra32S(ManagedImage image) : base(image)
        {
        }
    }
}
