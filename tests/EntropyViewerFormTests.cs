/*
 * Tests an EntropyViewerForm shown without the host, pumping the message loop through
 * FormTestHelper until its worker has added points to the chart's first series. They check the
 * plotted values, how a double-click maps to a block after a resize, how the context menu switches
 * the series style, how the start mode is read from the settings file, how a close waits for the
 * worker, and how an unreadable file is reported.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static EntropyViewer.Tests.FormTestHelper;

namespace EntropyViewer.Tests
{
	public class EntropyViewerFormTests
	{
		[Fact]
		public void AnalysesEachBlockAndTheTrailingPartOne()
		{
			using (var form = AnalysedForm())
			{
				var points = ChartOf(form).Series["Entropy"].Points;
				// The range of 1000 bytes is three full blocks of 256 and a partial block of 232.
				// The blocks are one value (0), all 256 values (1), two values (0.125) and one
				// value again (0). Rounding to 9 places absorbs floating error.
				Assert.Equal(new[] { 0, 1, 0.125, 0 }, points.Select(p => Math.Round(p, 9)));
			}
		}

		[Fact]
		public void AfterResizeTheStripStillMapsClicksToBlocks()
		{
			using (var form = AnalysedForm())
			{
				var chart = ChartOf(form);
				form.ClientSize = new Size(800, 600);
				Assert.Equal(new Size(792, 592), chart.Size);

				// The strip is now 30 pixels high, 24 above the bottom (y 538..568), and its
				// image spans x 17..767: x 400 lies in the third of the four blocks.
				DoubleClick(chart, new Point(400, 550));

				Assert.Equal(DialogResult.OK, form.DialogResult);
				// The third block starts 2 × 256 bytes into the range, and NewOffset is counted
				// from the range start, not from the file start.
				Assert.Equal(2UL * BlockSize, form.NewOffset);
			}
		}

		[Fact]
		public void ShowDataAsChecksOneItemAndSetsTheSeriesStyle()
		{
			var styles = new[] { "Step", "Line", "Spline" };
			var types = new[] { SeriesChartType.StepLine, SeriesChartType.Line, SeriesChartType.Spline };

			using (var form = AnalysedForm())
			{
				for (var i = 0; i < styles.Length; ++i)
				{
					// Each pass clicks one style, then checks that only that item is checked and
					// that the series took the matching chart type.
					MenuItem(form, styles[i]).PerformClick();

					Assert.Equal(new[] { styles[i] },
								 styles.Where(s => MenuItem(form, s).Checked).ToArray());
					Assert.Equal(types[i], ChartOf(form).Series[0].ChartType);
				}
			}
		}

		[Fact]
		public void StartsInTheViewModeOfTheSettingsFile()
		{
			// The settings file sits beside the assembly under the .cfg extension. The finally
			// block writes back its shipped text so that other tests start in the shipped mode.
			var cfgPath = Path.ChangeExtension(typeof(EntropyViewerForm).Assembly.Location, ".cfg");
			var shipped = File.ReadAllText(cfgPath);
			try
			{
				// Mode 1 is expected to select Step, that is, the StepLine chart type.
				File.WriteAllText(cfgPath, "[Settings]\nViewMode=1\n");
				using (var form = AnalysedForm())
				{
					Assert.True(MenuItem(form, "Step").Checked);
					Assert.False(MenuItem(form, "Spline").Checked);
					Assert.Equal(SeriesChartType.StepLine, ChartOf(form).Series[0].ChartType);
				}

				// An unknown mode keeps Spline.
				File.WriteAllText(cfgPath, "[Settings]\nViewMode=7\n");
				using (var form = AnalysedForm())
				{
					Assert.True(MenuItem(form, "Spline").Checked);
					Assert.False(MenuItem(form, "Step").Checked);
					Assert.Equal(SeriesChartType.Spline, ChartOf(form).Series[0].ChartType);
				}
			}
			finally
			{
				File.WriteAllText(cfgPath, shipped);
			}
		}

		[Fact]
		public void CloseWhileTheWorkerRunsWaitsUntilItHasStopped()
		{
			// 30000 blocks of random bytes: far more than are read before the close.
			const int size = 30000 * 512;
			var data = new byte[size];
			new Random(1).NextBytes(data);
			// The form gets no Show from a host, so Close is called while the worker is still
			// reading.
			var form = new EntropyViewerForm(WriteTempFile(data), 0, size, 512);
			var points = ChartOf(form).Series[0].Points;
			form.Show();

			// The close is held back while the worker runs: the form is neither disposed nor
			// hidden yet.
			form.Close();
			Assert.False(form.IsDisposed);
			Assert.True(form.Visible);

			PumpUntil(() => form.IsDisposed);
			// Fewer points than the 30000 blocks shows that the worker stopped early rather than
			// finishing the range.
			Assert.True(points.Count < size / 512, "the worker was not cancelled");
		}

		[Fact]
		public void UnreadableFileShowsTheErrorBoxAndTheDialogStillCloses()
		{
			// A name made from a new GUID in the temp folder, which the test never creates.
			var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string message = null;

			using (var timer = new Timer { Interval = 20 })
			{
				// The box runs its own modal loop: the timer reads and closes it from there.
				timer.Tick += (s, e) =>
				{
					var box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Text == "Error");
					if (box == null)
						return;

					timer.Stop();
					try
					{
						// Mono's message box keeps its text in this field.
						var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						// If the field is absent, message becomes empty rather than staying null.
						// That ends PumpUntil, and the StartsWith check then fails instead of the
						// test timing out.
						message = text == null ? "" : (string)text.GetValue(box);
					}
					finally
					{
						box.Close();
					}
				};
				timer.Start();

				var form = new EntropyViewerForm(missing, 0, 1000, 256);
				form.Show();
				PumpUntil(() => message != null);

				Assert.StartsWith("Could not process input file:", message);
				Assert.Contains(missing, message);

				// The dialog must still close and be disposed after the error box has been
				// dismissed.
				form.Close();
				PumpUntil(() => form.IsDisposed);
			}
		}
	}
}
