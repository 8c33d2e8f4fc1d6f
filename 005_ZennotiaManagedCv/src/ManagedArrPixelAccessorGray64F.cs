/*
 * Reads and writes single-channel double-precision pixels in place in native matrix or image
 * memory. The base class keeps the data start and byte stride from construction. The indexer adds
 * row times stride and column times pixel size, so each access costs one dereference with no
 * bounds check.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseGray64F : IManagedArrPixelAccessor<Gray<double>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The data pointer and row step are read once here, so a later
        /// reallocation of the matrix leaves this accessor stale.
        /// </summary>
        public ManagedArrPixelAccessorBaseGray64F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// widthStep includes any row padding, which is why it serves as the stride instead of
        /// width times pixel size.
        /// </summary>
        public ManagedArrPixelAccessorBaseGray64F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Gray<double> this[int row, int col]
        {
            // For example, stride 2560, row 2, col 5 gives 5120 + 5 * sizeof(Gray<double>). The
            // getter returns a copy of the pixel.
            get { return *(Gray<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Gray<double>)); }
            set { *(Gray<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Gray<double>)) = value; }
        }
    }

    //单通道64位双精度浮点型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorGray64F : ManagedArrPixelAccessorBaseGray64F
    {
        public ManagedArrPixelAccessorGray64F(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorGray64F(ManagedImage image) : base(image)
        {
        }
    }
}
