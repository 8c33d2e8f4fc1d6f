/*
 * Maps (row, col) to three-channel 32-bit signed pixels inside an existing matrix or image buffer.
 * The cached pointer and stride are the only state. Every access is a single pointer dereference
 * without bounds checks.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr32S : IManagedArrPixelAccessor<Bgr<int>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The step is in bytes, matching the sbyte* arithmetic in the indexer, so no element-size
        /// conversion is needed.
        /// </summary>
        public ManagedArrPixelAccessorBaseBgr32S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        public ManagedArrPixelAccessorBaseBgr32S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgr<int> this[int row, int col]
        {
            // For example, with stride 1200, row 3, col 10 starts at byte 3600 + 10 *
            // sizeof(Bgr<int>). A negative or too-large index reaches memory outside the image.
            get { return *(Bgr<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<int>)); }
            set { *(Bgr<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<int>)) = value; }
        }
    }

    //三通道32位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr32S : ManagedArrPixelAccessorBaseBgr32S
    {
        public ManagedArrPixelAccessorBgr32S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr32S(ManagedImage image) : base(image)
        {
        }
    }
}
