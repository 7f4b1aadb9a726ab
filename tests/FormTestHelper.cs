using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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
		public static string WriteTempFile(byte[] data)
		{
			var path = Path.GetTempFileName();
			File.WriteAllBytes(path, data);
			return path;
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

		public static Chart ChartOf(Form form)
		{
			return form.Controls.OfType<Chart>().Single();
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
	}
}
