// Stands in for the incomplete gamma function of the numerical library that gammaf, normaldistr,
// studenttdistr and correlation come from; that part of it is missing. The work is handed on to
// MathNet.Numerics.
using MathNet.Numerics;

namespace DalsaTec
{
    public class igammaf
    {
        /// <summary>
        /// Regularized lower incomplete gamma function P(a, x). For x at or below 0 (a chi-square
        /// of 0, or a hair below after rounding) it is 0.
        /// </summary>
        public static double incompletegamma(double a, double x)
        {
            if (x <= 0)
            {
                return 0;
            }
            return SpecialFunctions.GammaLowerRegularized(a, x);
        }
    }
}
