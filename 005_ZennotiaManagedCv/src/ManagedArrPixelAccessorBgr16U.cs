/*
 * Reads and writes three-channel unsigned 16-bit pixels in place in the native buffer behind a
 * ManagedMat or ManagedImage. A constructor caches the data start and the byte stride once, and
 * each indexer access derives an address from them. The public subclass only forwards its
 * constructors.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr16U : IManagedArrPixelAccessor<Bgr<ushort>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The header's data field holds the data pointer and its step the row step in bytes, not in elements.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr16U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        public ManagedArrPixelAccessorBaseBgr16U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgr<ushort> this[int row, int col]
        {
            // The pointer is sbyte*, so the arithmetic is in bytes. For example, stride 960, row
            // 2, col 4 gives 1920 + 4 * sizeof(Bgr<ushort>). Nothing checks row or col, so callers
            // must keep them inside the image.
            get { return *(Bgr<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<ushort>)); }
            set { *(Bgr<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<ushort>)) = value; }
        }
    }

    //三通道16位无符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr16U : ManagedArrPixelAccessorBaseBgr16U
    {
        public ManagedArrPixelAccessorBgr16U(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr16U(ManagedImage image) : base(image)
        {
        }
    }
}
