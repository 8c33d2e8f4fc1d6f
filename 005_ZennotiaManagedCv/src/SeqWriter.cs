/*
 * Sequence writer state whose whole layout is the embedded SeqWriterFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines sequence writer.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SeqWriter {
        public SeqWriterFields fields;
    }
}
