using System;

namespace Domain.Random
{
    /// <summary>
    /// 64-bit Mersenne Twister (MT19937-64). The same seed always gives the same sequence.
    /// </summary>
    public class MersenneTwister
    {
        private const int NN = 312;
        private const int MM = 156;
        private const ulong MatrixA = 0xB5026F5AA96619E9UL;
        private const ulong UpperMask = 0xFFFFFFFF80000000UL; // most significant 33 bits
        private const ulong LowerMask = 0x7FFFFFFFUL;         // least significant 31 bits

        private readonly ulong[] mt = new ulong[NN];
        private int mti;

        /// <summary>
        /// Seeded from the system's random source, so each instance gives a different sequence.
        /// </summary>
        public MersenneTwister() : this((ulong)System.Random.Shared.NextInt64())
        {
        }

        public MersenneTwister(ulong seed)
        {
            mt[0] = seed;
            for (mti = 1; mti < NN; mti++)
            {
                mt[mti] = 6364136223846793005UL * (mt[mti - 1] ^ (mt[mti - 1] >> 62)) + (ulong)mti;
            }
        }

        /// <summary>
        /// Non-negative int, 0 to int.MaxValue: the top 31 bits of the next 64-bit output.
        /// </summary>
        public int genrand_int31()
        {
            return (int)(genrand_int64() >> 33);
        }

        /// <summary>
        /// Non-negative long, 0 to long.MaxValue: the top 63 bits of the next 64-bit output.
        /// </summary>
        public long genrand_int63()
        {
            return (long)(genrand_int64() >> 1);
        }

        private ulong genrand_int64()
        {
            ulong x;
            if (mti >= NN)
            {
                int i;
                for (i = 0; i < NN - MM; i++)
                {
                    x = (mt[i] & UpperMask) | (mt[i + 1] & LowerMask);
                    mt[i] = mt[i + MM] ^ (x >> 1) ^ ((x & 1UL) != 0 ? MatrixA : 0UL);
                }
                for (; i < NN - 1; i++)
                {
                    x = (mt[i] & UpperMask) | (mt[i + 1] & LowerMask);
                    mt[i] = mt[i + (MM - NN)] ^ (x >> 1) ^ ((x & 1UL) != 0 ? MatrixA : 0UL);
                }
                x = (mt[NN - 1] & UpperMask) | (mt[0] & LowerMask);
                mt[NN - 1] = mt[MM - 1] ^ (x >> 1) ^ ((x & 1UL) != 0 ? MatrixA : 0UL);
                mti = 0;
            }

            x = mt[mti++];
            x ^= (x >> 29) & 0x5555555555555555UL;
            x ^= (x << 17) & 0x71D67FFFEDA60000UL;
            x ^= (x << 37) & 0xFFF7EEE000000000UL;
            x ^= (x >> 43);
            return x;
        }
    }
}
