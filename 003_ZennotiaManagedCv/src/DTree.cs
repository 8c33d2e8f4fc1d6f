using System;
using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wrapper for the decision tree classifier.
    /// </summary>
    public class DTree : StatModel
    {
#region Properties
        /// <summary>
        /// Return the root of the decision tree.
        /// </summary>
        public unsafe nint get_root()
        {
            // Wraps the native root node address without copying; it becomes invalid once the tree
            // is released.
            return new IntPtr(NativeMethods.getRoot((CvDTree*)m_pStatModel));
        }

        /// <summary>
        /// Return the pruned tree index.
        /// </summary>
        public unsafe int get_pruned_tree_idx()
        {
            // Reads the index directly from the native tree.
            return NativeMethods.getPrunedTreeIdx((CvDTree*)m_pStatModel);
        }

        /// <summary>
        /// Return the decision tree train data.
        /// </summary>
        public unsafe nint get_data()
        {
            // Returns the training data address the native tree holds, and the caller does not own
            // it.
            return new IntPtr(NativeMethods.getTreeTrainData((CvDTree*)m_pStatModel));
        }
#endregion
    }

}
