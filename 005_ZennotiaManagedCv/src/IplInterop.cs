/*
 * Stdcall delegate types for native image-management functions: creating headers, allocating and
 * freeing data, cloning images and building ROIs. Pointers travel as IntPtr and enumerated
 * settings as plain int. Any delegate handed to native code must stay referenced on the managed
 * side while native code may still call it.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The fourteen arguments follow native order; dataOrder and origin are plain ints, so
    /// ImageDataOrder and ImageOrigin values need explicit casts.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate IntPtr IplCreateImageHeader(int nChannels,
                                      int alphaChannel,
                                      int depth,
                                      IntPtr colorModel,
                                      IntPtr channelSeq,
                                      int dataOrder,
                                      int origin,
                                      int align,
                                      int width,
                                      int height,
                                      IntPtr roi,
                                      IntPtr maskROI,
                                      IntPtr imageID,
                                      IntPtr tileInfo);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void IplAllocateImageData(IntPtr image,
                                              int doFill,
                                              int fillValue);

    /// <summary>
    /// flag is a raw int, so ImageFlag values must be cast before being passed.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void IplDeallocate(IntPtr image, int flag);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate IntPtr IplCloneImage(IntPtr img);

    /// <summary>
    /// Every argument is a plain int, and the returned IntPtr refers to native memory.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate IntPtr IplCreateROI(int coi, int xOffset, int yOffset,
                                       int width, int height);
}
