/*
 * Shows a modal window that charts the entropy of consecutive blocks of a file range and lets the
 * user pick a block to jump to. A BackgroundWorker reads the blocks and reports each entropy to
 * the UI thread. The UI thread appends each value to the chart series and to the EntropyBitmap
 * strip painted below the chart. A double-click or the context menu item stores the block's byte
 * offset in NewOffset and sets DialogResult to OK. Closing is held back until the worker has
 * finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EntropyViewer
{
	internal partial class EntropyViewerForm : Form
	{
		/// <summary>
		/// Pixel height of the strip area. The strip image is two pixels shorter and is scaled into
		/// the painted rectangle.
		/// </summary>
		private const int BitmapHeight = 30;	// entropy map height

		#region Private Members
		private readonly string _fileName;
		private readonly long _fileOffset;
		private readonly int _blockSize;
		private readonly uint _numBlocks;
		private readonly uint _totalBlocks;
		private readonly int _lastBlockSize;

		/// <summary>
		/// Set by the completed handler. Until it is set, OnFormClosing cancels each close and asks
		/// the worker to stop.
		/// </summary>
		private Boolean _bwCompleted;
		private Boolean _closePending;
		private DialogResult _closeResult;

		private readonly ChartPixelGeometry _chartGeometry;
		private readonly EntropyBitmap _entropyBitmap;
		#endregion

		/// <summary>
		/// Block offset counted from the start of the analysed range, not from the start of the
		/// file. The caller reads it after an OK result.
		/// </summary>
		public ulong NewOffset;

		// Receives the file details - path, offset and size
		public EntropyViewerForm(string fileName, ulong startingOffset,
								 uint size, uint blockSize)
		{
			InitializeComponent();
			SetupInitialViewMode();

			_chartGeometry = new ChartPixelGeometry(chart, BitmapHeight);

			_fileOffset = (long)startingOffset;
			_fileName = fileName;
			_blockSize = (int)blockSize;

			// For example, size 1000 and blockSize 256 give 3 full blocks, a last block of 232
			// bytes and 4 blocks in total. A blockSize of 0 throws DivideByZeroException.
			_totalBlocks = _numBlocks = size / blockSize;
			_lastBlockSize = (int)(size % blockSize);
			if (_lastBlockSize != 0)
				_totalBlocks++;

			// One bitmap column per block, including the short last block.
			_entropyBitmap = new EntropyBitmap((int)_totalBlocks, BitmapHeight - 2);

			// Started last so that every field the worker reads is already set.
			backgroundCalculator.RunWorkerAsync();
		}

		#region Initiation
		private void SetupInitialViewMode()
		{
			// PerformClick runs the matching handler. A missing setting reads as 0 (Spline), and
			// any value above 2 keeps the designer's Spline choice.
			switch (IniFile.GraphViewMode) {
				default:
					break;

				case 0: menuitemSpline.PerformClick(); break;
				case 1: menuitemStep.PerformClick(); break;
				case 2:	menuitemLine.PerformClick(); break;
			}
		}
		#endregion

		#region Event handling
		// Escape key - close window
		private void EntropyViewerForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && e.Modifiers == Keys.None)
			{
				Close();
				return;
			}
		}

		// Background worker thread
		private void backgroundCalculator_DoWork(object sender, DoWorkEventArgs e)
		{
			var bw = (BackgroundWorker)sender;
			var entropyCalc = new EntropyCalculator();

			// Calculate entropy for each block in the range
			using (var fs = new FileStream(_fileName, FileMode.Open,
										   FileAccess.Read, FileShare.ReadWrite))
			{
				var data = new byte[_blockSize];
				// Blocks are read one after another from the start of the range.
				fs.Position = _fileOffset;

				// read standard blocks
				for (uint ix = 0; ix < _numBlocks; ++ix)
				{
					fs.Read(data, 0, _blockSize);
					bw.ReportProgress(0, entropyCalc.CalculateEntropy(data));
					
					// Checked after each report, so a cancel stops the loop within one block.
					if (bw.CancellationPending)	break;
				}

				// read leftover block
				if (_lastBlockSize != 0 && !bw.CancellationPending)
				{
					// Sized to the leftover so the last entropy counts only the bytes of that
					// block.
					var lastData = new byte[_lastBlockSize];
					fs.Read(lastData, 0, _lastBlockSize);
					bw.ReportProgress(0, entropyCalc.CalculateEntropy(lastData));
				}
			}
		}

		// BW has completed
		private void backgroundCalculator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
				MessageBox.Show("Could not process input file: \r\n\r\n" + e.Error.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

			// Set before Close so that the re-entered OnFormClosing lets the close go through.
			_bwCompleted = true;
			
			if (_closePending)
			{
				DialogResult = _closeResult;
				Close();
			}
		}

		// Called repeatedly by background thread each time new result is found.
		// Receives the current block's entropy as UserState
		private void backgroundCalculator_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				// This handler runs on the UI thread, so the chart and the bitmap are only touched
				// from one thread.
				var entropy = (double)e.UserState;

				// add to both chart & bitmap 
				chart.Series["Entropy"].Points.Add(entropy);
                _entropyBitmap.AddSample(entropy);

				// invalidate just the bitmap area
				chart.Invalidate(_chartGeometry.GetBitmapRect());
			}
			catch
			{
			}
		}

		// Closing window
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closing while the worker runs is deferred: the worker is cancelled and the completed
			// handler closes the form with the result kept here, as the cancelled close resets it.
			if (!_bwCompleted)
			{
				e.Cancel = true;
				_closePending = true;
				_closeResult = DialogResult;
				
				// Cancel background thread
				backgroundCalculator.CancelAsync();
				return;
			}

			base.OnFormClosing(e);
		}

		// Resises the main & bitmap chart areas
		private void chart_Resize(object sender, EventArgs e)
		{
			// Resize can fire while InitializeComponent lays out the chart, before the constructor
			// has created the geometry.
			if (_chartGeometry != null)
				_chartGeometry.ResizeAreas();
		}

		private void chart_PostPaint(object sender, ChartPaintEventArgs e)
		{
			// Drawn after the bitmap area has painted itself, so the strip lies over that area's
			// background.
			if (e.ChartElement.Equals(chart.ChartAreas[Areas.Bitmap])
                    && _entropyBitmap != null && _chartGeometry != null)
            {
                _entropyBitmap.Paint(e.ChartGraphics.Graphics, _chartGeometry.GetBitmapRect());
            }
		}

		// Ends window, signaling a new offset to look at
		private void chart_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var block = MouseToBlock(e.X, e.Y);

			// Clicks outside both areas yield -1 and are ignored. Setting DialogResult on the
			// modal form starts its close.
			if (0 <= block && block < _totalBlocks)
			{
				NewOffset = (ulong)block * (ulong)_blockSize;
				DialogResult = DialogResult.OK;
			}
		}
		#endregion

		#region Helper methods
		// returns 0 based block id
		int MouseToBlock(int mouseX, int mouseY)
		{
			var result = chart.HitTest(mouseX, mouseY);
			if (result.ChartArea == null)
				return -1;

			// Hits on empty space or on scrollbar parts map to no block.
			switch (result.ChartElementType)
			{
				case ChartElementType.Nothing:
				case ChartElementType.ScrollBarThumbTracker:
				case ChartElementType.ScrollBarSmallDecrement:
				case ChartElementType.ScrollBarSmallIncrement:
				case ChartElementType.ScrollBarLargeDecrement:
				case ChartElementType.ScrollBarLargeIncrement:			
				case ChartElementType.ScrollBarZoomReset:
					return -1;

				default:
					return MouseToBlock(result.ChartArea, mouseX, mouseY);
			}
		}

		int MouseToBlock(ChartArea area, int mouseX, int mouseY)
		{
			// main area
			if (area.Equals(chart.ChartAreas[Areas.Main]))
			{
				// notice the values are 1 based, so subtract 1
				var block = (int)(area.AxisX.PixelPositionToValue(mouseX));
				return block - 1;
			}

			// Bitmap area
			if (area.Equals(chart.ChartAreas[Areas.Bitmap]))
			{
				var r = _chartGeometry.GetBitmapRect();

				if (r.Contains(mouseX, mouseY)
					&& r.Width != 0)	// just for sanity checks
				{
					// Scales the x offset inside the rectangle to the block count. For example,
					// 300 px into a 600 px wide strip with 1200 blocks gives block 600.
					double block = ((mouseX - r.Left) * _totalBlocks);
					return (int)(block / r.Width);
				}
			}

			return -1;
		}
		#endregion

		#region Context menu
		// View Mode context menu items
		private void menuitemSpline_Click(object sender, EventArgs e)
		{
			menuitemSpline.Checked = true;
			menuitemStep.Checked = false;
			menuitemLine.Checked = false;

			chart.Series[0].ChartType = SeriesChartType.Spline;
		}

		private void menuitemStep_Click(object sender, EventArgs e)
		{
			menuitemSpline.Checked = false;
			menuitemStep.Checked = true;
			menuitemLine.Checked = false;

			chart.Series[0].ChartType = SeriesChartType.StepLine;
		}

		private void menuitemLine_Click(object sender, EventArgs e)
		{
			menuitemSpline.Checked = false;
			menuitemStep.Checked = false;
			menuitemLine.Checked = true;

			chart.Series[0].ChartType = SeriesChartType.Line;
		}

		// Context menu handling
		private void contextMenu_Opening(object sender, CancelEventArgs e)
		{
			// The Opening event carries no mouse position, so the cursor is converted to chart
			// coordinates.
			var mousePos = chart.PointToClient(System.Windows.Forms.Cursor.Position);

			// calculate selected block
			var block = MouseToBlock(mousePos.X, mousePos.Y);

			bool validBlock = 0 <= block && block < _totalBlocks;

			if (validBlock)
			{
				NewOffset = (ulong)block * (ulong)_blockSize;
				menuitemGoto.Text = string.Format("Go to +0x{0:X}", NewOffset);
				
				// Kept in Tag so the click handler uses the offset computed when the menu opened.
				menuitemGoto.Tag = NewOffset;
				menuitemGoto.Visible = true;
				menuitemSeparator1.Visible = true;
			}
			else
			{
				menuitemGoto.Visible = false;
				menuitemSeparator1.Visible = false;
			}
		}

		private void menuItemGoto_Click(object sender, EventArgs e)
		{
			// Unboxes the ulong stored by contextMenu_Opening. The item is only visible after a
			// valid block has set it.
			NewOffset = (ulong)menuitemGoto.Tag;
			DialogResult = DialogResult.OK;
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				_entropyBitmap.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
