// Stands in for the AP helpers of the numerical library that gammaf, normaldistr, studenttdistr
// and correlation come from; only the member that correlation calls.
namespace DalsaTec.AP
{
    public class Math
    {
        public static double Sqr(double x)
        {
            return x * x;
        }
    }
}
