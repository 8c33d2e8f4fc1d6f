using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines sequence reader.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SeqReader {
        /// <summary>
        /// Wraps the reader fields only.
        /// </summary>
        public SeqReaderFields fields;
    }
}
