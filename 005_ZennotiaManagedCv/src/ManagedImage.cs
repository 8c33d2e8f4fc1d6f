#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps an IplImage. An owning wrapper releases it with cvReleaseImage.
    /// </summary>
    public unsafe class ManagedImage : ManagedArr
    {
        /// <summary>
        /// No image: passes a null pointer where an optional array is allowed.
        /// </summary>
        public static readonly ManagedImage Empty = new ManagedImage(null, false);

        public ManagedImage(IplImage* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        /// <summary>
        /// Creates a new image with allocated data, owned by this wrapper.
        /// </summary>
        public ManagedImage(Size2D32s size, PixelDepth depth, int channels)
            : this(cvCreateImage(size, (int)depth, channels), true)
        {
        }

        public int Width
        {
            get { return ToIplImagePointer()->width; }
        }

        public int Height
        {
            get { return ToIplImagePointer()->height; }
        }

        public PixelDepth Depth
        {
            get { return (PixelDepth)ToIplImagePointer()->depth; }
        }

        public int Channels
        {
            get { return ToIplImagePointer()->nChannels; }
        }

        public IplImage* ToIplImagePointer()
        {
            return (IplImage*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            IplImage* image = ToIplImagePointer();
            cvReleaseImage(&image);
        }
    }
}
