using System;
using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{

    /// <summary>
    /// Implements a Expectation Maximization.
    /// </summary>
    public class EM : StatModel
    {
#region Properties
        /// <summary>
        /// Return the number of clusters.
        /// </summary>
        public unsafe int get_nclusters()
        {
            // Reads the cluster count directly from the native expectation maximization model.
            return NativeMethods.getNclusters((CvEM*)m_pStatModel);
        }

        /// <summary>
        /// Return the means matrix.
        /// </summary>
        public unsafe nint get_means()
        {
            // Wraps the native matrix address without copying; the pointer stays valid only while
            // this model is alive and undisposed.
            return new IntPtr(NativeMethods.getMeans((CvEM*)m_pStatModel));
        }

        /// <summary>
        /// Return the covs matrix.
        /// </summary>
        public unsafe nint get_covs()
        {
            // The returned address points into memory the native model owns, so callers must not
            // free it.
            return new IntPtr(NativeMethods.getCovs((CvEM*)m_pStatModel));
        }

        /// <summary>
        /// Return the weights matrix.
        /// </summary>
        public unsafe nint get_weights()
        {
            // The address is only as valid as the native model behind it.
            return new IntPtr(NativeMethods.getWeights((CvEM*)m_pStatModel));
        }

        /// <summary>
        /// Return the probs matrix. 
        /// </summary>
        public unsafe nint get_probs()
        {
            // Returns the raw native address, which may be zero when the native side holds no
            // matrix.
            return new IntPtr(NativeMethods.getProbs((CvEM*)m_pStatModel));
        }

        /// <summary>
        /// Return the log likelihood.
        /// </summary>
        public unsafe double get_log_likelihood()
        {
            // Reads the double straight from the native model.
            return NativeMethods.getLogLikelihood((CvEM*)m_pStatModel);
        }
        #endregion
    }
}
