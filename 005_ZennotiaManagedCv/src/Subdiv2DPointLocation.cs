/*
 * Point location result: negative for error or outside, 0 to 2 otherwise.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum Subdiv2DPointLocation
    {
        Error = -2,
        Outside = -1,
        Inside = 0,
        Vertex = 1,
        OnEdge = 2
    }
}
