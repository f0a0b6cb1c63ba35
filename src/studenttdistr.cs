/*
 * Computes the Student's t cumulative distribution, the probability that a t variable with k
 * degrees of freedom is at most t, and its inverse. The two forward methods hold the same
 * algorithm, one taking k as a double and one as an int: finite series for t of -2 and above, and
 * ibetaf.incompletebeta for the far left tail. The inverse calls ibetaf.invincompletebeta with
 * arguments chosen by whether p lies in the open band (0.25, 0.75). Neither k nor p is
 * range-checked here.
 */
namespace DalsaTec
{
    using System;

    public class studenttdistr
    {
        /// <summary>
        /// For a double k, k % 2 is a floating remainder: any non-integer k gives a nonzero
        /// remainder and takes the odd branch.
        /// </summary>
        public static double mystudenttdistribution(double k, double t)
        {
            double result = 0.0;
            double absT = 0.0;
            double degrees = 0.0;
            double ratio = 0.0;
            double sum = 0.0;
            double term = 0.0;
            double central = 0.0;
            double scaledT = 0.0;
            int i = 0;

            // The distribution is symmetric about zero, so t = 0 gives exactly 0.5 for every k.
            if (t == 0.0)
            {
                result = 0.5;
                return result;
            }

            // The far left tail comes straight from the incomplete beta. Otherwise
            // 0.5 - 0.5*central would cancel when central is near 1.
            if (t < -2.0)
            {
                degrees = k;
                // ratio = k/(k + t^2) lies between 0 and 1, and half the incomplete beta at (k/2,
                // 1/2, ratio) is the lower-tail probability.
                ratio = degrees / (degrees + (t * t));
                result = 0.5 * ibetaf.incompletebeta(0.5 * degrees,0.5,ratio);
                return result;
            }
            if (t < 0.0)
            {
                absT = -t;
            }
            else
            {
                absT = t;
            }
            degrees = k;
            // ratio = 1 + t^2/k is at least 1, so each step of the series below multiplies term by
            // less than 1.
            ratio = 1.0 + ((absT * absT) / degrees);
            // Odd k: the mass between -|t| and |t| is arctan(|t|/sqrt(k)) plus a series, scaled by
            // 2/pi. For k = 1, t = 1: central = (pi/4)*2/pi = 0.5 and the result is 0.75.
            if ((k % 2) != 0)
            {
                scaledT = absT / Math.Sqrt(degrees);
                central = Math.Atan(scaledT);
                if (k > 1)
                {
                    sum = 1.0;
                    term = 1.0;
                    i = 3;
                    // Only odd i up to k-2 are used, and the loop also stops once the last term is
                    // below 5e-16 of the sum, where adding more no longer changes a double.
                    while ((i <= (k - 2)) && ((term/sum) > 5e-16))
                    {
                        term *= (((double)(i - 1)) / (ratio * i));
                        sum += term;
                        i += 2;
                    }
                    central += (sum * scaledT) / ratio;
                }
                central = (central * 2.0) / Math.PI;
            }
            else
            {
                sum = 1.0;
                term = 1.0;
                i = 2;
                while ((i <= (k - 2)) && ((term / sum) > 5e-16))
                {
                    term *= (((double)(i - 1)) / (ratio * i));
                    sum += term;
                    i += 2;
                }
                // For k=2, t=1: ratio = 1.5, the loop is skipped, central = 1/sqrt(3) ≈ 0.577, and
                // the result is ≈ 0.789.
                central = (sum * absT) / Math.Sqrt(ratio * degrees);
            }
            // Uses F(-t) = 1 - F(t); only t from -2 up to 0 reaches this point.
            if (t < 0.0)
            {
                central = -central;
            }
            result = 0.5 + (0.5 * central);
            return result;

        }
        /// <summary>
        /// Same steps as mystudenttdistribution with an integer k. Its loop conditions use &amp;,
        /// which evaluates both sides but gives the same result because neither has side effects.
        /// </summary>
        public static double studenttdistribution(int k, double t)
        {
            double result = 0.0;
            double absT = 0.0;
            double degrees = 0.0;
            double ratio = 0.0;
            double sum = 0.0;
            double term = 0.0;
            double central = 0.0;
            double scaledT = 0.0;
            int i = 0;

            if (t == 0.0)
            {
                result = 0.5;
                return result;
            }

            if (t < -2.0)
            {
                degrees = k;
                ratio = degrees / (degrees + (t * t));
                result = 0.5 * ibetaf.incompletebeta(0.5 * degrees, 0.5, ratio);
                return result;
            }
            if (t < 0.0)
            {
                absT = -t;
            }
            else
            {
                absT = t;
            }
            degrees = k;
            ratio = 1.0 + ((absT * absT) / degrees);
            if ((k % 2) != 0)
            {
                scaledT = absT / Math.Sqrt(degrees);
                central = Math.Atan(scaledT);
                if (k > 1)
                {
                    sum = 1.0;
                    term = 1.0;
                    i = 3;
                    while ((i <= (k - 2)) & ((term / sum) > 5e-16))
                    {
                        term *= (((double)(i - 1)) / (ratio * i));
                        sum += term;
                        i += 2;
                    }
                    central += (sum * scaledT) / ratio;
                }
                central = (central * 2.0) / Math.PI;
            }
            else
            {
                sum = 1.0;
                term = 1.0;
                i = 2;
                while ((i <= (k - 2)) & ((term / sum) > 5e-16))
                {
                    term *= (((double)(i - 1)) / (ratio * i));
                    sum += term;
                    i += 2;
                }
                central = (sum * absT) / Math.Sqrt(ratio * degrees);
            }
            if (t < 0.0)
            {
                central = -central;
            }
            result = 0.5 + (0.5 * central);
            return result;

        }
        /// <summary>
        /// Returns the t whose cumulative probability under studenttdistribution is p.
        /// </summary>
        public static double invstudenttdistribution(int k, double p)
        {
            double result = 0.0;
            double t = 0.0;
            double degrees = 0.0;
            double x = 0.0;
            int sign = 0;
            degrees = k;
            // In this band x = |1 - 2p| is the mass between -|t| and |t|; the inverse beta with
            // (1/2, k/2) yields t^2/(k + t^2), from which t = sqrt(k x/(1 - x)).
            if ((p > 0.25) && (p < 0.75))
            {
                if (p == 0.5)
                {
                    result = 0.0;
                    return result;
                }
                x = 1.0 - (2.0 * p);
                x = ibetaf.invincompletebeta(0.5, 0.5 * degrees, Math.Abs(x));
                t = Math.Sqrt((degrees * x) / (1.0 - x));
                // The band result is always non-negative, so the sign is set here from p: below
                // 0.5 means t is negative.
                if (p < 0.5)
                {
                    t = -t;
                }
                result = t;
                return result;
            }
            // p is folded to the smaller tail, and sign keeps the sign: -1 for the lower tail, +1
            // for the upper.
            sign = -1;
            if (p >= 0.5)
            {
                p = 1.0 - p;
                sign = 1;
            }
            // For k=1, p=0.75 (outside the open band): p folds to 0.25, x = 0.5, so t =
            // sqrt(1/0.5 - 1) = 1.
            x = ibetaf.invincompletebeta(0.5 * degrees, 0.5, 2.0 * p);
            // |t| is capped at 1e300 whenever k/x would exceed that, including when x is zero.
            if (1e+300 * x < degrees)
            {
                result = sign * 1.0E+300;
                return result;
            }
            // k/x - k equals t^2 because x = k/(k + t^2) in this branch.
            t = Math.Sqrt((degrees / x) - degrees);
            result = sign * t;
            return result;
        }
    }
}
