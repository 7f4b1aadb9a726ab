using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace EntropyViewer.Tests
{
	// Drives the dialog as the message loop would: files to analyse, pumping until the worker has
	// reported, and raising the controls' own mouse and key events.
	internal static class FormTestHelper
	{
		public const ulong RangeStart = 100;
		public const uint RangeSize = 1000;
		public const uint BlockSize = 256;

		// 100 bytes before the range, then 256 equal bytes, 256 all different, 256 of two values
		// and a partial block of 232 equal bytes.
		public static string FourBlocksFile()
		{
			return WriteTempFile(Enumerable.Repeat((byte)0xFF, (int)RangeStart)
				.Concat(Enumerable.Repeat((byte)7, 256))
				.Concat(Enumerable.Range(0, 256).Select(i => (byte)i))
				.Concat(Enumerable.Range(0, 256).Select(i => (byte)(i % 2)))
				.Concat(Enumerable.Repeat((byte)9, 232)).ToArray());
		}

		public static string WriteTempFile(byte[] data)
		{
			var path = Path.GetTempFileName();
			File.WriteAllBytes(path, data);
			return path;
		}

		public static EntropyViewerForm AnalysedForm()
		{
			var form = new EntropyViewerForm(FourBlocksFile(), RangeStart, RangeSize, BlockSize);
			var points = ChartOf(form).Series["Entropy"].Points;
			PumpUntil(() => points.Count == 4);
			return form;
		}

		public static void PumpUntil(Func<bool> condition)
		{
			var clock = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "timed out");
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		// Calls Run as the host does and, from inside its modal loop, acts on the dialog once the
		// worker has drawn four blocks (of the four-block file, or of another file's range). A
		// failure, or a dialog still open after the deadline, closes it and fails the test.
		public static ulong RunDialog(Action<EntropyViewerForm> act, string fileName = null,
									  uint size = RangeSize, uint blockSize = BlockSize)
		{
			Exception error = null;
			var seenFourBlocks = false;
			var clock = Stopwatch.StartNew();

			using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
			{
				timer.Tick += (s, e) =>
				{
					var form = Application.OpenForms.OfType<EntropyViewerForm>().SingleOrDefault();
					if (form == null)
						return;

					try
					{
						Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "timed out");

						// One tick more, so that the worker's completion is handled too.
						if (seenFourBlocks)
						{
							timer.Stop();
							act(form);
						}
						seenFourBlocks = ChartOf(form).Series[0].Points.Count >= 4;
					}
					catch (Exception ex)
					{
						timer.Stop();
						error = ex;
						form.Close();
					}
				};
				timer.Start();

				var offset = new Instantiator(IntPtr.Zero).Run(fileName ?? FourBlocksFile(), RangeStart, size,
															   blockSize, new Rectangle(50, 50, 700, 420));
				if (error != null)
					ExceptionDispatchInfo.Capture(error).Throw();
				return offset;
			}
		}

		public static Chart ChartOf(Form form)
		{
			return form.Controls.OfType<Chart>().Single();
		}

		// A pixel of the chart at a fraction of the area's width and height.
		public static Point AreaPoint(Chart chart, int area, double fx, double fy)
		{
			var p = chart.ChartAreas[area].Position;
			return new Point((int)(chart.Width * (p.X + fx * p.Width) / 100),
							 (int)(chart.Height * (p.Y + fy * p.Height) / 100));
		}

		// A context menu item, or one of its submenu's, by the start of its text.
		public static ToolStripMenuItem MenuItem(Form form, string text)
		{
			var items = ChartOf(form).ContextMenuStrip.Items.OfType<ToolStripMenuItem>().ToList();
			return items.Concat(items.SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()))
						.Single(i => i.Text.StartsWith(text));
		}

		// Invokes a control's protected On... method, as its window would.
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
				   .Invoke(control, new object[] { e });
		}

		public static void DoubleClick(Control control, Point at)
		{
			Raise(control, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, at.X, at.Y, 0));
		}
	}
}
