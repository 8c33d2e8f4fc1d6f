namespace Zennotia.ManagedCv
{
    public abstract partial class StatModel
    {
        /// <summary>
        /// Frees the native model once.
        /// </summary>
        private unsafe void ReleaseStatModel()
        {
            NativeMethods.releaseStatModel(m_pStatModel);
            m_pStatModel = null;
        }
    }
}
