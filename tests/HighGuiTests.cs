/*
 * Exercises HighGUI windows, key waiting and image-sequence capture. Every window call is passed
 * through OnGui to a single background thread that drains a queue. OnGui blocks until the action
 * finishes and rethrows any exception on the test thread with its original stack. Window placement
 * is checked independently of OpenCV: the X server is queried through Xlib P/Invoke, and
 * XWindowOnce polls with WaitKey so the GUI can process pending events. The capture test saves
 * numbered PNG frames to a temporary directory, reads them back through a printf-style pattern,
 * and deletes the files at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class HighGuiTests
    {
        public HighGuiTests()
        {
            CvException.TurnRaiseException(true);
        }

        // HighGUI (Qt here) serves windows only on the thread that opened the first one, so every
        // window call of this class runs on one thread of its own.
        private static readonly BlockingCollection<Action> s_gui = StartGuiThread();

        private static BlockingCollection<Action> StartGuiThread()
        {
            var queue = new BlockingCollection<Action>();
            // The consumer is a background thread, so it does not keep the process alive after the
            // tests end. Its loop runs until the queue is marked complete, which this code never
            // does.
            new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
            return queue;
        }

        private static void OnGui(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // The catch keeps the GUI thread alive when a test's action throws. done is set on
                // both paths, so Wait cannot block forever on a failing action.
                s_gui.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
                done.Wait();
            }
            // ExceptionDispatchInfo rethrows with the original stack trace, so an assertion
            // failure on the GUI thread reports where it happened.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Returns unmanaged memory that the caller must release with FreeHGlobal.
        /// </summary>
        private static IntPtr Ansi(string s) => Marshal.StringToHGlobalAnsi(s);

        /// <summary>
        /// Builds a 3-channel BGR image whose pattern depends on the seed. The byte casts wrap, for
        /// example x = 199 with seed 1 gives B = 1394 mod 256 = 114.
        /// </summary>
        private static ManagedImage Gradient(int width, int height, int seed)
        {
            var image = new ManagedImage(new Size2D32s(width, height), PixelDepth.Depth8U, 3);
            var pixels = new ManagedArrPixelAccessorBgr8U(image);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y, x] = new Bgr<byte> { B = (byte)(x * 7 + seed), G = (byte)(y * 5), R = (byte)(seed * 40 + x + y) };
            return image;
        }

        // The X server's own record of a top-level window (x, y, width, height), found by its title.
        [StructLayout(LayoutKind.Sequential)]
        private struct XTextProperty { public IntPtr value, encoding; public int format; public IntPtr nitems; }
        /// <summary>
        /// A null display name makes Xlib use the display given by the environment.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport("libX11.so.6")] private static extern int XGetWMName(IntPtr d, IntPtr w, out XTextProperty name);
        [DllImport("libX11.so.6")] private static extern int XGetGeometry(IntPtr d, IntPtr w, out IntPtr root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);

        /// <summary>
        /// Looks only at the direct children of the root window and matches each one's WM name
        /// exactly against the title. It returns {x, y, width, height} from XGetGeometry, or null
        /// when no window matches. The child list is freed on both the found and not-found paths,
        /// and the display is closed in finally.
        /// </summary>
        private static int[] XWindow(string title)
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero), root;
            try
            {
                XQueryTree(d, XDefaultRootWindow(d), out root, out IntPtr parent, out IntPtr children, out uint count);
                for (int i = 0; i < count; i++)
                {
                    IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    // A zero return means the window has no name, so it cannot match.
                    if (XGetWMName(d, w, out XTextProperty name) == 0) continue;
                    string found = Marshal.PtrToStringAnsi(name.value);
                    // The name buffer is released once it has been copied into a managed string.
                    XFree(name.value);
                    if (found != title) continue;
                    XGetGeometry(d, w, out root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);
                    XFree(children);
                    return new[] { x, y, (int)width, (int)height };
                }
                // The child list can be null when the root has no children.
                if (children != IntPtr.Zero) XFree(children);
                return null;
            }
            finally { XCloseDisplay(d); }
        }

        // The window's record once the GUI has caught up with `done`, or the last one seen.
        private static int[] XWindowOnce(string title, Func<int[], bool> done)
        {
            int[] found = XWindow(title);
            // Polls up to 40 times, with a 50 ms WaitKey between tries, so about 2 seconds in all;
            // WaitKey also lets HighGUI process events. If the condition never holds, the last
            // record is returned so the assertion shows the real geometry.
            for (int i = 0; i < 40 && (found == null || !done(found)); i++, found = XWindow(title)) CvInvoke.WaitKey(50);
            return found;
        }

        [Fact]
        public void NamedWindowShowsTheImageUntilDestroyed()
        {
            OnGui(() =>
            {
                IntPtr name = Ansi("hg shown");
                using (var low = Gradient(200, 100, 1))
                using (var tall = Gradient(200, 250, 2))
                {
                    ManagedCvInvoke.NamedWindow("hg shown");
                    ManagedCvInvoke.ShowImage("hg shown", low);
                    // This short wait lets the window come up before its handle is looked up.
                    CvInvoke.WaitKey(100);
                    IntPtr handle = CvInvoke.GetWindowHandle(name);
                    Assert.NotEqual(IntPtr.Zero, handle);
                    Assert.Equal("hg shown", Marshal.PtrToStringAnsi(CvInvoke.GetWindowName(handle)));
                    // A condition of always-true accepts the first record found.
                    int[] before = XWindowOnce("hg shown", g => true);
                    // An auto-sized window follows the image it shows.
                    ManagedCvInvoke.ShowImage("hg shown", tall);
                    // The tall image has 250 rows against the low image's 100, so the auto-sized
                    // window should grow by exactly 150. The poll waits until the height changes
                    // at all.
                    Assert.Equal(before[3] + 150, XWindowOnce("hg shown", g => g[3] != before[3])[3]);
                    CvInvoke.DestroyWindow(name);
                    // After DestroyWindow, looking the window up by name gives a zero handle.
                    Assert.Equal(IntPtr.Zero, CvInvoke.GetWindowHandle(name));
                }
                Marshal.FreeHGlobal(name);
            });
        }

        [Fact]
        public void MoveAndResizeWindowPlaceItWhereAsked()
        {
            OnGui(() =>
            {
                IntPtr name = Ansi("hg placed");
                using (var image = Gradient(160, 120, 3))
                {
                    CvInvoke.NamedWindow(name, 0);   // 0: a window the user may resize
                    ManagedCvInvoke.ShowImage("hg placed", image);
                    CvInvoke.MoveWindow(name, 120, 80);
                    CvInvoke.ResizeWindow(name, 300, 250);
                    // The poll waits until both the move (x = 120) and the resize (height 250)
                    // have taken effect before the whole record is compared.
                    Assert.Equal(new[] { 120, 80, 300, 250 }, XWindowOnce("hg placed", g => g[0] == 120 && g[3] == 250));
                    CvInvoke.DestroyWindow(name);
                }
                Marshal.FreeHGlobal(name);
            });
        }

        [Fact]
        public void DestroyAllWindowsClosesEveryWindow()
        {
            OnGui(() =>
            {
                IntPtr a = Ansi("hg all a"), b = Ansi("hg all b");
                CvInvoke.NamedWindow(a);
                CvInvoke.NamedWindow(b);
                // Only the second window is checked before the destroy; after DestroyAllWindows
                // both must be gone.
                Assert.NotEqual(IntPtr.Zero, CvInvoke.GetWindowHandle(b));
                CvInvoke.DestroyAllWindows();
                Assert.Equal(IntPtr.Zero, CvInvoke.GetWindowHandle(a));
                Assert.Equal(IntPtr.Zero, CvInvoke.GetWindowHandle(b));
                Marshal.FreeHGlobal(a);
                Marshal.FreeHGlobal(b);
            });
        }

        [Fact]
        public void WaitKeyWithADelayReturnsNoKeyAfterTheDelay()
        {
            OnGui(() =>
            {
                IntPtr name = Ansi("hg wait");
                CvInvoke.NamedWindow(name);
                var clock = Stopwatch.StartNew();
                // -1 means no key was pressed during the delay. The lower bound of 250 ms leaves
                // timer slack below 300, and 5000 allows for a slow host.
                Assert.Equal(-1, CvInvoke.WaitKey(300));
                Assert.InRange(clock.ElapsedMilliseconds, 250, 5000);
                CvInvoke.DestroyWindow(name);
                Marshal.FreeHGlobal(name);
            });
        }

        [Fact]
        public void FileCaptureReturnsTheSavedFramesInOrder()
        {
            // A GUID in "N" format gives each run its own directory, so frames from earlier runs
            // cannot be picked up.
            string dir = Path.Combine(Path.GetTempPath(), "hg-capture-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var frames = new ManagedImage[3];
            for (int i = 0; i < frames.Length; i++)
            {
                frames[i] = Gradient(40, 30, i);
                // The names frame00.png to frame02.png match the %02d pattern used below, and the
                // capture starts reading at index 00.
                ManagedCvInvoke.SaveImage(Path.Combine(dir, string.Format("frame{0:00}.png", i)), frames[i]);
            }
            IntPtr pattern = Ansi(Path.Combine(dir, "frame%02d.png"));
            IntPtr capture = CvInvoke.CreateFileCapture(pattern);
            Assert.NotEqual(IntPtr.Zero, capture);
            // A frame belongs to the capture; the wrapper does not own it.
            Assert.Equal(0, ManagedCvInvoke.Norm(new ManagedImage((IplImage*)CvInvoke.QueryFrame(capture), false), frames[0], NormType.C));
            // GrabFrame and RetrieveFrame together do the work of one QueryFrame; GrabFrame
            // returns 1 on success.
            Assert.Equal(1, CvInvoke.GrabFrame(capture));
            Assert.Equal(0, ManagedCvInvoke.Norm(new ManagedImage((IplImage*)CvInvoke.RetrieveFrame(capture), false), frames[1], NormType.C));
            Assert.Equal(0, ManagedCvInvoke.Norm(new ManagedImage((IplImage*)CvInvoke.QueryFrame(capture), false), frames[2], NormType.C));
            // After the three saved frames, the next query gives a null frame.
            Assert.Equal(IntPtr.Zero, CvInvoke.QueryFrame(capture));
            // ReleaseCapture takes the address of the variable and zeroes it.
            CvInvoke.ReleaseCapture(new IntPtr(&capture));
            Assert.Equal(IntPtr.Zero, capture);
            Marshal.FreeHGlobal(pattern);
            foreach (var f in frames) f.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
