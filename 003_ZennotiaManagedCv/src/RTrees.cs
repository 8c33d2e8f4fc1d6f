using System;
using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wrapper for a random tree.
    /// </summary>
    public class RTrees : StatModel
    {

#region Properties
        /// <summary>
        /// Reurns the active variables mask.
        /// </summary>
        public unsafe nint get_active_var_mask()
        {
            // The mask address belongs to the native forest and must not be freed by the caller.
            return new IntPtr(NativeMethods.getActiveVarMask((CvRTrees*)m_pStatModel));
        }

        /// <summary>
        /// Returns the random number generator.
        /// </summary>
        public unsafe nint get_rng()
        {
            // Exposes the forest's own generator by address, so using it changes the forest's
            // random state.
            return new IntPtr(NativeMethods.getRNG((CvRTrees*)m_pStatModel));
        }

        /// <summary>
        ///  Returns the tree count.
        /// </summary>
        public unsafe int get_tree_count()
        {
            // Reads the tree count directly from the native forest.
            return NativeMethods.getTreeCount((CvRTrees*)m_pStatModel);
        }

        /// <summary>
        /// Returns a tree.
        /// </summary>
        public unsafe nint get_tree(int i)
        {
            // The index goes to native code unchecked; callers should keep it in the range 0 to
            // get_tree_count() - 1.
            return new IntPtr(NativeMethods.getTree((CvRTrees*)m_pStatModel, i));
        }
#endregion
    }
}
