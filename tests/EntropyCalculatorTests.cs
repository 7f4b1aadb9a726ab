/*
 * Checks CalculateEntropy on byte arrays whose distribution is known: one repeated value, all 256
 * values once, two values equally often, and an empty array.
 */
using System.Linq;
using Xunit;

namespace EntropyViewer.Tests
{
	public class EntropyCalculatorTests
	{
		[Fact]
		public void EntropyIsShannonEntropyOverEight()
		{
			var calc = new EntropyCalculator();

			Assert.Equal(0.0, calc.CalculateEntropy(Enumerable.Repeat((byte)0x41, 256).ToArray()));
			Assert.Equal(1.0, calc.CalculateEntropy(Enumerable.Range(0, 256).Select(i => (byte)i).ToArray()), 12);
			// Two values, each half the bytes, give 1 bit of Shannon entropy, which over 8 gives
			// 0.125.
			Assert.Equal(0.125, calc.CalculateEntropy(new byte[] { 1, 1, 7, 7 }), 12);
			Assert.Equal(0.0, calc.CalculateEntropy(new byte[0]));
		}
	}
}
