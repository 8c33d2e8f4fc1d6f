using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The low twelve bits are the element type, bits 12 and 13 the kind, and the higher bits the
    /// flags.
    /// </summary>
    [Flags]
    public enum SeqFlag
    {
        /// <summary>
        /// ElTypeMask is 4095, which is 0xFFF.
        /// </summary>
        ElTypeMask = 4095,
        ElemTypeMask = ElTypeMask,
        ElTypePoint = 12,
        Point = ElTypePoint,
        ElTypeCode = 0, // unspecfied type of sequence elements
        ElTypeGeneric = 0,
        /// <summary>
        /// ElTypePtr is CV_8UC(8) = 56, an 8-byte pointer.
        /// </summary>
        ElTypePtr = 56,
        ElTypePPoint = 56,
        ConvexityDefect = ElTypePPoint,
        ElTypeIndex = 4,
        ArrayElem = ElTypeIndex,
        ElTypeGraphEdge = 0,
        ElTypeGraphVertex = 0,
        ElTypeTrianAtr = 0,
        ElTypeConnectedComp = 0,
        ElTypePoint3D = 21,
        Point3D = ElTypePoint3D,
        // name for some specific sequences
        /// <summary>
        /// <para>Polyline</para>
        /// </summary>
        Polyline = 4108,
        /// <summary>
        /// Polygon = Curve 4096 + Closed 16384 + Point 12 = 20492.
        /// </summary>
        Polygon = 20492,
        Contour = 20492,
        /// <summary>
        /// 2D sequence of point structures
        /// </summary>
        PointSet = 12,
        Point3DSet = 21,
        PolygonTree = 8192,
        /// <summary>
        /// SimplePolygon adds FlagSimple, which is 0, so it equals Polygon.
        /// </summary>
        SimplePolygon = 20492,
        Index = 4,
        /// <summary>
        /// Chain encoded polygon
        /// </summary>
        ChainContour = 20480,
        /// <summary>
        /// Chain encoded polyline
        /// </summary>
        Chain = 4096,
        ConnectedComp = 0,
        /// <summary>
        /// KindMask is 12288, which is 0x3000, covering the kind bits.
        /// </summary>
        KindMask = 12288,
        KindGeneric = 0,
        Generic = KindGeneric,
        KindCurve = 4096,
        KindBinTree = 8192,
        KindTree = KindBinTree,
        KindGraph = 4096,
        KindSubDiv2D = 8192,
        Subdiv2DType = KindSubDiv2D,
        /// <summary>
        /// GraphFlagOriented also equals 16384, so the closed and oriented meanings are told apart
        /// by the kind bits.
        /// </summary>
        FlagClosed = 16384,
        Closed = FlagClosed,
        /// <summary>
        /// For polygons (a.k.a contours); 0, so no sequence carries it.
        /// </summary>
        FlagSimple = 0,
        SimplePointCollection = FlagSimple,
        /// <summary>
        /// For polygons (a.k.a contours); 0, so no sequence carries it.
        /// </summary>
        FlagConvex = 0,
        Convex = FlagConvex,
        FlagHole = 32768,
        Hole = FlagHole,
        /// <summary>
        /// For graphs - is graph oriented?
        /// </summary>
        GraphFlagOriented = 16384,
        Oriented = GraphFlagOriented,
        /// <summary>
        /// OrientedGraph = 16384 | 4096 = 20480.
        /// </summary>
        Graph = 4096,
        CvGraphType = Graph,
        /// <summary>
        /// For graphs - is graph oriented?
        /// </summary>
        OrientedGraph = GraphFlagOriented | Graph,
    }
}
