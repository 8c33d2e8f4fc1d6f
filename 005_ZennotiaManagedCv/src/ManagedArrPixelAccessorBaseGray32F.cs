namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Reads and writes one-channel 32-bit floating-point pixels straight in native memory, with no
    /// bounds check on row or col.
    /// </summary>
    public abstract unsafe class ManagedArrPixelAccessorBaseGray32F : IManagedArrPixelAccessor<Gray<float>>
    {
        private sbyte* m_pScan0;
        private int m_nStride;

        /// <summary>
        /// The data pointer and row step are read once here, so a later reallocation of the
        /// matrix leaves this accessor stale.
        /// </summary>
        public ManagedArrPixelAccessorBaseGray32F(ManagedMat mat)
        {
            CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

            m_pScan0 = mat2->data_ptr;
            m_nStride = mat2->step;
        }

        public ManagedArrPixelAccessorBaseGray32F(ManagedImage image)
        {
            IplImage* image2 = (IplImage*)image.ToIplImagePointer();

            m_pScan0 = image2->imageData;
            m_nStride = image2->widthStep;
        }

        /// <summary>
        /// Byte address is scan0 + row * stride + col * 4; row 3, col 2, stride 800 gives 2408.
        /// </summary>
        public virtual Gray<float> this[int row, int col]
        {
            get { return *(Gray<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Gray<float>)); }
            set { *(Gray<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Gray<float>)) = value; }
        }
    }
}
