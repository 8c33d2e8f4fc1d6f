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
            int num = NativeMethods.getLayerCount((CvANN_MLP*)m_pStatModel);
            return num;
        }

        /// <summary>
        /// Returns layer sizes.
        /// </summary>
        public unsafe nint get_layer_sizes()
        {
            nint nuint;
            // Returns a native matrix address that the network owns.
            nint intPtr = new IntPtr(NativeMethods.getLayerSizes((CvANN_MLP*)m_pStatModel));
            nuint = intPtr;
            return nuint;
        }

        /// <summary>
        /// Returns layer weights.
        /// </summary>
        public unsafe nint get_weights(int layer)
        {
            nint nuint;
            // The layer index goes to native code unchecked; keep it below get_layer_count().
            nint intPtr = new IntPtr(NativeMethods.getANN_MLP_Weights((CvANN_MLP*)m_pStatModel, layer));
            nuint = intPtr;
            return nuint;
        }
#endregion
    }
}
