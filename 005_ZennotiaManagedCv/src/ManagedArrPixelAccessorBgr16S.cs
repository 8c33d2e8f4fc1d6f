using System.Reflection;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Three-channel signed 16-bit pixels; the element type must match the buffer depth, as nothing
    /// here checks it.
    /// </summary>
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr16S : IManagedArrPixelAccessor<Bgr<short>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// Data pointer and byte step are taken once from the matrix header's data and step fields.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr16S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// The image row width (widthStep) includes any alignment padding at the end of each row.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr16S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        /// <summary>
        /// Row 0, col 7 uses only the column term: 7 * 6 = 42 bytes from the start.
        /// </summary>
        public virtual Bgr<short> this[int row, int col]
        {
            get { return *(Bgr<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<short>)); }
            set { *(Bgr<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<short>)) = value; }
        }
    }

    //三通道16位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr16S : ManagedArrPixelAccessorBaseBgr16S
    {
        public ManagedArrPixelAccessorBgr16S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr16S(ManagedImage image) : base(image)
        {
        }
    }
}
