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
            nint nuint;
            // Wraps the native collection address without copying; it lives only as long as the
            // boosted model.
            nint intPtr = new IntPtr(NativeMethods.getWeakPredictors((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns the weights of training samples.
        /// </summary>
        public unsafe nint get_weights()
        {
            nint nuint;
            // This address points into the boosted model's storage and must not be freed by the
            // caller.
            nint intPtr = new IntPtr(NativeMethods.getBoostWeights((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns weights of split nodes.
        /// </summary>
        public unsafe nint get_subtree_weights()
        {
            nint nuint;
            // Returned as a raw address into native memory that the model owns.
            nint intPtr = new IntPtr(NativeMethods.getSubtreeWeights((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns the weak responses.
        /// </summary>
        public unsafe nint get_weak_response()
        {
            nint nuint;
            // The address is valid only while the boosted model is alive and undisposed.
            nint intPtr = new IntPtr(NativeMethods.getWeakResponse((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns the training parameters.
        /// </summary>
        public unsafe nint get_params()
        {
            nint nuint;
            // Returns the address of the model's own parameter block, so writes through it affect
            // the model.
            nint intPtr = new IntPtr(NativeMethods.getTrainingParams((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns the training data.
        /// </summary>
        public unsafe nint get_data()
        {
            nint nuint;
            // Returns the model's own training data by address, and the caller does not own it.
            nint intPtr = new IntPtr(NativeMethods.getBoostTrainData((CvBoost*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }
#endregion
    }

}
