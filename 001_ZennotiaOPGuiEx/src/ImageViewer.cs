using System.Windows.Controls;

namespace Zennotia.OP.GuiEx
{
    /// <summary>
    /// Derives from FrameworkElement, so it joins layout but renders nothing until OnRender is
    /// overridden.
    /// </summary>
    public class ImageViewer : System.Windows.FrameworkElement
    {
        public ImageViewer() { }

    }

}
