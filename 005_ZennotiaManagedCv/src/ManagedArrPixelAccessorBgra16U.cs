/*
 * Provides indexed access to four-channel unsigned 16-bit pixels in a native matrix or image
 * buffer. Only two values are kept, the data start and the row stride. The indexer combines them
 * with the pixel size on every call, and the subclass just forwards construction.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgra16U : IManagedArrPixelAccessor<Bgra<ushort>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The header gives the data pointer and the row step in bytes, both copied once.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra16U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// For images, imageData and widthStep play the roles of the data pointer and step.
        /// widthStep covers any row padding.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgra16U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgra<ushort> this[int row, int col]
        {
            // For example, stride 1024, row 2, col 6 gives 2048 + 6 * sizeof(Bgra<ushort>) bytes.
            // The returned pixel is a copy.
            get { return *(Bgra<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<ushort>)); }
            set { *(Bgra<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<ushort>)) = value; }
        }
    }

    //四通道16位无符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra16U : ManagedArrPixelAccessorBaseBgra16U
    {
        public ManagedArrPixelAccessorBgra16U(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgra16U(ManagedImage image) : base(image)
        {
        }
    }
}
