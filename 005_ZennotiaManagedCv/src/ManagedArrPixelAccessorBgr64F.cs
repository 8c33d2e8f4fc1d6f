/*
 * Offers read/write access to three-channel double-precision pixels in a native matrix or image.
 * The base class holds the buffer start and row stride from construction on. The public subclass
 * exists only to expose the two forwarding constructors.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr64F : IManagedArrPixelAccessor<Bgr<double>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The byte step already covers the full row, so columns are scaled only by the
        /// pixel size.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr64F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        /// <summary>
        /// The image data pointer and widthStep are cached here, so a later reallocation of the
        /// image is not seen by this accessor.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr64F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgr<double> this[int row, int col]
        {
            // For example, stride 4800, row 1, col 2 gives 4800 + 2 * sizeof(Bgr<double>) bytes.
            // The setter overwrites the whole pixel at once.
            get { return *(Bgr<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<double>)); }
            set { *(Bgr<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<double>)) = value; }
        }
    }

    //三通道64位双精度浮点型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr64F : ManagedArrPixelAccessorBaseBgr64F
    {
        public ManagedArrPixelAccessorBgr64F(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr64F(ManagedImage image) : base(image)
        {
        }
    }
}
