using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Parameters of the Maximally Stable Extremal Region description algorithm.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MSERParams {
        /// <summary>
        /// Compares (size_{i}-size_{i-delta})/size_{i-delta}
        /// </summary>
        public int delta;               //compares (size_{i}-size_{i-delta})/size_{i-delta}

        /// <summary>
        /// Prune the area which bigger than maxArea.
        /// </summary>
        public int maxArea;

        /// <summary>
        /// Prune the area which smaller than minArea.
        /// </summary>
        public int minArea;

        /// <summary>
        /// The bigger the less
        /// </summary>
        public float maxVariation;

        /// <summary>
        /// The upper, the stable area.
        /// </summary>
        public float minDiversity;

        /// <summary>
        /// JUST for MSER
        /// </summary>
        public int maxEvolution;

        /// <summary>
        /// Avoid too many small regions.
        /// </summary>
        public double areaThreshold;

        /// <summary>
        /// Used by elimaination algorithm.
        /// </summary>
        public double minMargin;

        /// <summary>
        /// Just for MSER to blur the regions.
        /// </summary>
        public int edgeBlurSize;
    }
}
