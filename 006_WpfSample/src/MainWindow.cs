/*
 * The main window of an image-processing sample: it loads an image, runs filters from
 * ManagedCvInvoke on it and keeps each result as a new entry in a bounded undo/redo history. Every
 * image-producing handler reads CurrentImage, writes into a freshly allocated or cloned image and
 * hands the result to PushImage. PushImage drops the redo branch, appends the result, trims the
 * oldest entry and then updates CurrentImage and the status bar. Filter handlers that take
 * parameters first show them in a modal FilterPropertyDialog and stop if it is not confirmed.
 * Merge and Max let the user pick several images from the history and combine them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;

using Zennotia.ManagedCv;

using Microsoft.Win32;

using WinFormSample;

namespace WpfSample
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the image treated as current; the CurrentImage wrapper goes through
        /// GetValue/SetValue, so changes use WPF's property system rather than a plain field.
        /// </summary>
        public static readonly DependencyProperty CurrentImageProperty =
            DependencyProperty.Register(
                "CurrentImage",
                typeof(ManagedImage),
                typeof(MainWindow)
                );

        /// <summary>
        /// Image history, oldest first; PushImage keeps it at no more than MaxUndoSteps entries.
        /// </summary>
        private LinkedList<ManagedImage> _ImagesCollection = new LinkedList<ManagedImage>();
        private const int MaxUndoSteps = 12;
        /// <summary>
        /// Node of _ImagesCollection that is currently shown; null until the first PushImage, after
        /// which only PushImage, undo and redo move it.
        /// </summary>
        private LinkedListNode<ManagedImage> _CurrentImageNode = null;

        /// <summary>
        /// Parameter store shared by the filter handlers; each handler takes its typed settings
        /// with GetProperty&lt;T&gt;, passes that object to the dialog and then reads the
        /// parameters back from the same object.
        /// </summary>
        private SampleProperty _FilterProperty = SampleProperty.Current;

        public MainWindow()
        {
            InitializeComponent();
            // Makes the window the data source for imageViewer, so its bindings resolve against
            // this window's properties such as CurrentImage.
            this.imageViewer.DataContext = this;

            // With an empty history this shows "0 / 0" and the welcome text.
            updateNodeIndicator();
        }

        private void PushImage(ManagedImage image)
        {
            // Locates the entry holding the current image so that everything after it can be cut;
            // if no entry matches, nothing is removed.
            LinkedListNode<ManagedImage> node = _ImagesCollection.Find(CurrentImage);
            if (node != null)
                node = node.Next;
            // Discards the redo branch: with history A B C and current B after one undo, pushing D
            // leaves A B D.
            while (node != null)
            {
                LinkedListNode<ManagedImage> nextNode = node.Next;
                _ImagesCollection.Remove(node);
                node = nextNode;
            }
            _ImagesCollection.AddLast(image);
            // Trims the oldest entry once the limit is passed, e.g. a 13th push removes the first
            // image so 12 remain and undo can no longer reach it.
            if (_ImagesCollection.Count > MaxUndoSteps && _ImagesCollection.Count > 0)
                _ImagesCollection.RemoveFirst();
            // The pushed image always becomes current, and SyncCurrentImage must run before
            // updateNodeIndicator, which reads CurrentImage.
            _CurrentImageNode = _ImagesCollection.Last;
            SyncCurrentImage();

            updateNodeIndicator();
        }

        private void updateNodeIndicator()
        {
            // Finds the 0-based position of the current node by walking from the first node until
            // it is reached.
            int index = 0;
            LinkedListNode<ManagedImage> node = _ImagesCollection.First;
            while(node != _CurrentImageNode && node != null)
            {
                index++;
                node = node.Next;
            }
            // Shows a 1-based position over the total, e.g. current C in A B C gives index 2 and
            // "3 / 3"; an empty history shows "0 / 0".
            this.statusBarItemImage.Content = String.Format("{0} / {1}", _ImagesCollection.Count == 0 ? 0 : index + 1, _ImagesCollection.Count);
            ManagedImage image = CurrentImage;
            // Image details come from CurrentImage, so this relies on SyncCurrentImage having been
            // called after the last change of _CurrentImageNode.
            this.statusBarItem.Content = 
                _CurrentImageNode == null ? 
                "Welcome ManagedCv samples" : 
                String.Format("Width={0}, Height={1}, Depth={2}, Channels={3}", image.Width, image.Height, image.Depth, image.Channels);
        }

        private ManagedImage CurrentImage
        {
            get { return GetValue(CurrentImageProperty) as ManagedImage; }
            set { SetValue(CurrentImageProperty, value); }
        }

        /// <summary>
        /// Copies the current node's image into the dependency property; it has to be called after
        /// every change of _CurrentImageNode or the shown image and the history position drift
        /// apart.
        /// </summary>
        private void SyncCurrentImage()
        {
            CurrentImage = _CurrentImageNode == null ? null : _CurrentImageNode.Value;
        }

        /// <summary>
        /// Steps one entry toward older images; does nothing at the first entry or while the
        /// history is empty.
        /// </summary>
        private void MenuItemUndo_Click(object sender, RoutedEventArgs e)
        {
            if (_CurrentImageNode != null && _CurrentImageNode.Previous != null)
            {
                _CurrentImageNode = _CurrentImageNode.Previous;
                SyncCurrentImage();
                updateNodeIndicator();
            }
        }

        /// <summary>
        /// Steps one entry toward newer images; later entries exist only until the next PushImage
        /// discards them.
        /// </summary>
        private void MenuItemRedo_Click(object sender, RoutedEventArgs e)
        {
            if (_CurrentImageNode != null && _CurrentImageNode.Next != null)
            {
                _CurrentImageNode = _CurrentImageNode.Next;
                SyncCurrentImage();
                updateNodeIndicator();
            }
        }

        private void MenuItem_Click_Exit(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void MenuItem_Click_Open(object sender, RoutedEventArgs e)
        {
            // The loaded image is pushed as a new history entry, so any redo entries after the
            // current one are dropped.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files|*.bmp;*.png;*.jpg;*.jpeg;*.tif;*.tiff|All Files|*.*";
            if (dialog.ShowDialog(this) == true)
            {
                ManagedImage image = ManagedCvInvoke.LoadImageW(dialog.FileName);
                PushImage(image);
            }
        }

        private void MenuItem_Click_Save(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            // The dialog appends this extension when the user types a name without one.
            dialog.DefaultExt = "png";
            dialog.Filter = "Image Files|*.bmp;*.png;*.jpg|All Files|*.*";
            if (dialog.ShowDialog(this) == true)
            {
                ManagedImage image = CurrentImage;
                // The dialog is still shown when nothing is loaded, but then no file is written.
                if (image != null)
                {
                    ManagedCvInvoke.SaveImage(dialog.FileName, image);
                }
            }
        }

        /// <summary>
        /// Sharpens with a 3x3 kernel: centre 5, the four direct neighbours -1 and the corners 0.
        /// </summary>
        private void MenuItem_Click_Sharpen(object sender, RoutedEventArgs e)
        {
            ManagedImage src = CurrentImage;
            if(src != null)
            {
                // The clone gives the destination the same size, depth and channel count as the
                // source.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedMat kernel = new ManagedMat(3, 3, MatFlag.C4);
                ManagedArrElementAccessor32S elAccessor = new ManagedArrElementAccessor32S(kernel);
                // The weights add up to 1, so flat areas keep their value while differences are
                // amplified: 100 among neighbours of 100 gives 500 - 400 = 100, but 120 among
                // neighbours of 100 gives 600 - 400 = 200.
                elAccessor[0, 0, 0] = 0; elAccessor[0, 1, 0] = -1; elAccessor[0, 2, 0] = 0;
                elAccessor[1, 0, 0] = -1; elAccessor[1, 1, 0] = 5; elAccessor[1, 2, 0] = -1;
                elAccessor[2, 0, 0] = 0; elAccessor[2, 1, 0] = -1; elAccessor[2, 2, 0] = 0;
                ManagedCvInvoke.Filter2D(src, dst, kernel);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Smooth(object sender, RoutedEventArgs e)
        {
            // Each parameterised filter follows the same order: get the settings, show the dialog
            // modally over this window, and return unless it closed with true, so cancelling
            // leaves the history unchanged.
            SmoothFilterProperty filterProperty =
                _FilterProperty.GetProperty<SmoothFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Smooth",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            // The dialog is shown before the image check, so with no image loaded the settings can
            // still be edited but nothing is pushed.
            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Smooth(
                    src, dst,
                    filterProperty.Type, filterProperty.Size1, filterProperty.Size2,
                    filterProperty.Sigma1, filterProperty.Sigma2);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Sobel(object sender, RoutedEventArgs e)
        {
            SobelFilterProperty filterProperty =
                _FilterProperty.GetProperty<SobelFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Sobel",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // Derivative values can be negative or larger than 8-bit pixels allow, so they go
                // into a 16-bit signed image with the source's size and channel count.
                ManagedImage tmp = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    PixelDepth.D16S,
                    src.Channels);
                ManagedCvInvoke.Sobel(
                    src, tmp, filterProperty.XOrder, filterProperty.YOrder, filterProperty.ApertureSize);
                ManagedImage dst = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    PixelDepth.D8,
                    src.Channels);
                // Takes absolute values into an 8-bit image, so a falling edge of -40 and a rising
                // edge of 40 both appear as 40.
                ManagedCvInvoke.ConvertScaleAbs(tmp, dst);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Canny(object sender, RoutedEventArgs e)
        {
            CannyFilterProperty filterProperty =
                _FilterProperty.GetProperty<CannyFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Canny",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The clone only supplies a destination of matching format; Canny writes its edge
                // map into it.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Canny(
                    src, dst,
                    filterProperty.Threshold1, filterProperty.Threshold2,
                    filterProperty.ApertureSize);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Laplace(object sender, RoutedEventArgs e)
        {
            LaplaceFilterProperty filterProperty =
                _FilterProperty.GetProperty<LaplaceFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Laplace",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // Same two-stage scheme as Sobel: a 16-bit signed intermediate keeps negative
                // responses, and ConvertScaleAbs folds them into 8 bits.
                ManagedImage tmp = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    PixelDepth.D16S,
                    src.Channels);
                ManagedCvInvoke.Laplace(src, tmp, filterProperty.ApertureSize);
                ManagedImage dst = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    PixelDepth.D8,
                    src.Channels);
                ManagedCvInvoke.ConvertScaleAbs(tmp, dst);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_GrayToBgr(object sender, RoutedEventArgs e)
        {
            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The destination keeps the source's size and depth but has three channels for the
                // colour result.
                ManagedImage dst = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    src.Depth,
                    3);
                ManagedCvInvoke.CvtColor(src, dst, ColorMapType.Gray2Bgr);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_BgrToGray(object sender, RoutedEventArgs e)
        {
            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The destination keeps the source's size and depth but has a single channel for
                // the gray result.
                ManagedImage dst = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    src.Depth,
                    1);
                ManagedCvInvoke.CvtColor(src, dst, ColorMapType.Bgr2Gray);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Erode(object sender, RoutedEventArgs e)
        {
            KernelFilterProperty filterProperty =
                _FilterProperty.GetProperty<KernelFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Erode",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                // The structuring element is rebuilt on every run from the confirmed size, anchor
                // and shape.
                ManagedConvKernel kernel = new ManagedConvKernel(
                    filterProperty.Cols, filterProperty.Rows,
                    filterProperty.AnchorX, filterProperty.AnchorY,
                    filterProperty.Shape);
                ManagedCvInvoke.Erode(src, dst, kernel);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Dilate(object sender, RoutedEventArgs e)
        {
            // Reads the same KernelFilterProperty settings type as Erode.
            KernelFilterProperty filterProperty =
                _FilterProperty.GetProperty<KernelFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Dilate",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedConvKernel kernel = new ManagedConvKernel(
                    filterProperty.Cols, filterProperty.Rows,
                    filterProperty.AnchorX, filterProperty.AnchorY,
                    filterProperty.Shape);
                ManagedCvInvoke.Dilate(src, dst, kernel);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_MorphologyEx(object sender, RoutedEventArgs e)
        {
            MorphologyExFilterProperty filterProperty =
                _FilterProperty.GetProperty<MorphologyExFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Morphology",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedConvKernel kernel = new ManagedConvKernel(
                    filterProperty.Cols, filterProperty.Rows,
                    filterProperty.AnchorX, filterProperty.AnchorY,
                    filterProperty.Shape);
                // Runs the chosen morphology Method for the given number of Iterations with the
                // kernel built above.
                ManagedCvInvoke.MorphologyEx(
                    src, dst, ManagedImage.Empty,
                    kernel,
                    filterProperty.Method, filterProperty.Iterations);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Distance(object sender, RoutedEventArgs e)
        {
            DistanceFilterProperty filterProperty =
                _FilterProperty.GetProperty<DistanceFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Distance transform",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // Distances are written as 32-bit floats in one channel, so they can exceed 255
                // before being rescaled.
                ManagedImage tmp = new ManagedImage(
                    new Size2D32s(src.Width, src.Height),
                    PixelDepth.D32F,
                    1);
                ManagedCvInvoke.DistTransform(src, tmp,
                    filterProperty.DistanceType, filterProperty.MaskSize);
                double mind, maxd;
                // The minimum and maximum distance are found to stretch the result over 0..255.
                ManagedCvInvoke.MinMaxLoc(tmp, out mind, out maxd);
                // When every distance is the same, nothing is pushed; this also keeps the division
                // below from being by zero.
                if (maxd > mind)
                {
                    ManagedImage dst = new ManagedImage(
                        new Size2D32s(src.Width, src.Height),
                        PixelDepth.D8,
                        1);

                    // Shifts in place so the smallest distance becomes 0.
                    ManagedCvInvoke.Scale(tmp, tmp, 1, -mind);
                    // Scales into 8 bits: with min 0 and max 50 the factor is 5.1, so a distance
                    // of 20 becomes 102 and 50 becomes 255.
                    ManagedCvInvoke.Scale(tmp, dst, 255 / (maxd - mind));
                    PushImage(dst);
                }
            }
        }

        private void MenuItem_Click_Watershed(object sender, RoutedEventArgs e)
        {
        }

        private void MenuItem_Click_AdaptiveThreshold(object sender, RoutedEventArgs e)
        {
            AdaptiveThresholdFilterProperty filterProperty =
                _FilterProperty.GetProperty<AdaptiveThresholdFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Adaptive Threshold",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The clone gives a destination of the source's format for the thresholded output.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.AdaptiveThreshold(
                    src, dst,
                    filterProperty.MaxValue, filterProperty.AdaptiveMethod, filterProperty.ThresholdType,
                    filterProperty.BlockSize, filterProperty.Param1);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Threshold(object sender, RoutedEventArgs e)
        {
            ThresholdFilterProperty filterProperty =
                _FilterProperty.GetProperty<ThresholdFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Threshold",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The clone gives a destination of the source's format; the threshold, maximum
                // value and threshold type all come from the confirmed dialog.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.Threshold(
                    src, dst,
                    filterProperty.Threshold, filterProperty.MaxValue, filterProperty.ThresholdType);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Merge(object sender, RoutedEventArgs e)
        {
            // The dialog is given the whole history to choose from.
            BrowseImagesDialog dialog = new BrowseImagesDialog(_ImagesCollection);
            dialog.Owner = this;
            if (dialog.ShowDialog() == true)
            {
                // Copies the selection so it can be counted and indexed.
                List<ManagedImage> selected = new List<ManagedImage>(dialog.Selected);
                if (selected.Count > 0)
                {
                    ManagedImage first = selected[0];
                    if (first != null)
                    {
                        // The result takes its size, depth and channel count from the first
                        // selected image. The other selected images are first brought to its size
                        // and channel count.
                        ManagedImage result = new ManagedImage(
                            new Size2D32s(first.Width, first.Height),
                            first.Depth,
                            first.Channels);
                        // The result starts at zero so the weighted sum starts from nothing.
                        ManagedCvInvoke.Zero(result);
                        // Each image gets weight 1/n, so the loop averages them: pixels 90, 30 and
                        // 60 give 30 + 10 + 20 = 60.
                        double div = 1D / selected.Count;
                        // The first image is included too; Conform returns it unchanged because it
                        // already matches itself.
                        for (int i = 0; i < selected.Count; ++i)
                            ManagedCvInvoke.AddWeighted(
                                Conform(selected[i], first), div,
                                result, 1D,
                                0, result);
                        PushImage(result);
                    }
                }
            }
        }

        private void MenuItem_Click_Max(object sender, RoutedEventArgs e)
        {
            BrowseImagesDialog dialog = new BrowseImagesDialog(_ImagesCollection);
            dialog.Owner = this;
            if (dialog.ShowDialog() == true)
            {
                List<ManagedImage> selected = new List<ManagedImage>(dialog.Selected);
                if (selected.Count > 0)
                {
                    ManagedImage first = selected[0];
                    if (first != null)
                    {
                        // The result has the first selected image's size, depth and channel count,
                        // and the others are conformed to it.
                        ManagedImage result = new ManagedImage(
                            new Size2D32s(first.Width, first.Height),
                            first.Depth,
                            first.Channels);
                        // Starting from zero, the first Max copies the first image wherever its
                        // pixels are non-negative, and no result pixel falls below zero.
                        ManagedCvInvoke.Zero(result);
                        for (int i = 0; i < selected.Count; ++i)
                            ManagedCvInvoke.Max(
                                Conform(selected[i], first),
                                result, result);
                        PushImage(result);
                    }
                }
            }
        }

        /// <summary>
        /// Gives image at the size and channel count of like: resized, then converted between gray
        /// and colour. An image that already matches is given back as it is.
        /// </summary>
        private static ManagedImage Conform(ManagedImage image, ManagedImage like)
        {
            // A matching image is returned as the same instance, not a copy, so callers only read
            // from it.
            if (image.Width == like.Width && image.Height == like.Height && image.Channels == like.Channels)
                return image;
            // Resizing keeps the image's own depth and channel count; only the size is taken from
            // like.
            ManagedImage sized = new ManagedImage(
                new Size2D32s(like.Width, like.Height),
                image.Depth,
                image.Channels);
            ManagedCvInvoke.Resize(image, sized);
            // If only the size differed, the resized image is already the answer.
            if (image.Channels == like.Channels)
                return sized;
            ManagedImage converted = new ManagedImage(
                new Size2D32s(like.Width, like.Height),
                like.Depth,
                like.Channels);
            // A one-channel target picks Bgr2Gray, any other picks Gray2Bgr; e.g. a gray image
            // conformed to a colour like goes through Gray2Bgr.
            ManagedCvInvoke.CvtColor(sized, converted, like.Channels == 1 ? ColorMapType.Bgr2Gray : ColorMapType.Gray2Bgr);
            return converted;
        }

        private void MenuItem_Click_Inverse(object sender, RoutedEventArgs e)
        {
            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                // Scale computes src * -1 + 255, inverting 8-bit values: 0 becomes 255 and 200
                // becomes 55.
                ManagedCvInvoke.Scale(
                    src, dst,
                    -1, 255);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Equalize(object sender, RoutedEventArgs e)
        {
            ManagedImage src = CurrentImage;
            if (src != null)
            {
                // The clone supplies a destination of the source's format for the equalised
                // result.
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                ManagedCvInvoke.EqualizeHist(src, dst);
                PushImage(dst);
            }
        }

        private void MenuItem_Click_Normalize(object sender, RoutedEventArgs e)
        {
        }

        private void MenuItem_Click_Scale(object sender, RoutedEventArgs e)
        {
            ScaleFilterProperty filterProperty =
                _FilterProperty.GetProperty<ScaleFilterProperty>();
            FilterPropertyDialog declareDialog = new FilterPropertyDialog(
                "Scale",
                filterProperty);
            declareDialog.Owner = this;
            if (declareDialog.ShowDialog() != true) return;

            ManagedImage src = CurrentImage;
            if (src != null)
            {
                ManagedImage dst = ManagedCvInvoke.CloneImage(src);
                // Each pixel becomes src * Scale + Shift, the same form used by Inverse and the
                // distance transform.
                ManagedCvInvoke.Scale(
                    src, dst,
                    filterProperty.Scale, filterProperty.Shift);
                PushImage(dst);
            }
        }

        private void statusBarItemImage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Shows the history for browsing only; the dialog result is ignored and the history is
            // not changed.
            BrowseImagesDialog dialog = new BrowseImagesDialog(_ImagesCollection);
            dialog.Owner = this;
            dialog.ShowDialog();
        }
    }
}
