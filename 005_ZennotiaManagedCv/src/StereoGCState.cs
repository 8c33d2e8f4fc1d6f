using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Field order fixed; the trailing pointers reference native buffers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StereoGCState
    {
        public int Ithreshold;      // threshold for piece-wise linear data cost function (5 by default)
        public int interactionRadius; // radius for smoothness cost function (1 by default; means Potts model)
        public float K;             // coefficient for spatial smoothness cost (4 by default)
        public float lambda;                //  (30 by default) coefficient for temporal smoothness cost

        // parameters used in different KZ approximation algorithms
        public float lambda1;               //  (20 by default)
        /// <summary>
        /// lambda2 is also part of the KZ parameters.
        /// </summary>
        public float lambda2;               //  (100 by default)

        /// <summary>
        /// occlusionCost is an int even though the cost weights above are floats.
        /// </summary>
        public int occlusionCost;           // 10000 by default
        public int minDisparity;    // 0 by default

        /// <summary>
        /// Counts levels starting from minDisparity.
        /// </summary>
        public int numberOfDisparities; // number of disparity levels

        /// <summary>
        /// Iteration cap for the solver.
        /// </summary>
        public int maxIters;                // number of iterations

        /// <summary>
        /// The buffers below are native and not owned by this struct.
        /// </summary>
        public IntPtr left;             // left image ROI
        public IntPtr right;            // right image ROI
        public IntPtr dispLeft; // disparity map for the left image (computed)
        public IntPtr dispRight;        // disparity map for the right image (computed)
        public IntPtr ptrLeft;  // pointers to the top-left corders of the left image ROI in the buffer
        public IntPtr ptrRight; // pointers to the top-left corders of the right image ROI in the buffer
        public IntPtr vtxBuf;   // graph vertices
        public IntPtr edgeBuf;  // graph edges
    }
}
