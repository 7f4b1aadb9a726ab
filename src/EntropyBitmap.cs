/*
 * Builds a strip image where each column shows one block's entropy as a grey level, black for 0
 * and white for 1. The form sizes it one column per block, calls AddSample in block order from its
 * progress handler, and Paint scales the strip into the chart's bitmap rectangle while the chart
 * paints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EntropyViewer
{
	internal class EntropyBitmap : IDisposable
	{
		private readonly Bitmap _bmp;
		private int _sample;

		public EntropyBitmap(int w, int h)
		{
            _bmp = new Bitmap(w, h);
            _sample = 0;

			// Clear with purple color
            using (var g = Graphics.FromImage(_bmp))
            {
                using (var brush = new SolidBrush(Color.FromArgb(128, 128, 0, 128)))
                {
                    g.FillRectangle(brush, new Rectangle(0, 0, w, h));
                }
            }
		}

		public void AddSample(double val)
		{
			// Samples past the image width are dropped, so the drawn column never leaves the
			// bitmap.
			if (_sample < _bmp.Width)
			{
                using (var g = Graphics.FromImage(_bmp))
                {
					// points are not smoothen and looking awful like this
                    g.SmoothingMode = SmoothingMode.None;

					// For example, 0.5 gives 127.5, which rounds to 128.
					var grey = Convert.ToByte(val * 255);
                    using (var pen = new Pen(Color.FromArgb(255, grey, grey, grey)))
                    {
                        g.DrawLine(pen, _sample, 0, _sample, _bmp.Height);
                    }
                }

				// add next sample
				_sample++;
			}
		}

		public void Paint(Graphics g, Rectangle r)
		{
			g.DrawImage(_bmp, r);
		}

		#region Dispose pattern
        protected virtual void Dispose(Boolean disposing)
		{
			if (disposing)
				_bmp.Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
