using System.Reflection;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Reads and writes three-channel 8-bit unsigned pixels in the native buffer; row and col are
    /// never checked against the size.
    /// </summary>
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr8U : IManagedArrPixelAccessor<Bgr<byte>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The matrix header's data and step fields give the data pointer
        /// and the row step in bytes.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// imageData and widthStep give the image data pointer and the padded row width; both are cached,
        /// not re-read per access.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        /// <summary>
        /// For 3-byte pixels, row 2, col 5 and stride 64 give byte 2 * 64 + 5 * 3 = 143.
        /// </summary>
        public virtual Bgr<byte> this[int row, int col]
        {
            get { return *(Bgr<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<byte>)); }
            set { *(Bgr<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<byte>)) = value; }
        }
    }

    //三通道8位无符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr8U : ManagedArrPixelAccessorBaseBgr8U
    {
        public ManagedArrPixelAccessorBgr8U(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr8U(ManagedImage image) : base(image)
        {
        }
    }
}
