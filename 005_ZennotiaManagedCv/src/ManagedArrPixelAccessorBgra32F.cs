/*
 * Gives read/write access to four-channel 32-bit float pixels stored in native matrix or image
 * memory. The base class caches the start pointer and byte stride. The indexer derives each pixel
 * address from them without checking bounds.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra32F : IManagedArrPixelAccessor<Bgra<float>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The step counts bytes per row, so rows stay correctly spaced even when the step exceeds
        /// the pixel data width.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra32F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// Pointer and padded row width are copied once from imageData and widthStep.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra32F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgra<float> this[int row, int col]
        {
            // For example, stride 3200, row 1, col 9 gives 3200 + 9 * sizeof(Bgra<float>).
            // Assigning writes all four channels at once.
            get { return *(Bgra<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<float>)); }
            set { *(Bgra<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<float>)) = value; }
        }
    }

    //四通道32位浮点型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra32F : ManagedArrPixelAccessorBaseBgra32F
    {
        public ManagedArrPixelAccessorBgra32F(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra32F(ManagedImage image) : base(image)
        {
        }
    }
}
