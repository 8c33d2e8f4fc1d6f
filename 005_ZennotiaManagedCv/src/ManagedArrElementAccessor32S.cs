namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Reads and writes single elements of a 32-bit signed integer matrix straight in native
    /// memory, addressed by row, column and channel, with no bounds check.
    /// </summary>
    public unsafe class ManagedArrElementAccessor32S
    {
        private sbyte* m_pScan0;
        private int m_nStride;
        private int m_nChannels;

        /// <summary>
        /// The data pointer, row step and channel count are read once here, so a later
        /// reallocation of the matrix leaves this accessor stale.
        /// </summary>
        public ManagedArrElementAccessor32S(ManagedMat mat)
        {
            CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

            m_pScan0 = mat2->data_ptr;
            m_nStride = mat2->step;
            m_nChannels = ManagedCvInvoke.MAT_CN((MatFlag)mat2->type);
        }

        /// <summary>
        /// Byte address is scan0 + row * stride + (col * channels + channel) * 4; row 1, col 2,
        /// channel 0 of a one-channel matrix with stride 12 gives 20.
        /// </summary>
        public int this[int row, int col, int channel]
        {
            get { return *(int*)(m_pScan0 + row * m_nStride + (col * m_nChannels + channel) * sizeof(int)); }
            set { *(int*)(m_pScan0 + row * m_nStride + (col * m_nChannels + channel) * sizeof(int)) = value; }
        }
    }
}
