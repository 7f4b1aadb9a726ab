/*
 * Wraps a raw host window handle as an IWin32Window so the viewer dialog can be shown owned by
 * that window.
 */
using System;
using System.Windows.Forms;

namespace EntropyViewer
{
	internal class HiewWndWrapper : IWin32Window
	{
		private readonly IntPtr _handle;

		public HiewWndWrapper(IntPtr pParent)
		{
			_handle = pParent;
		}

		public IntPtr Handle
		{
			get { return _handle; }
		}
	}
}
