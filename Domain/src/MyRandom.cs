/*
 * Random-number wrapper around a Mersenne Twister. The int and long helpers take remainders for
 * bounded ranges and add an offset for ranged calls.
 */
using System;
using Domain.Random;

namespace Domain
{
	public class MyRandom 
	{
		MersenneTwister _mers;

        System.Random _rand;

        public MyRandom(int seed)
        {
            long l = seed;
            // The seed is mixed by XOR-ing it with several left shifts of itself before use. A
            // negative int sign-extends through the long-to-ulong cast.
            _mers = new MersenneTwister((ulong)(l ^ (l << 30) ^ (l << 22) ^ (l << 11) ^ (l << 5)));
        }
        
        public MyRandom()
        {
			_mers = new MersenneTwister();
        }
		
		public int Next()
		{
			return _mers.genrand_int31();
		}

        public long NextLong()
		{
			return _mers.genrand_int63();
		}
		
 		public int Next(int maxValue)
 		{
 			// A bound below 1 returns 0 instead of dividing by zero. Otherwise the result is the
 			// remainder of Next() by maxValue.
 			if (maxValue < 1) return 0;
 			return Next() % maxValue;
 		}

        public long NextLong(long maxValue)
        {
            if (maxValue < 1) return 0;
            return NextLong() % maxValue;
        }
		
		public int Next(int minValue, int maxValue)
		{
			// When maxValue is not above minValue, the inner call returns 0 and the result is
			// minValue. For example, (5, 8) gives 5 plus the remainder by 3.
			return minValue + Next(maxValue - minValue);
		}

        public long NextLong(long minValue, long maxValue)
        {
            return minValue + NextLong(maxValue - minValue);
        }
		
		public double NextDouble()
		{
			return Next() * 0.0000000004656612875245797;
		}
	}
}
