using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Layout must match the native writer; ptr moves forward within the current block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SeqWriterFields {
        /// <summary>
        /// <para>Header size of the sequence writer</para> 
        /// </summary>
        public Int32 header_size;
        /// <summary>
        /// <para>The sequence written</para> 
        /// </summary>
        public IntPtr seq;
        /// <summary>
        /// <para>Current block</para> 
        /// </summary>
        public IntPtr block;
        /// <summary>
        /// <para>The pointer to writing area</para>
        /// </summary>
        public IntPtr ptr;
        /// <summary>
        /// <para>The pointer to the first block</para>
        /// </summary>
        public IntPtr block_min;
        /// <summary>
        /// <para>The pointer to the last block</para>
        /// </summary>
        public IntPtr block_max;
    }
}
