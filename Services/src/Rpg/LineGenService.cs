/*
 * Produces grid points for a rough path between two cells, and for a loop of such paths around an
 * ellipse. GetBressenhamLine steps along the longer axis one cell at a time. A Bresenham error
 * term tracks the ideal position on the other axis. The centre is then moved by random shifts, a
 * per-line drift and optional Perlin noise, and pulled back toward the target as the end nears.
 * Each step emits a span of cells whose width varies. GetBressenhamCircle joins 16 such lines, and
 * each call seeds its own MyRandom from LineGenParameters.Seed.
 */
using Domain;
using Domain.Rpg;
using System.Collections.Generic;
using System;
using System.Linq;

using System.Linq.Expressions;
using System.Reflection.Emit;

namespace Services.Rpg
{
    public class LineGenService : IService
    {
        /// <summary>
        /// Returns points whose X and Y are grid cells and whose Z is 1 on each column's centre
        /// cell, -1 on its two edge cells and 0 between; the loop stops before reaching end's
        /// long-axis coordinate, so start equal to end yields an empty list.
        /// </summary>
        public IList<MyPointF> GetBressenhamLine(GameState gs, MyPoint start, MyPoint end, LineGenParameters lg = null)
        {
            if (lg == null)
            {
                lg = new LineGenParameters();
            }
            var rand = new MyRandom(lg.Seed);
            IList<MyPointF> la = new List<MyPointF>();
            if (start == null || end == null)
                return la;

            // Fixed for the whole line, in [-MaxWidthPosDrift, MaxWidthPosDrift]; each step moves
            // the centre one cell in its sign's direction with probability equal to its magnitude,
            // so a magnitude of 1 or more shifts every step.
            double drift = lg.MaxWidthPosDrift * (1 - 2 * rand.NextDouble());

            int dx = end.X - start.X;
            int dy = end.Y - start.Y;

            int D = 0;
            int sz = lg.WidthSize;

            bool steep = false;
            int longD = 0;
            int shortD = 0;
            int longC = 0;
            int shortC = 0;
            int startL = 0;
            int startS = 0;
            int endL = 0;
            int endS = 0;
            // The axis with the larger delta becomes L, stepped once per iteration, and the other
            // becomes S; steep is true when X is L, e.g. start (0,0) and end (10,4) give longD 10,
            // shortD 4, longC 1, shortC 1.
            if (Math.Abs(dx) >= Math.Abs(dy))
            {
                steep = true;
                longD = Math.Abs(dx);
                shortD = Math.Abs(dy);
                longC = Math.Sign(dx);
                shortC = Math.Sign(dy);
                startL = start.X;
                startS = start.Y;
                endL = end.X;
                endS = end.Y;
            }
            else
            {
                steep = false;
                longD = Math.Abs(dy);
                shortD = Math.Abs(dx);
                longC = Math.Sign(dy);
                shortC = Math.Sign(dx);
                startL = start.Y;
                startS = start.X;
                endL = end.Y;
                endS = end.X;
            }

            // Per-step target offset along S; it stays all zero when noise is off.
            int[] noiseByPos = new int[longD + 1];
            if (lg.LinePathNoiseScale > 0)
            {
                // Clamps the value on the caller's parameter object itself.
                if (lg.LinePathNoiseScale > 1) lg.LinePathNoiseScale = 1;
                float noiseScale = MathUtils.FloatRange(.5, 1.5, rand);
                if (rand.NextDouble() < .2)
                {
                    noiseScale *= MathUtils.FloatRange(.9, 1.7, rand);
                }
                float noiseOffset = MathUtils.FloatRange(.2, .4, rand);
                int octaves = 2;
                float p = MathUtils.FloatRange(.2, .4, rand);
                var ns = gs.fact.GetInstance<NoiseService>();
                var noise = ns.Perlin(gs, p, noiseScale, noiseOffset, octaves, rand.Next(), longD + 1, 1, 0);
                if (noise != null && noise.Length > longD)
                {
                    for (int i = 0; i < noise.Length; i++)
                    {
                        // Scales noise to the line length, then tapers it by 2·min(i,
                        // longD−i)/longD so it is 0 at both ends and full at the midpoint; e.g.
                        // longD 10, i 5 gives factor 0.5 and multiplier 1.
                        noise[i, 0] *= lg.LinePathNoiseScale * longD;
                        var factor = Math.Min(1 * (float)i / longD, (longD - i) * 1f / longD);
                        noise[i, 0] *= 2 * factor;
                        noiseByPos[i] = (int)noise[i, 0];
                    }
                }
            }
            // prevS is the actual centre after all perturbations, while startS keeps following the
            // ideal Bresenham position; endS1 and endS2 hold the previous column's low and high
            // edges, seeded at the start cell.
            int prevS = startS;
            int prevEndS = 0;
            int endS0 = 0;
            int endS1 = startS;
            int endS2 = startS;
            for (int l = startL, ln = 0; l != endL; l += longC, ln++)
            {
                // No random width-position shifts happen until the walk is InitialNoPosShiftLength
                // cells from the start.
                bool shiftable = (Math.Abs(l - startL) >= lg.InitialNoPosShiftLength);
                // With shortD 4 and longD 10, D runs 4, 8, 12→2 (step S), 6, 10→0 (step S), so S
                // advances in proportion to the slope.
                D += shortD;
                // prevEndS and endS0 begin as the new column's low and high edges at the centre,
                // and every later shift moves them together with prevS.
                prevEndS = prevS;

                if (D >= longD)
                {
                    D -= longD;

                    startS += shortC;

                    prevS += shortC;
                }
                
                endS0 = prevS;
                

                if (lg.WidthPosShiftChance >= rand.NextDouble() && shiftable)
                {
                    // Magnitude is 0..WidthPosShiftSize inclusive; a coin flip then picks the
                    // sign.
                    int shift = rand.Next(0, lg.WidthPosShiftSize + 1);
                    if (rand.NextDouble() >= .5)
                    {
                        shift = -shift;
                    }

                    prevEndS += shift;
                    endS0 += shift;
                    prevS += shift;

                }

                if (drift < 0 && rand.NextDouble() < -drift)
                {
                    prevEndS--;
                    endS0--;
                    prevS--;
                }
                else if (drift > 0 && rand.NextDouble() < drift)
                {
                    prevEndS++;
                    endS0++;
                    prevS++;
                }

                int fp = 0;
                // Deviation of the actual centre from the ideal position, offset by noise, so the
                // pull-back below aims at the ideal position minus the noise.
                int fpe = prevS - startS + noiseByPos[ln];
                float peChance = .02f;
                if (longD > 0)
                {
                    peChance = .1f / longD;
                }
                int fpes = Math.Abs(fpe);
                int fpef = Math.Sign(fpe);
                // Moves one cell back toward the target with probability proportional to the
                // deviation; e.g. longD 20 gives peChance 0.005, so a deviation of 6 pulls back
                // with chance 0.03.
                if (rand.NextDouble() < peChance * fpes) fp = -fpef;
                prevS += fp;
                prevEndS += fp;
                endS0 += fp;

                float ndChance = .3f;
                int diff = Math.Abs(l - endL);
                // ndc is 30% of the remaining long-axis distance. A deviation beyond it is
                // corrected with 30% chance, and one beyond the whole remaining distance always
                // is, by at most 2 cells, so the path converges on end.
                int ndc = (int)(ndChance * Math.Abs(l - endL));

                if ((fpes > ndc && rand.NextDouble() < ndChance) || fpes > diff)
                {
                    int nd = fpes - ndc;
                    if (nd > 2) nd = 2;
                    nd *= -fpef;
                    prevS += nd;
                    prevEndS += nd;
                    endS0 += nd;
                }

                // change width size
                if (lg.WidthSizeChangeChance >= rand.NextDouble())
                {
                    // Width changes by a uniform amount in [-amount, amount], is kept within
                    // MinWidthSize..MaxWidthSize, and then relaxes toward WidthSize with chance
                    // 0.1 per cell of difference.
                    int amount = Math.Max(1, lg.WidthSizeChangeAmount);
                    int sizeChange = rand.Next(-amount, amount + 1);
                    sz = MathUtils.Clamp(lg.MinWidthSize, sz + sizeChange, lg.MaxWidthSize);
                }
                if (sz > lg.WidthSize && rand.NextDouble() < .1 * (sz - lg.WidthSize)) sz--;
                if (sz < lg.WidthSize && rand.NextDouble() < .1 * (lg.WidthSize - sz)) sz++;

                if (sz > 1)
                {
                    // Widens the span around the centre; with an odd width the extra cell goes on
                    // a random side, e.g. sz 3 spans centre−1..centre+1 plus one more cell.
                    endS0 += sz / 2;
                    prevEndS -= sz / 2;

                    if ((sz % 2) != 0)
                    {
                        if (rand.NextDouble() < .5)
                        {
                            endS0++;
                        }
                        else
                        {
                            prevEndS--;
                        }
                    }
                }

                // Forces the new high edge above the previous low edge and the new low edge below
                // the previous high edge, so consecutive columns always overlap on S and the path
                // has no gaps.
                if (endS0 < endS1 + 1)
                {
                    endS0 = endS1 + 1;
                }
                if (prevEndS > endS2 - 1)
                {
                    prevEndS = endS2 - 1;
                }

                for (int y = prevEndS; y <= endS0; y++)
                {

                    MyPointF pt = null;
                    // Maps (L, S) back to (X, Y) depending on which axis is long.
                    if (steep)
                    {
                        pt = new MyPointF(l, y, 0);
                    }
                    else
                    {
                        pt = new MyPointF(y, l, 0);
                    }
                    // The centre test comes first, so a one-cell span gets Z 1.
                    if (y == (prevEndS + endS0) / 2)
                    {
                        pt.Z = 1;
                    }
                    else if (y == prevEndS || y == endS0)
                    {
                        pt.Z = -1;
                    }
                    la.Add(pt);
                }
                endS1 = prevEndS;
                endS2 = endS0;
            }

            return la;
        }

