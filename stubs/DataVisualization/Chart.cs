// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization), whose Mono
// build throws NotImplementedException. It holds only the members that EntropyViewer uses: it
// paints each area as a box and each series as a line, raises PostPaint once for each area, and
// maps pixels to areas and to axis values. Settings that only style the chart are kept, not drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control, ISupportInitialize
	{
		public Chart()
		{
			ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
			Series = new SeriesCollection(this);
			BorderSkin = new BorderSkin();
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		#region Properties
		public GradientStyle BackGradientStyle { get; set; }
		public Color BackSecondaryColor { get; set; }
		public Color BorderlineColor { get; set; }
		public ChartDashStyle BorderlineDashStyle { get; set; }
		public int BorderlineWidth { get; set; }
		public BorderSkin BorderSkin { get; private set; }
		public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
		public SeriesCollection Series { get; private set; }
		#endregion

		public event EventHandler<ChartPaintEventArgs> PostPaint;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		// The area under the point, or none.
		public HitTestResult HitTest(int x, int y)
		{
			var area = ChartAreas.FirstOrDefault(a => GetAreaRect(a).Contains(x, y));
			return new HitTestResult(area,
				area == null ? ChartElementType.Nothing : ChartElementType.PlottingArea);
		}

		#region Layout
		// An area's position is in percent of the chart's size.
		internal RectangleF GetAreaRect(ChartArea area)
		{
			var p = area.Position;
			return new RectangleF(p.X * Width / 100, p.Y * Height / 100,
								  p.Width * Width / 100, p.Height * Height / 100);
		}

		internal int GetPointCount(ChartArea area)
		{
			return Series.Where(s => s.ChartArea == area.Name).Select(s => s.Points.Count)
						 .DefaultIfEmpty(0).Max();
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			g.Clear(BackColor);

			foreach (var area in ChartAreas)
			{
				var r = GetAreaRect(area);
				using (var brush = new SolidBrush(area.BackColor))
				{
					g.FillRectangle(brush, r);
				}
				g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);

				foreach (var series in Series.Where(s => s.ChartArea == area.Name))
					DrawSeries(g, area, series);
			}

			base.OnPaint(e);

			var handler = PostPaint;
			if (handler != null)
			{
				foreach (var area in ChartAreas)
					handler(this, new ChartPaintEventArgs(area, g));
			}
		}

		private static void DrawSeries(Graphics g, ChartArea area, Series series)
		{
			if (series.Points.Count < 2)
				return;

			// X runs over the points from the area's left edge to its right, Y over the axis range
			// from its bottom edge up.
			var r = area.Chart.GetAreaRect(area);
			var last = series.Points.Count - 1;
			var axisY = area.AxisY;
			var points = series.Points.Select((y, i) => new PointF(
				r.Left + r.Width * i / last,
				(float)(r.Bottom - r.Height * (y - axisY.Minimum) / (axisY.Maximum - axisY.Minimum)))).ToArray();

			using (var pen = new Pen(Color.SteelBlue, 2))
			{
				switch (series.ChartType)
				{
					case SeriesChartType.Spline:
						g.DrawCurve(pen, points);
						break;

					case SeriesChartType.StepLine:
						var steps = new List<PointF>();
						for (var i = 0; i < points.Length; ++i)
						{
							if (i > 0)
								steps.Add(new PointF(points[i].X, points[i - 1].Y));
							steps.Add(points[i]);
						}
						g.DrawLines(pen, steps.ToArray());
						break;

					default:
						g.DrawLines(pen, points);
						break;
				}
			}
		}
		#endregion
	}

	#region Collections
	// Areas and series belong to the chart they are added to, which lays them out and repaints.
	public abstract class ChartNamedElement
	{
		internal Chart Chart { get; set; }

		public string Name { get; set; }
	}

	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
	{
		private readonly Chart _chart;

		internal ChartNamedElementCollection(Chart chart)
		{
			_chart = chart;
		}

		protected override void InsertItem(int index, T item)
		{
			item.Chart = _chart;
			base.InsertItem(index, item);
		}
	}

	public class SeriesCollection : ChartNamedElementCollection<Series>
	{
		internal SeriesCollection(Chart chart) : base(chart)
		{
		}

		public Series this[string name]
		{
			get { return this.First(s => s.Name == name); }
		}
	}

	// Y values of a series; the X of each point is its 1-based index.
	public class DataPointCollection : Collection<double>
	{
		private readonly Series _series;

		internal DataPointCollection(Series series)
		{
			_series = series;
		}

		public void Add(params double[] y)
		{
			base.Add(y[0]);

			if (_series.Chart != null)
				_series.Chart.Invalidate();
		}
	}
	#endregion

	#region Events and results
	public class ChartPaintEventArgs : EventArgs
	{
		internal ChartPaintEventArgs(object chartElement, Graphics graphics)
		{
			ChartElement = chartElement;
			ChartGraphics = new ChartGraphics(graphics);
		}

		public object ChartElement { get; private set; }
		public ChartGraphics ChartGraphics { get; private set; }
	}

	public class ChartGraphics
	{
		internal ChartGraphics(Graphics graphics)
		{
			Graphics = graphics;
		}

		public Graphics Graphics { get; private set; }
	}

	public class HitTestResult
	{
		internal HitTestResult(ChartArea area, ChartElementType type)
		{
			ChartArea = area;
			ChartElementType = type;
		}

		public ChartArea ChartArea { get; private set; }
		public ChartElementType ChartElementType { get; private set; }
	}
	#endregion
}
