/*
 * Checks that a failing OpenCV call surfaces as a CvException carrying OpenCV's own report, and
 * that the core system calls behave as documented through both the ManagedCvInvoke wrappers and
 * the raw CvInvoke entry points. Those calls cover error status and mode, the tick counter, thread
 * count, the optimisation switch, raw allocation and module info. Tests that change process-wide
 * settings (error mode, thread count, optimisation) put the earlier value back before they end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ErrorsAndSystemTests
    {
        public ErrorsAndSystemTests()
        {
            // xUnit builds a new instance for every test, so this switch is made before each one;
            // the Assert.Throws checks below depend on errors arriving as exceptions.
            CvException.TurnRaiseException(true);
        }

        [Fact]
        public void FailingCallRaisesCvExceptionWithOpenCvsReport()
        {
            using (var src = new ManagedImage(new Size2D32s(10, 10), PixelDepth.Depth8U, 1))
            using (var dst = new ManagedImage(new Size2D32s(12, 10), PixelDepth.Depth8U, 1))
            {
                // The 10x10 source and 12x10 destination differ in width, so cvSmooth's own size
                // assertion fails.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.Smooth(src, dst));
                Assert.Equal(ErrorCode.StsAssert, e.Status);
                Assert.Equal("cvSmooth", e.FunctionName);
                Assert.Contains("dst.size() == src.size()", e.ErrorMessage);
                Assert.NotEmpty(e.FileName);
                Assert.True(e.Line > 0);
                // ErrorStr turns the numeric status back into OpenCV's text for that code.
                Assert.Equal("Assertion failed", ManagedCvInvoke.ErrorStr(e.Status));
            }
        }

        [Fact]
        public void ErrorStatusIsTheLastErrorsAndErrorModeTheLastSet()
        {
            using (var src = new ManagedImage(new Size2D32s(10, 10), PixelDepth.Depth8U, 1))
            using (var dst = new ManagedImage(new Size2D32s(12, 10), PixelDepth.Depth8U, 1))
                Assert.Equal(Assert.Throws<CvException>(() => ManagedCvInvoke.Smooth(src, dst)).Status, ManagedCvInvoke.GetErrStatus());
            // Reading the status through raw CvInvoke afterwards shows that both layers see the
            // same global status.
            ManagedCvInvoke.SetErrStatus(ErrorCode.StsOk);
            Assert.Equal(ErrorCode.StsOk, CvInvoke.GetErrStatus());
            // SetErrMode returns the mode it replaces, so this checks that Leaf was in force
            // before switching to Silent; the last line puts Leaf back for later tests.
            Assert.Equal(ErrorMode.Leaf, (ErrorMode)ManagedCvInvoke.SetErrMode(ErrorMode.Silent));
            Assert.Equal(ErrorMode.Silent, ManagedCvInvoke.GetErrMode());
            CvInvoke.SetErrMode(ErrorMode.Leaf);
        }

        [Fact]
        public void TickCountAdvancesAtTickFrequency()
        {
            long start = ManagedCvInvoke.GetTickCount();
            var clock = Stopwatch.StartNew();
            Thread.Sleep(200);
            clock.Stop();
            // The tick span starts before the stopwatch and ends after it, so it can only exceed
            // the measured time, apart from rounding. Example: at 1000 ticks per microsecond a 200
            // ms sleep gives 2e8 ticks, and 2e8 / 1000 / 1000 = 200 ms.
            long ticks = ManagedCvInvoke.GetTickCount() - start;
            double measured = clock.Elapsed.TotalMilliseconds;
            // The frequency is in ticks per microsecond; the ticks span the stopwatch's interval.
            Assert.InRange(ticks / ManagedCvInvoke.GetTickFrequency() / 1000, measured - 1, measured + 100);
        }

        [Fact]
        public void SetNumThreadsSetsTheCountAndWithoutArgumentRestoresTheDefault()
        {
            int byDefault = ManagedCvInvoke.GetNumThreads();
            ManagedCvInvoke.SetNumThreads(1);
            Assert.Equal(1, ManagedCvInvoke.GetNumThreads());
            ManagedCvInvoke.SetNumThreads();
            Assert.Equal(byDefault, ManagedCvInvoke.GetNumThreads());
        }

        [Fact]
        public void UseOptimizedReturnsThePreviousMode()
        {
            // The first call records the original mode so that the last call can restore it.
            int before = ManagedCvInvoke.UseOptimized(0);
            Assert.Equal(0, ManagedCvInvoke.UseOptimized(1));
            Assert.Equal(1, ManagedCvInvoke.UseOptimized(before));
        }

        [Fact]
        public void AllocGivesWritableMemoryAndFreeClearsTheCallersPointer()
        {
            IntPtr block = ManagedCvInvoke.Alloc(64);
            Assert.NotEqual(IntPtr.Zero, block);
            Marshal.Copy(new byte[64], 0, block, 64);
            // Free takes the address of the local variable itself, which is why the variable reads
            // as zero afterwards.
            ManagedCvInvoke.Free(new IntPtr(&block));
            Assert.Equal(IntPtr.Zero, block);

            block = CvInvoke.Alloc(64);
            // Writing 8 bytes at offset 56 touches the last bytes of the 64-byte block.
            Marshal.WriteInt64(block, 56, -1);
            CvInvoke.Free(new IntPtr(&block));
            Assert.Equal(IntPtr.Zero, block);
        }

        [Fact]
        public void GetModuleInfoGivesTheVersionOfTheLoadedOpenCv()
        {
            IntPtr version = IntPtr.Zero, plugins = IntPtr.Zero;
            // A null first argument skips that output; only the version and plugin string pointers
            // are filled.
            ManagedCvInvoke.GetModuleInfo(IntPtr.Zero, new IntPtr(&version), new IntPtr(&plugins));
            // Reads the Linux process memory map and requires the loaded core library's file name
            // to end in exactly the reported version.
            Assert.Contains("libopencv_core.so." + Marshal.PtrToStringAnsi(version) + "\n", File.ReadAllText("/proc/self/maps"));
            Assert.NotEqual(IntPtr.Zero, plugins);
        }
    }
}
