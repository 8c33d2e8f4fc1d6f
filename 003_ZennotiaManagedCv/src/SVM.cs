using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Implements a Support Vector Machine.
    /// </summary>
    public class SVM : StatModel
    {

#region Properties
        /// <summary>
        /// return the variable count of the dataset.
        /// </summary>
        public unsafe int get_var_count()
        {
            // Casts the base pointer to the support vector machine type; the stored model must be
            // of that type.
            return NativeMethods.getVarCount((CvSVM*)m_pStatModel);
        }
#endregion
    }
}
