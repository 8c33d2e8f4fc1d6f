using System;
using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{

    /// <summary>
    /// Wrapper for a boosted tree classifier.
    /// </summary>
    public class Boost : StatModel
    {
#region Properties
        /// <summary>
        /// Returns the weak tree classifiers.
        /// </summary>
        public unsafe nint get_weak_predictors()
        {
            // Wraps the native collection address without copying; it lives only as long as the
            // boosted model.
            return new IntPtr(NativeMethods.getWeakPredictors((CvBoost*)m_pStatModel));
        }

        /// <summary>
        /// Returns the weights of training samples.
        /// </summary>
        public unsafe nint get_weights()
        {
            // This address points into the boosted model's storage and must not be freed by the
            // caller.
            return new IntPtr(NativeMethods.getBoostWeights((CvBoost*)m_pStatModel));
        }

        /// <summary>
        /// Returns weights of split nodes.
        /// </summary>
        public unsafe nint get_subtree_weights()
        {
            // Returned as a raw address into native memory that the model owns.
            return new IntPtr(NativeMethods.getSubtreeWeights((CvBoost*)m_pStatModel));
        }

        /// <summary>
        /// Returns the weak responses.
        /// </summary>
        public unsafe nint get_weak_response()
        {
            // The address is valid only while the boosted model is alive and undisposed.
            return new IntPtr(NativeMethods.getWeakResponse((CvBoost*)m_pStatModel));
        }

        /// <summary>
        /// Returns the training parameters.
        /// </summary>
        public unsafe nint get_params()
        {
            // Returns the address of the model's own parameter block, so writes through it affect
            // the model.
            return new IntPtr(NativeMethods.getTrainingParams((CvBoost*)m_pStatModel));
        }

        /// <summary>
        /// Returns the training data.
        /// </summary>
        public unsafe nint get_data()
        {
            // Returns the model's own training data by address, and the caller does not own it.
            return new IntPtr(NativeMethods.getBoostTrainData((CvBoost*)m_pStatModel));
        }
#endregion
    }

}
