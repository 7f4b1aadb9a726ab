using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace EntropyViewer
{
	partial class EntropyViewerForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataVisualization.Charting.ChartArea mainArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.ChartArea bitmapArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.backgroundCalculator = new System.ComponentModel.BackgroundWorker();
			this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuitemShowDataAs = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemSpline = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemStep = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemGoto = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// backgroundCalculator
			// 
			this.backgroundCalculator.WorkerReportsProgress = true;
			this.backgroundCalculator.WorkerSupportsCancellation = true;
			this.backgroundCalculator.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundCalculator_DoWork);
			this.backgroundCalculator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundCalculator_RunWorkerCompleted);
			this.backgroundCalculator.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundCalculator_ProgressChanged);
			// 
			// chart
			// 
			this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
			this.chart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
			this.chart.BackSecondaryColor = System.Drawing.Color.LightGray;
			this.chart.BorderlineColor = System.Drawing.Color.CornflowerBlue;
			this.chart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			this.chart.BorderlineWidth = 2;
			this.chart.BorderSkin.BorderColor = System.Drawing.Color.Maroon;
			this.chart.BorderSkin.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
			this.chart.BorderSkin.PageColor = System.Drawing.SystemColors.ButtonFace;
			this.chart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
			mainArea.AxisX.IsMarginVisible = false;
			mainArea.AxisX.LabelStyle.Enabled = false;
			mainArea.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			mainArea.AxisX.MajorGrid.Enabled = false;
			mainArea.AxisX.MajorTickMark.Enabled = false;
			mainArea.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
			mainArea.AxisX2.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			mainArea.AxisY.IsLabelAutoFit = false;
			mainArea.AxisY.IsMarginVisible = false;
			mainArea.AxisY.LabelStyle.Enabled = false;
			mainArea.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			mainArea.AxisY.LineWidth = 0;
			mainArea.AxisY.MajorGrid.Interval = 0.2;
			mainArea.AxisY.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
			mainArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
			mainArea.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
			mainArea.AxisY.MajorTickMark.Enabled = false;
			mainArea.AxisY.Maximum = 1.05D;
			mainArea.AxisY.Minimum = 0D;
			mainArea.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
			mainArea.AxisY2.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			mainArea.AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
			mainArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			mainArea.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
			mainArea.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			mainArea.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			mainArea.CursorX.IsUserEnabled = true;
			mainArea.CursorX.IsUserSelectionEnabled = true;
			mainArea.CursorX.LineColor = System.Drawing.Color.Transparent;
			mainArea.CursorX.SelectionColor = System.Drawing.SystemColors.Highlight;
			mainArea.Name = "MainArea";
			mainArea.Position.Auto = false;
			mainArea.Position.Height = 74F;
			mainArea.Position.Width = 93.5F;
			mainArea.Position.X = 2.5F;
			mainArea.Position.Y = 4F;
			mainArea.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			mainArea.ShadowOffset = 5;
			bitmapArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			bitmapArea.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
			bitmapArea.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			bitmapArea.Name = "BitmapArea";
			bitmapArea.Position.Auto = false;
			bitmapArea.Position.Height = 12F;
			bitmapArea.Position.Width = 93.5F;
			bitmapArea.Position.X = 2.5F;
			bitmapArea.Position.Y = 81F;
			bitmapArea.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			bitmapArea.ShadowOffset = 5;
			this.chart.ChartAreas.Add(mainArea);
			this.chart.ChartAreas.Add(bitmapArea);
			this.chart.ContextMenuStrip = this.contextMenu;
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.Location = new System.Drawing.Point(4, 4);
			this.chart.Name = "chart";
			series1.ChartArea = "MainArea";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			series1.Name = "Entropy";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.UInt32;
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			this.chart.Series.Add(series1);
			this.chart.Size = new System.Drawing.Size(655, 365);
			this.chart.TabIndex = 1;
			this.chart.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart_PostPaint);
			this.chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDoubleClick);
			this.chart.Resize += new System.EventHandler(this.chart_Resize);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemShowDataAs,
            this.menuitemSeparator1,
            this.menuitemGoto});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(153, 76);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// menuitemShowDataAs
			// 
			this.menuitemShowDataAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemSpline,
            this.menuitemStep,
            this.menuitemLine});
			this.menuitemShowDataAs.Name = "menuitemShowDataAs";
			this.menuitemShowDataAs.Size = new System.Drawing.Size(152, 22);
			this.menuitemShowDataAs.Text = "Show Data As";
			// 
			// menuitemSpline
			// 
			this.menuitemSpline.Checked = true;
			this.menuitemSpline.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuitemSpline.Name = "menuitemSpline";
			this.menuitemSpline.Size = new System.Drawing.Size(152, 22);
			this.menuitemSpline.Text = "Spline";
			this.menuitemSpline.Click += new System.EventHandler(this.menuitemSpline_Click);
			// 
			// menuitemStep
			// 
			this.menuitemStep.Name = "menuitemStep";
			this.menuitemStep.Size = new System.Drawing.Size(152, 22);
			this.menuitemStep.Text = "Step";
			this.menuitemStep.Click += new System.EventHandler(this.menuitemStep_Click);
			// 
			// menuitemLine
			// 
			this.menuitemLine.Name = "menuitemLine";
			this.menuitemLine.Size = new System.Drawing.Size(152, 22);
			this.menuitemLine.Text = "Line";
			this.menuitemLine.Click += new System.EventHandler(this.menuitemLine_Click);
			// 
			// menuitemGoto
			// 
			this.menuitemGoto.Name = "menuitemGoto";
			this.menuitemGoto.Size = new System.Drawing.Size(152, 22);
			this.menuitemGoto.Text = "Go to offset";
			this.menuitemGoto.Click += new System.EventHandler(this.menuItemGoto_Click);
			// 
			// menuitemSeparator1
			// 
			this.menuitemSeparator1.Name = "menuitemSeparator1";
			this.menuitemSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// EntropyViewerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 373);
			this.Controls.Add(this.chart);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "EntropyViewerForm";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Hiew Entropy Analyzer (c) MIRINIA, 2015";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EntropyViewerForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.BackgroundWorker backgroundCalculator;
		private Chart chart;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem menuitemShowDataAs;
		private System.Windows.Forms.ToolStripMenuItem menuitemSpline;
		private System.Windows.Forms.ToolStripMenuItem menuitemStep;
		private System.Windows.Forms.ToolStripMenuItem menuitemLine;
		private System.Windows.Forms.ToolStripMenuItem menuitemGoto;
		private System.Windows.Forms.ToolStripSeparator menuitemSeparator1;
	}
}
