using System;
using System.Collections;

namespace DalsaTec
{
    internal static class MyMath
    {
        /// <summary>
        /// Pearson r on the pairs where both cells are filled. The lists are copied, because
        /// CorrForm passes the same columns to every pair.
        /// </summary>
        public static double Corr(ArrayList first, ArrayList second)
        {
            double[] x, y;
            GetPairs(first, second, out x, out y);
            return correlation.pearsoncorrelation(ref x, ref y, x.Length);
        }

        /// <summary>
        /// Spearman r on the pairs where both cells are filled.
        /// </summary>
        public static double CorrSpear(ArrayList first, ArrayList second)
        {
            double[] x, y;
            GetPairs(first, second, out x, out y);
            return correlation.spearmanrankcorrelation(x, y, x.Length);
        }

        private static void GetPairs(ArrayList first, ArrayList second, out double[] x, out double[] y)
        {
            ArrayList firstCopy = (ArrayList)first.Clone();
            ArrayList secondCopy = (ArrayList)second.Clone();
            DataHandler.ClearMiss(firstCopy, secondCopy);
            x = DataHandler.ConvertToDouble(firstCopy);
            y = DataHandler.ConvertToDouble(secondCopy);
        }

        /// <summary>
        /// Entropy term -p ln p, taken as 0 at p = 0.
        /// </summary>
        public static double Info(double p)
        {
            if (p == 0)
            {
                return 0;
            }
            return -p * Math.Log(p);
        }

        public static double Mean(double[] values)
        {
            double sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                sum += values[i];
            }
            return sum / values.Length;
        }

        /// <summary>
        /// Sample variance, with n - 1 in the denominator.
        /// </summary>
        public static double Variance(double[] values)
        {
            double mean = Mean(values);
            double sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                sum += (values[i] - mean) * (values[i] - mean);
            }
            return sum / (values.Length - 1);
        }
    }
}
