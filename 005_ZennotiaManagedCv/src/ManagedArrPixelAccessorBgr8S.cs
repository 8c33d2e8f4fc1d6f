/*
 * Accesses three-channel signed 8-bit pixels in place through a cached byte pointer and row
 * stride. The stride comes from the matrix step or the image widthStep. Indexing works the same
 * way for both sources once construction is done.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    public abstract unsafe class ManagedArrPixelAccessorBaseBgr8S : IManagedArrPixelAccessor<Bgr<sbyte>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        public ManagedArrPixelAccessorBaseBgr8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }

        public ManagedArrPixelAccessorBaseBgr8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }

        public virtual Bgr<sbyte> this[int row, int col]
        {
            // With stride 640, row 5, col 7 sits at 3200 + 7 * sizeof(Bgr<sbyte>) bytes. No range
            // check is made.
            get { return *(Bgr<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<sbyte>)); }
            set { *(Bgr<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgr<sbyte>)) = value; }
        }
    }

    //三通道8位有符号整型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgr8S : ManagedArrPixelAccessorBaseBgr8S
    {
        /// <summary>
        /// This only forwards the matrix to the base constructor. The attribute marks Item, the
        /// indexer, as the default member for reflection.
        /// </summary>
        public ManagedArrPixelAccessorBgr8S(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorBgr8S(ManagedImage image) : base(image)
        {
        }
    }
}
