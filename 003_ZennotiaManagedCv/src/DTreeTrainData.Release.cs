namespace Zennotia.ManagedCv
{
    public partial class DTreeTrainData
    {
        /// <summary>
        /// Frees the native training data once.
        /// </summary>
        private unsafe void ReleaseTrainData()
        {
            NativeMethods.releaseTrainData(m_pDTreeTrainData);
            m_pDTreeTrainData = null;
        }
    }
}
