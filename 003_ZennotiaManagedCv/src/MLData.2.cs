namespace Zennotia.ManagedCv
{
    public partial class MLData
    {
        /// <summary>
        /// Creates the native data object that every method reads through.
        /// </summary>
        public unsafe MLData()
        {
            m_pMlData = Module1.mlDataCreate();
        }

        /// <summary>
        /// Frees the native data object once; the matrices it handed out go with it.
        /// </summary>
        private unsafe void ReleaseMlData()
        {
            Module1.mlDataRelease(m_pMlData);
            m_pMlData = null;
        }
    }
}
