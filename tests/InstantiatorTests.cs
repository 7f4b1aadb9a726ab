/*
 * Runs the dialog through Instantiator.Run as the host would, using RunDialog, and acts on it from
 * inside its modal loop once four blocks are drawn. Each test then checks the offset that Run
 * returns: after a double-click on a block, after the context menu's Go to item, and after Escape.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static EntropyViewer.Tests.FormTestHelper;

namespace EntropyViewer.Tests
{
	public class InstantiatorTests
	{
		[Fact]
		public void DoubleClickOnABlockReturnsItsOffset()
		{
			var stayedOpen = false;

			var offset = RunDialog(form =>
			{
				var chart = ChartOf(form);

				// Outside every area, then in the middle of the main area: X 2.5 of 1..4.
				DoubleClick(chart, new Point(2, 2));
				// A double-click outside every area must leave the dialog open with no result.
				stayedOpen = form.Visible && form.DialogResult == DialogResult.None;
				DoubleClick(chart, AreaPoint(chart, Areas.Main, 0.5, 0.5));
			});

			Assert.True(stayedOpen);
			// X 2.5 lies in the second block, which begins 256 bytes into the range.
			Assert.Equal(1UL * BlockSize, offset);

			// A pick while the worker still runs is returned once the worker has stopped. Blocks of
			// 1 MiB (of a sparse file) keep the worker busy after the first few.
			ulong picked = 0;
			var running = false;
			// 1000 blocks of 1 MiB is 1,048,576,000 bytes, which still fits in a uint. SetLength
			// gives the file that length without writing its contents.
			const uint block = 1 << 20, size = 1000 * block;
			var file = Path.GetTempFileName();
			using (var fs = File.OpenWrite(file))
				fs.SetLength((long)RangeStart + size);

			try
			{
				offset = RunDialog(form =>
				{
					var chart = ChartOf(form);
					DoubleClick(chart, AreaPoint(chart, Areas.Main, 0.5, 0.5));
					picked = form.NewOffset;
					// If fewer than 1000 points are plotted at the moment of the pick, the worker
					// was still running.
					running = chart.Series[0].Points.Count < size / block;
				}, file, size, block);
			}
			finally
			{
				File.Delete(file);
			}

			Assert.True(running, "the worker had stopped");
			Assert.NotEqual(0UL, picked);
			Assert.Equal(picked, offset);
		}

		[Fact]
		public void GoToItemOffersTheBlockUnderTheMouse()
		{
			bool hiddenOffBlocks = false, shownOverBlock = false;
			string text = null;

			var offset = RunDialog(form =>
			{
				var chart = ChartOf(form);
				var menu = chart.ContextMenuStrip;
				var gotoItem = MenuItem(form, "Go to");
				var separator = menu.Items.OfType<ToolStripSeparator>().Single();

				// The Opening handler looks at the mouse position, so the cursor is moved over the
				// chart before each raise.
				Cursor.Position = chart.PointToScreen(new Point(2, 2));
				Raise(menu, "OnOpening", new CancelEventArgs());
				hiddenOffBlocks = !gotoItem.Available && !separator.Available;

				// X 3.25 of 1..4: the third block.
				Cursor.Position = chart.PointToScreen(AreaPoint(chart, Areas.Main, 0.75, 0.5));
				Raise(menu, "OnOpening", new CancelEventArgs());
				shownOverBlock = gotoItem.Available && separator.Available;
				text = gotoItem.Text;

				gotoItem.PerformClick();
			});

			Assert.True(hiddenOffBlocks);
			Assert.True(shownOverBlock);
			// 0x200 is 2 × 256, the start of the third block, counted from the range start.
			Assert.Equal("Go to +0x200", text);
			Assert.Equal(0x200UL, offset);
		}

		[Fact]
		public void EscapeClosesTheDialogWithoutAnOffset()
		{
			// Escape ends the dialog, and Run then returns 0.
			Assert.Equal(0UL, RunDialog(form => Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Escape))));
		}
	}
}
