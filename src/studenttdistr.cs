namespace DalsaTec
{
    using System;

    /// <summary>
    /// Student's t distribution routines: lower-tail probability and its inverse.
    /// </summary>
    public class studenttdistr
    {
        /// <summary>
        /// Returns P(T &lt; t) for k degrees of freedom. k must be a positive whole number, because
        /// the parity test and the series depend on it.
        /// </summary>
        public static double mystudenttdistribution(double k, double t)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            int num9 = 0;

            // By symmetry the result is exactly one half at zero.
            if (t == 0.0)
            {
                num = 0.5;
                return num;
            }

            // The far left tail comes straight from the incomplete beta. Otherwise 0.5 - 0.5*num7
            // would cancel when num7 is near 1.
            if (t < -2.0)
            {
                num3 = k;
                num4 = num3 / (num3 + (t * t));
                num = 0.5 * ibetaf.incompletebeta(0.5 * num3,0.5,num4);
                return num;
            }
            if (t < 0.0)
            {
                num2 = -t;
            }
            else
            {
                num2 = t;
            }
            num3 = k;
            num4 = 1.0 + ((num2 * num2) / num3);
            // Odd k uses an arctangent plus a finite series, and even k uses the series alone.
            // Each loop stops early once a term falls below 5e-16 of the running sum.
            if ((k % 2) != 0)
            {
                num8 = num2 / Math.Sqrt(num3);
                num7 = Math.Atan(num8);
                if (k > 1)
                {
                    num5 = 1.0;
                    num6 = 1.0;
                    num9 = 3;
                    while ((num9 <= (k - 2)) && ((num6/num5) > 5e-16))
                    {
                        num6 *= (((double)(num9 - 1)) / (num4 * num9));
                        num5 += num6;
                        num9 += 2;
                    }
                    num7 += (num5 * num8) / num4;
                }
                // For k=1, t=1: atan(1)*2/pi = 0.5, so the result is 0.75.
                num7 = (num7 * 2.0) / 3.1415926535897931;
            }
            else
            {
                num5 = 1.0;
                num6 = 1.0;
                num9 = 2;
                while ((num9 <= (k - 2)) && ((num6 / num5) > 5e-16))
                {
                    num6 *= (((double)(num9 - 1)) / (num4 * num9));
                    num5 += num6;
                    num9 += 2;
                }
                // For k=2, t=1: num4 = 1.5, the loop is skipped, num7 = 1/sqrt(3) ≈ 0.577, and the
                // result is ≈ 0.789.
                num7 = (num5 * num2) / Math.Sqrt(num4 * num3);
            }
            if (t < 0.0)
            {
                num7 = -num7;
            }
            num = 0.5 + (0.5 * num7);
            return num;

        }
        /// <summary>
        /// Same computation with an integer k. The non-short-circuit &amp; evaluates two
        /// side-effect-free operands, so the results match.
        /// </summary>
        public static double studenttdistribution(int k, double t)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            int num9 = 0;

            if (t == 0.0)
            {
                num = 0.5;
                return num;
            }

            if (t < -2.0)
            {
                num3 = k;
                num4 = num3 / (num3 + (t * t));
                num = 0.5 * ibetaf.incompletebeta(0.5 * num3, 0.5, num4);
                return num;
            }
            if (t < 0.0)
            {
                num2 = -t;
            }
            else
            {
                num2 = t;
            }
            num3 = k;
            num4 = 1.0 + ((num2 * num2) / num3);
            if ((k % 2) != 0)
            {
                num8 = num2 / Math.Sqrt(num3);
                num7 = Math.Atan(num8);
                if (k > 1)
                {
                    num5 = 1.0;
                    num6 = 1.0;
                    num9 = 3;
                    while ((num9 <= (k - 2)) & ((num6 / num5) > 5e-16))
                    {
                        num6 *= (((double)(num9 - 1)) / (num4 * num9));
                        num5 += num6;
                        num9 += 2;
                    }
                    num7 += (num5 * num8) / num4;
                }
                num7 = (num7 * 2.0) / 3.1415926535897931;
            }
            else
            {
                num5 = 1.0;
                num6 = 1.0;
                num9 = 2;
                while ((num9 <= (k - 2)) & ((num6 / num5) > 5e-16))
                {
                    num6 *= (((double)(num9 - 1)) / (num4 * num9));
                    num5 += num6;
                    num9 += 2;
                }
                num7 = (num5 * num2) / Math.Sqrt(num4 * num3);
            }
            if (t < 0.0)
            {
                num7 = -num7;
            }
            num = 0.5 + (0.5 * num7);
            return num;

        }
        /// <summary>
        /// Inverse of studenttdistribution: returns the t for which P(T &lt; t) = p, with p in
        /// (0,1).
        /// </summary>
        public static double invstudenttdistribution(int k, double p)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            int num5 = 0;
            num3 = k;
            // In the central band the beta is inverted in x = |1-2p|, and t² = k·x/(1-x).
            if ((p > 0.25) && (p < 0.75))
            {
                if (p == 0.5)
                {
                    num = 0.0;
                    return num;
                }
                num4 = 1.0 - (2.0 * p);
                num4 = ibetaf.invincompletebeta(0.5, 0.5 * num3, Math.Abs(num4));
                num2 = Math.Sqrt((num3 * num4) / (1.0 - num4));
                if (p < 0.5)
                {
                    num2 = -num2;
                }
                num = num2;
                return num;
            }
            // p is folded to the smaller tail, and num5 keeps the sign: -1 for the lower tail, +1
            // for the upper.
            num5 = -1;
            if (p >= 0.5)
            {
                p = 1.0 - p;
                num5 = 1;
            }
            // For k=1, p=0.75 (outside the open band): p folds to 0.25, num4 = 0.5, so t =
            // sqrt(1/0.5 - 1) = 1.
            num4 = ibetaf.invincompletebeta(0.5 * num3, 0.5, 2.0 * p);
            // |t| is capped at 1e300 whenever k/num4 would exceed that, including when num4 is
            // zero.
            if (1e+300 * num4 < num3)
            {
                num = num5 * 1.0E+300;
                return num;
            }
            num2 = Math.Sqrt((num3 / num4) - num3);
            num = num5 * num2;
            return num;
        }
    }
}
