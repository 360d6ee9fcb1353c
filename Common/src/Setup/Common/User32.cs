/*
 * Exposes user32's GetForegroundWindow, which returns the foreground window's handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Setup.Common
{
    public class User32
    {
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();
    }
}
