/*
 * Gives indexed access to three-channel 32-bit float pixels stored in a native matrix or image
 * buffer. The two constructors differ only in which header fields supply the start pointer and the
 * stride. Reads and writes then go straight to that memory.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr32F : IManagedArrPixelAccessor<Bgr<float>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The data pointer and step are read once; the matrix must not be reallocated while this is in use.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr32F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// widthStep is used instead of width times the pixel size, so any padding at the end of
        /// each row is skipped correctly.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr32F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgr<float> this[int row, int col]
        {
            // The getter dereferences a struct pointer and so returns a copy. Changing a channel
            // on that copy leaves the image unchanged until the pixel is assigned back through the
            // setter.
            get { return *(Bgr<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<float>)); }
            set { *(Bgr<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<float>)) = value; }
        }
    }

    //三通道32位浮点型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr32F : ManagedArrPixelAccessorBaseBgr32F
    {
        public ManagedArrPixelAccessorBgr32F(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr32F(ManagedImage image) : base(image)
        {
        }
    }
}
