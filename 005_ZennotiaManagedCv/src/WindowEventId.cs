/*
 * Mouse event codes: 0 is movement, then down, up and double-click for the left, right and middle
 * buttons at 1–3, 4–6 and 7–9.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum WindowEventId
    {
        MouseMove = 0,
        LButtonDown = 1,
        RButtonDown = 2,
        MButtonDown = 3,
        LButtonUp = 4,
        RButtonUp = 5,
        MButtonUp = 6,
        LButtonDBLClk = 7,
        RButtonDBLClk = 8,
        MButtonDBLClk = 9
    }
}
