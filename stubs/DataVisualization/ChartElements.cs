// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization): the areas,
// axes, series and style settings that EntropyViewer sets, with only the members it uses.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class ChartArea : ChartNamedElement
	{
		public ChartArea()
		{
			Position = new ElementPosition();
			AxisX = new Axis(this, true);
			AxisX2 = new Axis(this, true);
			AxisY = new Axis(this, false);
			AxisY2 = new Axis(this, false);
			CursorX = new Cursor();
		}

		public ElementPosition Position { get; private set; }
		public Axis AxisX { get; private set; }
		public Axis AxisX2 { get; private set; }
		public Axis AxisY { get; private set; }
		public Axis AxisY2 { get; private set; }
		public Cursor CursorX { get; private set; }
		public Color BackColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color BackSecondaryColor { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
		public ChartImageWrapMode BackImageWrapMode { get; set; }
		public Color ShadowColor { get; set; }
		public int ShadowOffset { get; set; }
	}

	// In percent of the chart's size.
	public class ElementPosition
	{
		/// <summary>
		/// Auto is only stored here and the area is placed by X, Y, Width and Height alone. The
		/// real control lays an area out itself while Auto is true, which is its default.
		/// </summary>
		public bool Auto { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
	}

	public class Axis
	{
		private readonly ChartArea _area;
		private readonly bool _horizontal;

		internal Axis(ChartArea area, bool horizontal)
		{
			_area = area;
			_horizontal = horizontal;
			LabelStyle = new LabelStyle();
			MajorGrid = new Grid();
			MajorTickMark = new TickMark();
		}

		public AxisEnabled Enabled { get; set; }
		public bool IsMarginVisible { get; set; }
		public bool IsLabelAutoFit { get; set; }
		public LabelStyle LabelStyle { get; private set; }
		public Grid MajorGrid { get; private set; }
		public TickMark MajorTickMark { get; private set; }
		public int LineWidth { get; set; }
		/// <summary>
		/// Minimum and Maximum start at 0 here and are used as given. In the real control they
		/// start as NaN, and the axis range is then computed from the data.
		/// </summary>
		public double Minimum { get; set; }
		public double Maximum { get; set; }

		#region Scale
		// X runs over the points 1..count of the area's series, Y over Minimum..Maximum, from the
		// area's left or bottom edge.
		public double PixelPositionToValue(double position)
		{
			var r = _area.Chart.GetAreaRect(_area);
			if (_horizontal)
				return 1 + (position - r.Left) / r.Width * (_area.Chart.GetPointCount(_area) - 1);

			return Minimum + (r.Bottom - position) / r.Height * (Maximum - Minimum);
		}
		#endregion
	}

	public class Series : ChartNamedElement
	{
		public Series()
		{
			Points = new DataPointCollection(this);
		}

		public string ChartArea { get; set; }
		public SeriesChartType ChartType { get; set; }
		public ChartValueType XValueType { get; set; }
		public ChartValueType YValueType { get; set; }
		public DataPointCollection Points { get; private set; }
	}

	#region Style settings
	public class BorderSkin
	{
		public Color BorderColor { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
		public Color PageColor { get; set; }
		public BorderSkinStyle SkinStyle { get; set; }
	}

	public class LabelStyle
	{
		public bool Enabled { get; set; }
		public Font Font { get; set; }
	}

	public class Grid
	{
		public bool Enabled { get; set; }
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public Color LineColor { get; set; }
		public ChartDashStyle LineDashStyle { get; set; }
	}

	public class TickMark
	{
		public bool Enabled { get; set; }
	}

	public class Cursor
	{
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public Color LineColor { get; set; }
		public Color SelectionColor { get; set; }
	}
	#endregion

	#region Enumerations
	public enum GradientStyle { None, TopBottom }

	public enum ChartDashStyle { NotSet, DashDot, Dot, Solid }

	public enum BorderSkinStyle { None, Emboss }

	public enum AxisEnabled { Auto, False }

	public enum DateTimeIntervalType { Auto }

	public enum ChartImageWrapMode { Scaled }

	public enum SeriesChartType { Line, Spline, StepLine }

	public enum ChartValueType { Double, UInt32 }

	public enum ChartElementType
	{
		Nothing,
		PlottingArea,
		ScrollBarThumbTracker,
		ScrollBarSmallDecrement,
		ScrollBarSmallIncrement,
		ScrollBarLargeDecrement,
		ScrollBarLargeIncrement,
		ScrollBarZoomReset
	}
	#endregion
}
