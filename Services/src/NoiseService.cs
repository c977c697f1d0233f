/*
 * Produces a width by height grid of smoothed value noise summed over several octaves. Perlin
 * stores its parameters in fields and then samples each cell. GetHeight, Total and GetValue read
 * those fields, so they only hold meaning during a Perlin call. GetValue hashes integer lattice
 * points with Noise, blurs each of the four surrounding corners with its neighbours, blends them
 * along a smooth curve and can reshape the result toward sharper peaks.
 */
using System;
using System.Linq;
using Domain;
using Domain.Rpg;

namespace Services
{
    /// <summary>
    /// A 2D infinite series Perlin Noise implementation
    /// </summary>
    public class NoiseService : IService
    {
        double expPower = 0;

        double persistence;
        double frequency;
        double amplitude;
        int octaves;
        int randomseed;

        public float[,] Perlin(GameState gs, double _persistence, double _frequency, double _amplitude, int _octaves, int _randomseed, int width, int height, double _expPower = 0.0, Int32 xBlockOffset = 0, Int32 yBlockOffset = 0)
        {
            if (gs != null && gs.fact != null && gs.zd != null && gs.zd.zone != null)
            {
                IZoneGenService svc = gs.fact.GetInstance<IZoneGenService>();
            }
            persistence = _persistence;
            frequency = _frequency;
            amplitude = _amplitude;
            octaves = _octaves;
            // Negative powers are clamped to zero, which turns off the island reshaping in
            // GetValue.
            expPower = Math.Max(_expPower, 0.0);
            randomseed = _randomseed;

            float[,] noiseValues = new float[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    // Each block spans one unit of noise space. With width 4, column 2 samples
                    // xBlockOffset + 0.5, and the next block's column 0 starts at xBlockOffset +
                    // 1, where this block would have continued.
                    noiseValues[x, y] = (float)GetHeight((xBlockOffset + ((float)x/width)), (yBlockOffset + ((float)y/height)));
                }
            }

            return noiseValues;
        }

        private double GetHeight(double x, double y)
        {
            return amplitude * Total(x, y);
        }


        private double Total(double i, double j)
        {
            //properties of one octave (changing each loop)
            double t = 0.0d;
            double _amplitude = 1;
            double freq = frequency;

            // Each octave doubles the frequency and multiplies the weight by persistence; with
            // persistence 0.5 and three octaves the weights are 1, 0.5 and 0.25. Adding randomseed
            // moves sampling to a different region of the lattice.
            for (int k = 0; k < octaves; k++)
            {
                t += GetValue(j * freq + randomseed, i * freq + randomseed) * _amplitude;
                _amplitude *= persistence;
                freq *= 2;
            }

            return t;
        }

        private double GetValue(double x, double y)
        {
            //find noise values at corners and interpolate
            int Xint = (int)Math.Floor(x);
            int Yint = (int)Math.Floor(y);
            double Xfrac = x - Xint;
            double Yfrac = y - Yint;

            //get noise values at all sixteen surrounding corners
            double n01 = Noise(Xint - 1, Yint - 1);
            double n02 = Noise(Xint + 1, Yint - 1);
            double n03 = Noise(Xint - 1, Yint + 1);
            double n04 = Noise(Xint + 1, Yint + 1);
            double n05 = Noise(Xint - 1, Yint);
            double n06 = Noise(Xint + 1, Yint);
            double n07 = Noise(Xint, Yint - 1);
            double n08 = Noise(Xint, Yint + 1);
            double n09 = Noise(Xint, Yint);

            double n12 = Noise(Xint + 2, Yint - 1);
            double n14 = Noise(Xint + 2, Yint + 1);
            double n16 = Noise(Xint + 2, Yint);

            double n23 = Noise(Xint - 1, Yint + 2);
            double n24 = Noise(Xint + 1, Yint + 2);
            double n28 = Noise(Xint, Yint + 2);

            double n34 = Noise(Xint + 2, Yint + 2);

            //find the four averages - the four courners
            double x0y0 = 0.0625 * (n01 + n02 + n03 + n04) + 0.125 * (n05 + n06 + n07 + n08) + 0.25 * (n09);
            double x1y0 = 0.0625 * (n07 + n12 + n08 + n14) + 0.125 * (n09 + n16 + n02 + n04) + 0.25 * (n06);
            double x0y1 = 0.0625 * (n05 + n06 + n23 + n24) + 0.125 * (n03 + n04 + n09 + n28) + 0.25 * (n08);
            double x1y1 = 0.0625 * (n09 + n16 + n28 + n34) + 0.125 * (n08 + n14 + n06 + n24) + 0.25 * (n04);

            //interpolate between the four corners at x and y
            double i1 = Interpolate(x0y0, x1y0, Xfrac);
            double i2 = Interpolate(x0y1, x1y1, Xfrac);
            double final = Interpolate(i1, i2, Yfrac);

            //Make island 
            if (expPower > 0d)
            {
                // Maps |final| through (e^(p|f|) - 1) / (e^p - 1), which keeps 0, 1 and the sign
                // fixed. With p = 2, 0.5 becomes about 0.27, pulling middle values toward zero.
                final = Math.Sign(final) * (1d / (Math.Exp(expPower) - 1) ) * ( Math.Exp(expPower * Math.Abs(final)) - 1 );
            }
            return final;
        }

        private double Interpolate(double x, double y, double a)
        {
            double negA = 1.0 - a;
            double negASqr = negA * negA;
            // The weights 3t² - 2t³ for 1 - a and for a always sum to 1: a = 0 returns x, a = 0.5
            // gives half of each, and a = 1 returns y.
            double fac1 = 3.0 * negASqr - (2.0 * (negASqr * negA));
            double aSqr = a * a;
            double fac2 = 3.0 * aSqr - (2.0 * (aSqr * a));
            return x * fac1 + y * fac2; //add the weighted factors
        }

        private double Noise(int x, int y)
        {
            long n = x + y * 57;
            n = (n << 13) ^ n;
            // Deterministic integer hash of the lattice point. The mask clears the sign bit, so
            // the value scaled below is never negative.
            long noise = ((n * (n * n * 15731 + 789221) + 1376312589) & 0x7fffffff);

            double residual = 1.0 - ((double)noise * 0.931322574615478515625e-9);

            return residual;
        }


    }

}
