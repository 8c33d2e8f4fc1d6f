using System;
using System.Runtime.CompilerServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wrapper for artificial neural networks - Multi-Layer Perceptrons.
    /// </summary>
    public class ANN_MLP : StatModel
    {
#region Properties
        /// <summary>
        /// Returns layer count.
        /// </summary>
        public unsafe int get_layer_count()
        {
            // Reads the layer count directly from the native network.
            return NativeMethods.getLayerCount((CvANN_MLP*)m_pStatModel);
        }

        /// <summary>
        /// Returns layer sizes.
        /// </summary>
        public unsafe nint get_layer_sizes()
        {
            // Returns a native matrix address that the network owns.
            return new IntPtr(NativeMethods.getLayerSizes((CvANN_MLP*)m_pStatModel));
        }

        /// <summary>
        /// Returns layer weights.
        /// </summary>
        public unsafe nint get_weights(int layer)
        {
            // The layer index goes to native code unchecked; keep it below get_layer_count().
            return new IntPtr(NativeMethods.getANN_MLP_Weights((CvANN_MLP*)m_pStatModel, layer));
        }
#endregion
    }
}
