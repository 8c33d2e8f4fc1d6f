using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zennotia.ManagedCv.Wpf
{
    /// <summary>
    /// Derives from FrameworkElement and draws the bound image over its whole area in OnRender.
    /// 8-bit images with 1, 3 or 4 channels are shown; any other format draws nothing.
    /// </summary>
    public class ImageViewer : System.Windows.FrameworkElement
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(
                "Image",
                typeof(ManagedArr),
                typeof(ImageViewer),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnImageChanged));

        private BitmapSource m_bitmap;

        public ImageViewer() { }

        public ManagedArr Image
        {
            get { return (ManagedArr)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// The same image as Image, for code that sets it directly.
        /// </summary>
        public ManagedArr Source
        {
            get { return Image; }
            set { Image = value; }
        }

        private static void OnImageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ImageViewer)d).m_bitmap = CreateBitmapSource(e.NewValue as ManagedArr);
        }

        /// <summary>
        /// Copies the pixels of an 8-bit image into a BitmapSource: gray, BGR or BGRA by the
        /// channel count.
        /// </summary>
        private static unsafe BitmapSource CreateBitmapSource(ManagedArr arr)
        {
            ManagedImage image = arr as ManagedImage;
            if (image == null || image.Depth != PixelDepth.Depth8U)
            {
                return null;
            }
            PixelFormat format;
            switch (image.Channels)
            {
            case 1: format = PixelFormats.Gray8; break;
            case 3: format = PixelFormats.Bgr24; break;
            case 4: format = PixelFormats.Bgra32; break;
            default: return null;
            }
            Zennotia.ManagedCvTypes.IplImage* pImage = image.ToIplImagePointer();
            BitmapSource bitmap = BitmapSource.Create(image.Width, image.Height, 96, 96, format, null,
                (System.IntPtr)pImage->imageData, pImage->widthStep * image.Height, pImage->widthStep);
            bitmap.Freeze();
            return bitmap;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (m_bitmap != null)
            {
                drawingContext.DrawImage(m_bitmap, new System.Windows.Rect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }

}
