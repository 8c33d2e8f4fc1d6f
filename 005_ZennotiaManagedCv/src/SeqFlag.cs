using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The low nine bits are the element type, bits 9 to 11 the kind, and the higher bits the
    /// flags.
    /// </summary>
    [Flags]
    public enum SeqFlag
    {
        /// <summary>
        /// ElTypeMask is 511, which is 0x1FF.
        /// </summary>
        ElTypeMask = 511,
        ElTypePoint = 12,
        ElTypeCode = 0, // unspecfied type of sequence elements
        ElTypeGeneric = 0,
        ElTypePtr = 7,
        ElTypePPoint = 7,
        ElTypeIndex = 4,
        ElTypeGraphEdge = 0,
        ElTypeGraphVertex = 0,
        ElTypeTrianAtr = 0,
        ElTypeConnectedComp = 0,
        ElTypePoint3D = 21,
        // name for some specific sequences
        /// <summary>
        /// <para>Polyline</para>
        /// </summary>
        Polyline = 524,
        /// <summary>
        /// Polygon = Curve 512 + Closed 4096 + Point 12 = 4620.
        /// </summary>
        Polygon = 4620,
        Contour = 4620,
        /// <summary>
        /// 2D sequence of point structures
        /// </summary>
        PointSet = 12,
        Point3DSet = 21,
        PolygonTree = 1024,
        /// <summary>
        /// SimplePolygon adds FlagSimple: 4620 + 8192 = 12812.
        /// </summary>
        SimplePolygon = 12812,
        Index = 4,
        /// <summary>
        /// Chain encoded polygon
        /// </summary>
        ChainContour = 4608,
        /// <summary>
        /// Chain encoded polyline
        /// </summary>
        Chain = 512,
        ConnectedComp = 0,
        /// <summary>
        /// KindMask is 3584, which is 0xE00, covering the kind bits.
        /// </summary>
        KindMask = 3584,
        KindGeneric = 0,
        KindCurve = 512,
        KindBinTree = 1024,
        KindGraph = 1536,
        KindSubDiv2D = 2048,
        /// <summary>
        /// GraphFlagOriented also equals 4096, so the closed and oriented meanings are told apart
        /// by the kind bits.
        /// </summary>
        FlagClosed = 4096,
        /// <summary>
        /// For polygons (a.k.a contours)
        /// </summary>
        FlagSimple = 8192,
        /// <summary>
        /// For polygons (a.k.a contours)
        /// </summary>
        FlagConvex = 16384,
        FlagHole = 32768,
        /// <summary>
        /// For graphs - is graph oriented?
        /// </summary>
        GraphFlagOriented = 4096,
        /// <summary>
        /// OrientedGraph = 4096 | 1536 = 5632.
        /// </summary>
        Graph = 1536,
        /// <summary>
        /// For graphs - is graph oriented?
        /// </summary>
        OrientedGraph = GraphFlagOriented | Graph,
    }
}
