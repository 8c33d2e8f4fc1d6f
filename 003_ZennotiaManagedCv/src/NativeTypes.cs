/*
 * Declares sequential-layout C# mirrors of OpenCV's C structures, so that unsafe code can read
 * fields through native pointers. IplImage is the one the bitmap converter reads, taking the pixel
 * start and row stride from it. The empty structs are used only as pointer targets for handles and
 * are never read field by field.
 */
using System.Runtime.InteropServices;
using Zennotia.ManagedCv;

#pragma warning disable 1591

// OpenCV's C structs that the library has no managed counterpart of. Fields are declared where
// the library reads them (layout of opencv2/core/types_c.h, right for 32 and 64 bits); the rest
// only pass as pointers and stay empty.
namespace Zennotia.ManagedCvTypes
{
    /// <summary>
    /// Fields must stay in this exact order and type. Pointer fields are 4 bytes on 32-bit and 8
    /// bytes on 64-bit, so the offsets of imageData and widthStep shift with the process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IplImage
    {
        public int nSize, ID, nChannels, alphaChannel, depth;
        public fixed sbyte colorModel[4];
        public fixed sbyte channelSeq[4];
        public int dataOrder, origin, align, width, height;
        public ImageROI* roi;
        public IplImage* maskROI;
        public void* imageId;
        public void* tileInfo;
        public int imageSize;
        /// <summary>
        /// Row y starts at imageData + y * widthStep. FillBitmapData8U1C works it out the same way
        /// and does not derive the stride from the width.
        /// </summary>
        public sbyte* imageData;
        public int widthStep;
        public fixed int BorderMode[4];
        public fixed int BorderConst[4];
        public sbyte* imageDataOrigin;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IplConvKernel
    {
        public int nCols, nRows, anchorX, anchorY;
        public int* values;
        public int nShiftR;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CvHistogram
    {
        public int type;
        public void* bins;
        /// <summary>
        /// This holds OpenCV's float thresh[32][2] flattened into one array: a lower and an upper
        /// bin edge for each of up to 32 dimensions.
        /// </summary>
        public fixed float thresh[64];
        public float** thresh2;
        /// <summary>
        /// The MatND is embedded by value, so its full size is part of this struct's layout.
        /// </summary>
        public MatND mat;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CvFont
    {
        public sbyte* nameFont;
        public Scalar color;
        public int font_face;
        public int* ascii;
        public int* greek;
        public int* cyrillic;
        public float hscale, vscale;
        public float shear;
        public int thickness;
        public float dx;
        public int line_type;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CvChainPtReader
    {
        public SeqReaderFields reader;
        public sbyte code;
        public Point2D32s pt;
        /// <summary>
        /// This holds OpenCV's deltas[8][2] flattened: one dx, dy pair for each of the 8 chain-code
        /// directions.
        /// </summary>
        public fixed sbyte deltas[16];
    }

    /// <summary>
    /// CV_BG_STAT_MODEL_FIELDS: the model is released and updated through its own function pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CvBGStatModel
    {
        public int type;
        /// <summary>
        /// These are native function pointers, kept as void* because managed code only passes them
        /// back untouched.
        /// </summary>
        public void* release;
        public void* update;
        public IplImage* background;
        public IplImage* foreground;
        /// <summary>
        /// This points to an array of layer_count image pointers.
        /// </summary>
        public IplImage** layers;
        public int layer_count;
        public MemStorage* storage;
        public Seq* foreground_regions;
    }

    /// <summary>
    /// These are opaque handles: they are only used behind pointers, so their empty managed size
    /// never matters.
    /// </summary>
    public struct CvArr { }
    public struct CvFileStorage { }
    public struct CvGraphScanner { }
    public struct CvCapture { }
    public struct CvChain { }
    public struct CvContourTree { }
    public struct _CvContourScanner { }
    public struct CvHuMoments { }
    public struct CvHaarClassifierCascade { }
    public struct CvFeatureTree { }
    public struct CvLSH { }
    public struct CvLSHOperations { }
    public struct CvConDensation { }
    public struct CvEHMM { }
    public struct CvGLCM { }
    public struct CvFaceTracker { }
    public struct CvPOSITObject { }
    public struct CvBGCodeBookModel { }
    public struct CvFGDStatModelParams { }
    public struct CvGaussBGStatModelParams { }
    public struct CvStatModel { }
    public struct CvMLData { }
    public struct CvDTreeTrainData { }
    public struct CvEM { }
    public struct CvBoost { }
    public struct CvSVM { }
    public struct CvKNearest { }
    public struct CvDTree { }
    public struct CvRTrees { }
    public struct CvANN_MLP { }
}
