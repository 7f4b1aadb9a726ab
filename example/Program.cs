// Stands in for the hex editor that loads the module: it does the host's part, a call of
// Instantiator.Run on the file and range given on the command line, and prints the offset that
// Run returns.
using System;
using System.Drawing;

namespace EntropyViewer.Example
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			ulong startingOffset;
			uint size, blockSize;

			if (args.Length != 4 || !ulong.TryParse(args[1], out startingOffset)
				|| !uint.TryParse(args[2], out size) || !uint.TryParse(args[3], out blockSize))
			{
				Console.Error.WriteLine("usage: EntropyViewer.Example <file> <startingOffset> <size> <blockSize>");
				return 2;
			}

			// No host window here: the dialog is shown without an owner.
			var offset = new Instantiator(IntPtr.Zero).Run(args[0], startingOffset, size, blockSize,
														   new Rectangle(100, 100, 663, 373));
			Console.WriteLine("0x{0:X}", offset);
			return 0;
		}
	}
}
