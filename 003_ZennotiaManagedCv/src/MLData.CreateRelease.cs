namespace Zennotia.ManagedCv
{
    public partial class MLData
    {
        /// <summary>
        /// Creates the native data object that every method reads through.
        /// </summary>
        public unsafe MLData()
        {
            m_pMlData = NativeMethods.mlDataCreate();
        }

        /// <summary>
        /// Frees the native data object once; the matrices it handed out go with it.
        /// </summary>
        private unsafe void ReleaseMlData()
        {
            NativeMethods.mlDataRelease(m_pMlData);
            m_pMlData = null;
        }
    }
}
