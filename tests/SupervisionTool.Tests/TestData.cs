using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SupervisionTool.Tests
{
    /// <summary>Where the tests find the program and the repository's stubs/.</summary>
    internal static class TestData
    {
        /// <summary>Test bin folder: the exe and its Config/ files are copied beside the tests.</summary>
        internal static readonly string BinPath = Path.GetDirectoryName(typeof(TestData).Assembly.Location);

        /// <summary>The repository (tests/SupervisionTool.Tests/bin/Debug/net48 is five levels down).</summary>
        internal static readonly string RepoPath = Path.GetFullPath(Path.Combine(BinPath, "..", "..", "..", "..", ".."));

        internal static string Stub(string name)
        {
            return Path.Combine(RepoPath, "stubs", name);
        }

        /// <summary>Copies stubs/SampleSystem into the given system folder.</summary>
        internal static void CopySampleSystem(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Stub("SampleSystem")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XWarpPointer(IntPtr display, IntPtr src, IntPtr dest, int srcX, int srcY, uint srcWidth, uint srcHeight, int x, int y);
        [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, int keysym);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, ulong delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool isPress, ulong delay);

        /// <summary>
        /// Puts the pointer over the middle of the control and presses the keys (keysyms, held in
        /// order, then let go) or, without keys, clicks the left button: X server input, as a user makes it.
        /// </summary>
        internal static void XInput(Control over, params int[] keysyms)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            Point at = over.PointToScreen(new Point(over.Width / 2, over.Height / 2));
            XWarpPointer(display, IntPtr.Zero, XDefaultRootWindow(display), 0, 0, 0, 0, at.X, at.Y);
            if (keysyms.Length == 0)
            {
                XTestFakeButtonEvent(display, 1, true, 0);
                XTestFakeButtonEvent(display, 1, false, 0);
            }
            foreach (int keysym in keysyms) XTestFakeKeyEvent(display, XKeysymToKeycode(display, keysym), true, 0);
            for (int i = keysyms.Length - 1; i >= 0; i--) XTestFakeKeyEvent(display, XKeysymToKeycode(display, keysyms[i]), false, 0);
            XFlush(display);
            XCloseDisplay(display);
        }
    }
}
