/*
 * Offers indexed access to four-channel signed 8-bit pixels inside native matrix or image memory.
 * A constructor stores the buffer start and byte stride. The indexer turns each (row, col) pair
 * into an address, and the subclass only forwards construction.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra8S : IManagedArrPixelAccessor<Bgra<sbyte>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The step and data pointer are read once, so a matrix reallocated afterwards leaves this
        /// accessor pointing at the old buffer.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// Cached image data pointer and padded row width, read from imageData and widthStep.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgra<sbyte> this[int row, int col]
        {
            // With stride 512, row 6, col 10 lands at 3072 + 10 * sizeof(Bgra<sbyte>) bytes.
            // Nothing checks the range of row or col.
            get { return *(Bgra<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<sbyte>)); }
            set { *(Bgra<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<sbyte>)) = value; }
        }
    }

    //四通道8位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra8S : ManagedArrPixelAccessorBaseBgra8S
    {
        public ManagedArrPixelAccessorBgra8S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra8S(ManagedImage image) : base(image)
        {
        }
    }
}
