using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static EntropyViewer.Tests.FormTestHelper;

namespace EntropyViewer.Tests
{
	public class EntropyViewerFormTests
	{
		// 256 equal bytes, 256 all different, 256 of two values, then a partial block of 232.
		internal static readonly byte[] FourBlocks = Enumerable.Repeat((byte)7, 256)
			.Concat(Enumerable.Range(0, 256).Select(i => (byte)i))
			.Concat(Enumerable.Range(0, 256).Select(i => (byte)(i % 2)))
			.Concat(Enumerable.Repeat((byte)9, 232)).ToArray();

		internal static EntropyViewerForm AnalysedForm()
		{
			var form = new EntropyViewerForm(WriteTempFile(FourBlocks), 0, 1000, 256);
			var points = ChartOf(form).Series["Entropy"].Points;
			PumpUntil(() => points.Count == 4);
			return form;
		}

		[Fact]
		public void AnalysesEachBlockAndTheTrailingPartOne()
		{
			using (var form = AnalysedForm())
			{
				var points = ChartOf(form).Series["Entropy"].Points;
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
				Raise(chart, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 400, 550, 0));

				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(2UL * 256, form.NewOffset);
			}
		}

		[Fact]
		public void StartsInTheViewModeOfTheSettingsFile()
		{
			var cfgPath = Path.ChangeExtension(typeof(EntropyViewerForm).Assembly.Location, ".cfg");
			var shipped = File.ReadAllText(cfgPath);
			try
			{
				File.WriteAllText(cfgPath, "[Settings]\nViewMode=1\n");
				using (var form = new EntropyViewerForm(WriteTempFile(FourBlocks), 0, 1000, 256))
				{
					Assert.True(MenuItem(form, "Step").Checked);
					Assert.False(MenuItem(form, "Spline").Checked);
					Assert.Equal(SeriesChartType.StepLine, ChartOf(form).Series[0].ChartType);
				}

				// An unknown mode keeps Spline.
				File.WriteAllText(cfgPath, "[Settings]\nViewMode=7\n");
				using (var form = new EntropyViewerForm(WriteTempFile(FourBlocks), 0, 1000, 256))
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
	}
}
