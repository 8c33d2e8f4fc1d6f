/*
 * Lists the camera backends that capture opening accepts, with the camera index added to the
 * backend value. Several names share one value, so converting such a value back to a name gives
 * only one of its aliases.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CAP_* capture domains; a camera index is added to the domain value, for example V4L + 1 = 201.
    /// </summary>
    public enum CaptureDeviceFlag
    {
        Any = 0,
        Mil = 100,
        Vfw = 200,
        /// <summary>
        /// Vfw, V4L and V4L2 all equal 200, so the backend used for them is not chosen by the name.
        /// </summary>
        V4L = 200,
        V4L2 = 200,
        Fireware = 300,
        Firewire = 300,
        IEEE1394 = 300,
        DC1394 = 300,
        CMU1394 = 300,
        Stereo = 400,
        Tyzx = 400,
        TyzxLeft = 400,
        TyzxRight = 401,
        TyzxColor = 402,
        TyzxZ = 403,
        QT = 500,
        Unicap = 600,
        DShow = 700,
        Msmf = 1400,
        PvApi = 800,
        OpenNI = 900,
        OpenNIAsus = 910,
        Android = 1000,
        /// <summary>
        /// Android + 99 = 1099 and Android + 98 = 1098 select the back and front cameras.
        /// </summary>
        AndroidBack = Android + 99,
        AndroidFront = Android + 98,
        XiApi = 1100,
        AVFoundation = 1200,
        Giganetix = 1300,
        IntelPerc = 1500,
        OpenNI2 = 1600,
        GPhoto2 = 1700,
        GStreamer = 1800,
        FFmpeg = 1900,
        Images = 2000,
        Aravis = 2100
    }
}
