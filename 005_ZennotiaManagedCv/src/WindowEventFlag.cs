/*
 * Mouse-event state bits: three buttons, then the Ctrl, Shift and Alt keys, as powers of two from
 * 1 to 32.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum WindowEventFlag
    {
        None        = 0,
        FlagLButton = 1,
        FlagRButton = 2,
        FlagMButton = 4,
        FlagCtrlKey = 8,
        FlagShifTKey= 16,
        FlagAltKey  = 32
    }
}
