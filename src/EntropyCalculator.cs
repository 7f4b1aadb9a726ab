/*
 * Computes the Shannon entropy of a byte block from a 256-bin histogram, scaled to the range 0 to
 * 1.
 */
using System;

namespace EntropyViewer
{
    internal class EntropyCalculator
    {
		readonly UInt32[] _hist = new UInt32[256];

		#region Private members
		private void CalculateHistogram(byte[] data)
		{
			Array.Clear(_hist, 0, _hist.Length);
				
			foreach (var c in data)
				_hist[c]++;
		}
		#endregion

		#region Public interface
		public Double CalculateEntropy(byte[] data)
		{
			Double entropy = 0;
			var size = data.Length;

			// An empty block returns 0.
			if (size != 0)
			{
				CalculateHistogram(data);

				// -sum(i=0,256) p(i) * log2(p(i)) 
				// where p(i) is the probabilty for each byte value
				foreach (var count in _hist)
				{
					// A byte value that fills the whole block has p = 1 and log 0, so skipping it
					// changes nothing. For example, 256 distinct bytes seen once each give 8 bits,
					// which is returned as 1.
					if (count != 0 && count != size)
					{
						var p = count/(Double)size;
						entropy -= p*Math.Log(p, 2);
					}
				}
			}

            // normalize to 8 bit
            return entropy / 8;
		}
		#endregion
	}
}
