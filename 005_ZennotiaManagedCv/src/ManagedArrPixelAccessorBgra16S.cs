using System.Reflection;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Reads and writes four-channel signed 16-bit pixels directly in native matrix or image
    /// memory. Construction copies the buffer start and the byte stride. The indexer adds row times
    /// stride and column times pixel size to that start.
    /// </summary>
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra16S : IManagedArrPixelAccessor<Bgra<short>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The matrix step is already a byte count, so it is stored unchanged as the stride.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra16S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// The stride (widthStep) counts padded bytes per row, not pixels.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra16S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgra<short> this[int row, int col]
        {
            // For example, stride 2048, row 4, col 3 gives 8192 + 3 * sizeof(Bgra<short>). Results
            // outside the buffer are not detected.
            get { return *(Bgra<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<short>)); }
            set { *(Bgra<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<short>)) = value; }
        }
    }

    //四通道16位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra16S : ManagedArrPixelAccessorBaseBgra16S
    {
        public ManagedArrPixelAccessorBgra16S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra16S(ManagedImage image) : base(image)
        {
        }
    }
}
