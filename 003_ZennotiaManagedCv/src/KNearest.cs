using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wrapper for the K Nearest Neighbors model.
    /// </summary>
    public class KNearest : StatModel
    {
#region Properties
        /// <summary>
        /// Return the max k value.
        /// </summary>
        public unsafe int get_max_k()
        {
            // Every getter casts the shared base pointer to the concrete native type; the pointer
            // must already point at a native model of that type.
            return NativeMethods.getMaxK((CvKNearest*)m_pStatModel);
        }

        /// <summary>
        /// returns the number of variables in training samples.
        /// </summary>
        public unsafe int get_var_count()
        {
            // Reads from the native model through the stored pointer, so calling this after
            // Dispose reads a released object.
            return NativeMethods.getvarCount_v8((CvKNearest*)m_pStatModel);
        }

        /// <summary>
        /// returns the number of training samples.
        /// </summary>
        public unsafe int get_sample_count()
        {
            // The count comes straight from the native model with no managed caching, so it
            // reflects the model's state at call time.
            return NativeMethods.getSampleCount((CvKNearest*)m_pStatModel);
        }

        /// <summary>
        /// Indicates whether it is regression or classification.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool is_regression()
        {
            // The native result is marshalled as a one-byte boolean, matching the return attribute
            // above.
            return NativeMethods.isRegression((CvKNearest*)m_pStatModel);
        }
#endregion
    }
}
