using System.Reflection;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Four-channel 8-bit unsigned access; each pixel is 4 bytes and the indices are not checked.
    /// </summary>
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra8U : IManagedArrPixelAccessor<Bgra<byte>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// Data pointer and byte step are cached at construction.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// The image row width (widthStep) may include padding, so it is used for row stepping.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        /// <summary>
        /// Row 3, col 5, stride 400 gives 1200 + 20 = 1220.
        /// </summary>
        public virtual Bgra<byte> this[int row, int col]
        {
            get { return *(Bgra<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<byte>)); }
            set { *(Bgra<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<byte>)) = value; }
        }
    }

    //四通道8位无符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra8U : ManagedArrPixelAccessorBaseBgra8U
    {
        public ManagedArrPixelAccessorBgra8U(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra8U(ManagedImage image) : base(image)
        {
        }
    }
}