        /// <summary>
        /// Approximates an ellipse around center with 16 chords; each chord is drawn by
        /// GetBressenhamLine with its own seed from a generator seeded by pars.Seed. Null center or
        /// pars gives an empty list.
        /// </summary>
        public List<MyPointF> GetBressenhamCircle(GameState gs, MyPoint center, LineGenParameters pars)
        {
            List<MyPointF> la = new List<MyPointF>();
            if (center == null || pars == null)
            {
                return la;
            }

            int nPoints = 16;

            MyRandom rand = new MyRandom(pars.Seed);

            // This and the per-segment Seed and MaxWidthPosDrift assignments are written onto the
            // caller's pars and remain after return.
            pars.MaxWidthSize = 1;
            for (int i = 0; i < nPoints; i++)
            {
                // Chord i runs from angle 2πi/16 to 2π(i+1)/16 on radii XRadius and YRadius; the
                // int casts truncate, and neighbouring chords compute their shared end the same
                // way.
                var x0 = center.X + pars.XRadius * Math.Cos((float)i / nPoints * Math.PI * 2);
                var y0 = center.Y + pars.YRadius * Math.Sin((float)i / nPoints * Math.PI * 2);
                var x1 = center.X + pars.XRadius * Math.Cos((float)(i + 1) / nPoints * Math.PI * 2);
                var y1 = center.Y + pars.YRadius * Math.Sin((float)(i + 1) / nPoints * Math.PI * 2);

                var start = new MyPoint((int)x0, (int)y0);
                var end = new MyPoint((int)x1, (int)y1);
                pars.Seed = rand.Next();
                // Drift is then drawn from [-3, 3], so any magnitude of 1 or more shifts that
                // segment's centre on every step.
                pars.MaxWidthPosDrift = 3;
                IList<MyPointF> li = GetBressenhamLine(gs, start, end, pars);
                if (li != null)
                {
                    foreach (MyPointF pt in li)
                    {
                        la.Add(pt);
                    }
                }

            }
            return la;
        }
    }
}
