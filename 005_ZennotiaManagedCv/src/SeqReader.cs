/*
 * Sequence reader state that wraps SeqReaderFields and adds typed sbyte* accessors over its stored
 * IntPtr fields.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines sequence reader.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SeqReader {
        public SeqReaderFields fields;

        /// <summary>
        /// The setter writes back into fields.ptr, but only on this struct instance, so a copy does
        /// not update the original.
        /// </summary>
        public sbyte* ptr { get => (sbyte*)fields.ptr; set => fields.ptr = (IntPtr)value; }
        public sbyte* block_min => (sbyte*)fields.block_min;
        public sbyte* block_max => (sbyte*)fields.block_max;
    }
}
