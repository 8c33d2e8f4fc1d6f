using System;
using System.Text;

namespace Zennotia.ManagedCv
{
    public static unsafe partial class ManagedCvInvoke
    {
        /// <summary>
        /// Loads a colour image from a file; a file that cannot be read raises the library's error.
        /// </summary>
        public static ManagedImage LoadImageW(string filename)
        {
            // OpenCV 4.6's cvError turns every string into std::string, so none may be null.
            fixed (byte* name = Utf8(filename), func = Utf8("cvLoadImage"), file = Utf8(""))
            {
                IplImage* image = NativeMethods.cvLoadImage((sbyte*)name, (int)LoadImageFlag.Color);
                if (image == null)
                    NativeMethods.cvError((int)ErrorCode.StsObjectNotFound, (sbyte*)func, (sbyte*)name, (sbyte*)file, 0);
                return new ManagedImage(image, true);
            }
        }

        /// <summary>
        /// Saves an image to a file whose extension names the format.
        /// </summary>
        public static void SaveImage(string filename, ManagedImage image)
        {
            fixed (byte* name = Utf8(filename))
                NativeMethods.cvSaveImage((sbyte*)name, image.ToCvArrPointer(), null);
        }

        /// <summary>
        /// Finds the smallest and largest element of a single-channel array.
        /// </summary>
        public static void MinMaxLoc(ManagedArr arr, out double min_val, out double max_val)
        {
            double min, max;
            NativeMethods.cvMinMaxLoc(arr.ToCvArrPointer(), &min, &max, null, null, null);
            min_val = min;
            max_val = max;
        }

        /// <summary>
        /// Draws a one-pixel, 8-connected line.
        /// </summary>
        public static void Line(ManagedArr img, Point2D32s pt1, Point2D32s pt2, Scalar color)
        {
            NativeMethods.cvLine(img.ToCvArrPointer(), pt1, pt2, color, 1, (int)LineTypeFlag.Connected8, 0);
        }

        /// <summary>
        /// Draws text whose bottom-left corner is at org.
        /// </summary>
        public static void PutText(ManagedArr img, string text, Point2D32s org, ManagedFont font, Scalar color)
        {
            fixed (byte* p = Utf8(text))
                NativeMethods.cvPutText(img.ToCvArrPointer(), (sbyte*)p, org, font.ToCvFontPointer(), color);
        }

        /// <summary>
        /// Creates a window that sizes itself to the image it shows.
        /// </summary>
        public static void NamedWindow(string name)
        {
            fixed (byte* p = Utf8(name))
                NativeMethods.cvNamedWindow((sbyte*)p, 1);
        }

        public static void ShowImage(string name, ManagedArr image)
        {
            fixed (byte* p = Utf8(name))
                NativeMethods.cvShowImage((sbyte*)p, image.ToCvArrPointer());
        }

        /// <summary>
        /// Waits for a key press without a time limit; returns the key code.
        /// </summary>
        public static int WaitKey()
        {
            return NativeMethods.cvWaitKey(0);
        }

        private static byte[] Utf8(string s)
        {
            return Encoding.UTF8.GetBytes(s + "\0");
        }
    }
}
