using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;

namespace EntropyViewer
{
	/// <summary>
	/// Lays out the main and bitmap chart areas so the bitmap strip sits at a fixed pixel height
	/// above the bottom border.
	/// </summary>
	internal class ChartPixelGeometry
	{
		// gaps between bitmap and border of control
		private const int GapL = 16;
		private const int GapR = 24;
		private const int GapT = 16;
		private const int GapB = 24;
		private const int GapD = 10;		// for markers

		#region Private Data members
		private readonly Chart _chart;
		private readonly ElementPosition _mainAreaPos;
		private readonly ElementPosition _bitmapAreaPos;
		private Rectangle _bitmapRect;
#endregion

		// We need to resize the chart & calculate position of areas in pixels, as .NET consider floating points
		public ChartPixelGeometry(Chart chartCtrl, int bmpH)
		{
			_chart = chartCtrl;
			_mainAreaPos = _chart.ChartAreas[Areas.Main].Position;
			_bitmapAreaPos = _chart.ChartAreas[Areas.Bitmap].Position;

			_bitmapRect.Height = bmpH;
			ResizeAreas();
		}

		#region Helper methods
		public void ResizeAreas()
		{
			var cw = _chart.Width;
			var ch = _chart.Height;

			// bitmap coords
			_bitmapRect.X = GapL;
			// Bitmap sits GapB pixels above the chart bottom; e.g. height 365 and strip 30 give Y
			// = 311.
			_bitmapRect.Y = ch - GapB - _bitmapRect.Height;
			_bitmapRect.Width = cw - GapL - GapR;
			Debug.Assert(_bitmapRect.Height >= 8);

			// calculate canvas properties
			var wRatio = 100.0f * (_bitmapRect.Width) / cw;	// all areas width is the same
			// GapL and GapT as a percentage of the chart size; e.g. width 800 gives X = 2%.
			var ptX = 100.0f * GapL / cw;
			var ptY = 100.0f * GapT / ch;

			// main area
			var mH = 100.0f * (_bitmapRect.Y - GapD - GapT) / ch;

			// bitmap area
			var bitY = 100.0f * _bitmapRect.Y / ch;
			var bitH = 100.0f * _bitmapRect.Height / ch;

			// Now set properties in a way not to cause graphic loops
			_chart.SuspendLayout(); {
				// Positions are percentages of the chart size, so they must be recomputed on every
				// resize.
				_mainAreaPos.X = ptX;
				_mainAreaPos.Y = ptY;
				_mainAreaPos.Width = wRatio;
				_mainAreaPos.Height = mH;

				_bitmapAreaPos.X = ptX;
				_bitmapAreaPos.Y = bitY;
				_bitmapAreaPos.Width = wRatio;
				_bitmapAreaPos.Height = bitH;
			} _chart.ResumeLayout();
		}

		public Rectangle GetBitmapRect()
		{
			// Shrinks one pixel at each side and one at the bottom so the image stays inside the
			// area border.
			var to_paint = _bitmapRect;
			to_paint.Inflate(-1, 0);
			to_paint.Height -= 1;

			return to_paint;
		}

		#endregion
	}
}
