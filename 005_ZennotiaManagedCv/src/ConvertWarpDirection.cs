#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CAMERA_TO_WARP is 1 and CV_WARP_TO_CAMERA is 2.
    /// </summary>
    public enum ConvertWarpDirection
    {
        CameraToWarp = 1,
        WarpToCamera = 2
    }
}
