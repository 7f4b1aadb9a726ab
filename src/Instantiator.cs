/*
 * Entry point for the host. Run shows the entropy viewer as a modal dialog owned by the host
 * window and placed at the given rectangle. It returns the chosen offset, or 0 when the dialog
 * ends without OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EntropyViewer
{
	// Interface with Hiew
	public class Instantiator
	{
		private readonly HiewWndWrapper _parentWnd;

		public Instantiator(IntPtr hHiewWnd)
		{
			// encapsulation of Hiew window handler
			_parentWnd = new HiewWndWrapper(hHiewWnd);
		}

		public ulong Run(string fileName, ulong startingOffset, uint size,
						uint blockSize, Rectangle r)
		{
			using (var frm = new EntropyViewerForm(fileName, startingOffset, size, blockSize))
			{
				frm.Location = r.Location;
				frm.Size = r.Size;

				var dlgResult = frm.ShowDialog(_parentWnd);

				if (dlgResult == DialogResult.OK)
					return frm.NewOffset;
			}

			return 0;
		}
	}
}
