/*
 * Wraps a bare window handle as an IWin32Window, so Windows Forms can use it as an owner.
 */
using System;
using System.Windows.Forms;

namespace Setup.Common
{
	public class WindowWrapper: IWin32Window
	{
		private IntPtr _hwnd;

		public WindowWrapper(IntPtr handle)
		{
		    _hwnd = handle;
		}


		public IntPtr Handle
		{
			get
			{
				return _hwnd;
			}
		}
	}
}
