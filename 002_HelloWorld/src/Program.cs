/*
 * Loads a picture, either the sample file or a path given as the first argument, and paints red
 * every pixel at least 100 pixels from each edge, tracing clock ticks around that loop. It then
 * median-smooths the image in place, draws a white line and the text "Hello world", and shows the
 * result in a window until a key is pressed. Any exception thrown along the way is printed to the
 * console.
 */
using System;
using System.Runtime.InteropServices;
using Zennotia.ManagedCv;

namespace HelloWorld
{
    class Program
    {
        static void Main(string[] args)
        {
            // Set before the try block, so the setting is already in force for every image call
            // inside it.
            CvException.TurnRaiseException(true);
            try
            {
                string imagePath = @"C:\Users\Public\Pictures\Sample Pictures";
                imagePath = System.IO.Path.Combine(imagePath, "Penguins.jpg");
                // An image path given on the command line replaces the sample picture.
                if (args.Length > 0)
                    imagePath = args[0];
                using (ManagedImage image = ManagedCvInvoke.LoadImageW(imagePath))
                {
                    var accessor = new ManagedArrPixelAccessorBgr8U(image);
                    // Setting R alone gives red, even though the struct stores its channels in
                    // blue, green, red order.
                    Bgr<byte> color = new Bgr<byte>();
                    color.R = 255;
                    color.G = 0;
                    color.B = 0;


                    // The difference between this tick count and the one after the loop is the
                    // loop's time, in 100-nanosecond units.
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.Ticks);
                    // The first index is the row and the second the column. For a 1024x768 image,
                    // rows 100–667 and columns 100–923 are painted, and an image under 200 pixels
                    // in either dimension gets no red at all.
                    for (int i = 100; i < image.Height - 100; i++)
                        for (int j = 100; j < image.Width - 100; j++)
                            accessor[i, j] = color;
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.Ticks);

                    // Source and destination are the same image, so the smoothed result overwrites
                    // the painted pixels.
                    ManagedCvInvoke.Smooth(image, image, SmoothType.MEDIAN, 7, 7);

                    Point2D32s p1 = new Point2D32s(10, 10);
                    Point2D32s p2 = new Point2D32s(300, 300);
                    Scalar lineColor = new Scalar(255, 255, 255, 255);
                    ManagedCvInvoke.Line(image, p1, p2, lineColor);

                    ManagedFont font = new ManagedFont();
                    ManagedCvInvoke.InitFont(ref font, FontFlag.NORMAL, 2, 2);
                    // The origin is the text's bottom-left corner, so it stands a line's height
                    // below the top edge.
                    ManagedCvInvoke.PutText(image, "Hello world", new Point2D32s(0, 50), font, lineColor);

                    ManagedCvInvoke.NamedWindow("Hello world");
                    ManagedCvInvoke.ShowImage("Hello world", image);
                    // The image is disposed only after this wait returns, when the using block
                    // ends.
                    ManagedCvInvoke.WaitKey();
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

        }
    }

    /// <summary>
    /// Reserves 120 bytes, of which only the first four are named, by the int at offset zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 120)]

    struct FixedBuffer
    {
        [FieldOffset(0)]
        int value;
    }
}
