/*
 * Optical-flow option bits 1, 2, 4 and 8; any subset can be or-ed together.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum LKFlowFlag
    {
        PyrAReady = 1,
        PyrBReady = 2,
        InitialGuesses = 4,
        GetMinEigenvals = 8
    }
}
