// Stands in for the incomplete beta function of the numerical library that gammaf, normaldistr,
// studenttdistr and correlation come from; that part of it is missing. The work is handed on to
// MathNet.Numerics.
using MathNet.Numerics;
using MathNet.Numerics.Distributions;

namespace DalsaTec
{
    public class ibetaf
    {
        /// <summary>
        /// Regularized incomplete beta function I_x(a, b).
        /// </summary>
        public static double incompletebeta(double a, double b, double x)
        {
            return SpecialFunctions.BetaRegularized(a, b, x);
        }

        /// <summary>
        /// The x for which I_x(a, b) = y.
        /// </summary>
        public static double invincompletebeta(double a, double b, double y)
        {
            return Beta.InvCDF(a, b, y);
        }
    }
}
