#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Inpainting algorithm types.
    /// </summary>
    /// <remarks>
    /// <para>CV_INPAINT_NS - Navier-Stokes based method</para>
    /// </remarks>
    public enum InpaintType
    {
        /// <summary>
        /// Values are passed straight to native code, so they must stay 0 and 1.
        /// </summary>
        NS = 0,
        TELEA = 1
    }
}
