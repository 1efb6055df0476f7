/*
 * Random values from one shared System.Random.
 */
using System;

namespace ETModel
{
	public static class RandomHelper
	{
		private static readonly Random random = new Random();

		/// <summary>A number in [lower, upper).</summary>
		public static int RandomNumber(int lower, int upper)
		{
			return random.Next(lower, upper);
		}

		public static long RandInt64()
		{
			byte[] bytes = new byte[8];
			// Eight random bytes give a long over the whole range, negatives included.
			random.NextBytes(bytes);
			return BitConverter.ToInt64(bytes, 0);
		}
	}
}
