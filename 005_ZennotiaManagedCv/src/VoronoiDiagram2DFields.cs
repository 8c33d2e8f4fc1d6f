/*
 * Diagram header: embedded graph fields followed by a pointer to the list of sites.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VoronoiDiagram2DFields {
        public GraphFields graph_fields;
        public IntPtr sites; // all sites list
    }
}
