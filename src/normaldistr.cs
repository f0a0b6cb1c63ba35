/*
 * Evaluates the error function, its complement, the standard normal distribution function and its
 * inverse with fixed rational polynomial approximations. erf and erfc call each other by range:
 * erf uses its own polynomial below 0.5 and erfc from 0.5 on. erfc handles negatives through 2 -
 * erfc(-x) and passes values below 0.5 to erf, so any call ends after at most two nested calls.
 * normaldistribution is built on erf and inverf on invnormaldistribution, and every method is
 * static with no shared state.
 */
using System;

namespace DalsaTec
{
    class normaldistr
    {
        //функция ошибок
        public static double erf(double x)
        {
            double result = 0;
            double z = 0;
            double xsq = 0;
            double s1 = 0;
            double s2 = 0;
            // The sign is kept in z and the work is done on |x|, using erf(-x) = -erf(x);
            // Math.Sign throws ArithmeticException for NaN, and x = 0 gives z = 0 and a result of
            // 0.
            z = Math.Sign(x);
            x = Math.Abs(x);
            if (x < 0.5)
            {
                xsq = x * x;

                //вычисление полиномов с численными коэффициентами
                s1 = 0.007547728033418632;
                // Horner evaluation: each line multiplies the running value by xsq and adds the
                // next coefficient, so s1 and s2 are polynomials in x squared, and the result is x
                // times their ratio scaled by a constant.
                s1 = -0.2888051372075941 + xsq * s1;
                s1 = 14.33838421917482 + xsq * s1;
                s1 = 38.0140318123903 + xsq * s1;
                s1 = 3017.827885365076 + xsq * s1;
                s1 = 7404.071427101515 + xsq * s1;
                s1 = 80437.36309608402 + xsq * s1;
                s2 = 0;
                s2 = 1 + xsq * s2;
                s2 = 38.01907139519394 + xsq * s2;
                s2 = 658.0701554592405 + xsq * s2;
                s2 = 6379.600173244283 + xsq * s2;
                s2 = 34216.52579246285 + xsq * s2;
                s2 = 80437.36309608402 + xsq * s2;
                result = z * 1.1283791670955126 * x * s1 / s2;
                return result;
            }
            // From 10 upward the value is taken as exactly plus or minus 1.
            if (x >= 10)
            {
                result = z;
                return result;
            }
            // For 0.5 <= x < 10, erf is 1 - erfc, whose branch for x >= 0.5 never calls back into
            // erf.
            result = z * (1 - erfc(x));
            return result;
        }

        //еще одна функция ошибок
        public static double erfc(double x)
        {
            double result = 0;
            double p = 0;
            double q = 0;
            if (x < 0)
            {
                // Uses erfc(-x) = 2 - erfc(x), so negatives map to the positive range; e.g.
                // erfc(-12) = 2 - 0 = 2.
                result = 2 - erfc(-1 * x);
                return result;
            }
            if (x < 0.5)
            {
                // Below 0.5, the value is 1 minus erf's polynomial branch.
                result = 1 - erf(x);
                return result;
            }
            if (x >= 10)
            {
                // Treated as exactly 0 from 10 upward.
                result = 0;
                return result;
            }
            p = 0;
            p = 0.5641877825507398 + x * p;
            p = 9.675807882987266 + x * p;
            p = 77.08161730368428 + x * p;
            p = 368.5196154710011 + x * p;
            p = 1143.2620707038861 + x * p;
            p = 2320.4395902516353 + x * p;
            p = 2898.0293292167657 + x * p;
            p = 1826.3348842295113 + x * p;
            q = 1;
            q = 17.14980943627608 + x * q;
            q = 137.12559605006223 + x * q;
            q = 661.7361207107654 + x * q;
            q = 2094.3843677895397 + x * q;
            q = 4429.612803883682 + x * q;
            q = 6089.542423272444 + x * q;
            q = 4958.82756472114 + x * q;
            q = 1826.3348842295113 + x * q;
            // Horner-evaluated polynomials p and q in x give a ratio, which is scaled by
            // exp(-x*x).
            result = Math.Exp(-x * x) * p / q;
            return result;
        }

        //Функция нормального распределения
        //x - значение
        public static double normaldistribution(double x)
        {
            double result = 0;
            // Standard normal distribution function through erf; e.g. x = 0 gives 0.5 * (0 + 1) =
            // 0.5.
            result = 0.5 * (erf(x / Math.Sqrt(2)) + 1);
            return result;
        }

        public static double inverf(double e)
        {
            double result = 0;
            // Maps e to the probability (e+1)/2; e = 0 gives invnormaldistribution(0.5) = 0, and
            // so 0. An e at or beyond -1 or 1 reaches the 1e300 returns, divided by the square
            // root of 2.
            result = invnormaldistribution(0.5 * (e + 1)) / Math.Sqrt(2);
            return result;
        }

        //Обратная функция нормального распределения
        //Возвращает аргументы функции
        public static double invnormaldistribution(double y0)
        {
            double result = 0;
            double expm2 = 0;
            double s2pi = 0;
            double x = 0;
            double z = 0;
            double y2 = 0;
            double x0 = 0;
            double x1 = 0;
            int cc = 0;
            double promp = 0;
            double p0r = 0;
            double p1r = 0;
            double p2r = 0;
            double p0q = 0;
            double p1q = 0;
            double p2q = 0;

            //вычисление полиномов с численными коэффициентами
            expm2 = 0.1353352832366127;
            s2pi = 2.5066282746310007;
            // Probabilities at or outside the open interval (0,1) return -1e300 or 1e300 instead
            // of infinities.
            if (y0 <= 0)
            {
                result = -1e300;
                return result;
            }
            if (y0 >= 1)
            {
                result = 1e300;
                return result;
            }
            // cc is 1 for the lower side and 0 after mirroring: values above 1 - expm2 become 1 -
            // x, so only small x reach the tail formula.
            cc = 1;
            x = y0;
            if (x > 1.0 - expm2)
            {
                x = 1.0 - x;
                cc = 0;
            }
            // Central branch for x above expm2, working on x - 0.5; e.g. y0 = 0.5 gives x = 0, y2
            // = 0 and a result of 0.
            if (x > expm2)
            {
                x = x - 0.5;
                y2 = x * x;
                p0r = -59.96335010141079;
                p0r = 98.00107541859997 + y2 * p0r;
                p0r = -56.67628574690703 + y2 * p0r;
                p0r = 13.931260938727968 + y2 * p0r;
                p0r = -1.2391658386738125 + y2 * p0r;
                p0q = 1;
                p0q = 1.9544885833814176 + y2 * p0q;
                p0q = 4.676279128988815 + y2 * p0q;
                p0q = 86.36024213908905 + y2 * p0q;
                p0q = -225.46268785411937 + y2 * p0q;
                p0q = 200.26021238006066 + y2 * p0q;
                p0q = -82.03722561683334 + y2 * p0q;
                p0q = 15.90562251262117 + y2 * p0q;
                p0q = -1.183316211213300 + y2 * p0q;
                x1 = x + x * y2 * p0r / p0q;
                x1 = x1 * s2pi;
                result = x1;
                return result;
            }
            // Tail branch: x becomes the square root of -2 ln x, and x0 is a first estimate from
            // it. A correction in z = 1/x then comes from one of two rational fits, chosen by x <
            // 8.
            x = Math.Sqrt(-(2 * Math.Log(x)));
            x0 = x - Math.Log(x) / x;
            z = 1 / x;
            if (x < 8)
            {
                p1r = 4.055448923059624500000;
                p1r = 31.52510945998939000000 + z * p1r;
                p1r = 57.16281922464213000000 + z * p1r;
                p1r = 44.08050738932008000000 + z * p1r;
                p1r = 14.68495619288580300000 + z * p1r;
                p1r = 2.18663306850790250000 + z * p1r;
                p1r = -0.1402560791713545000 + z * p1r;
                p1r = -0.03504246268278482 + z * p1r;
                p1r = -0.000857456785154685400 + z * p1r;
                p1q = 1;
                p1q = 15.77998832564667500000 + z * p1q;
                p1q = 45.39076351288792000000 + z * p1q;
                p1q = 41.31720382546720000000 + z * p1q;
                p1q = 15.04253856929075000000 + z * p1q;
                p1q = 2.50464946208309400000 + z * p1q;
                p1q = -0.142182922854787800000 + z * p1q;
                p1q = -0.038080640769157834 + z * p1q;
                p1q = -0.00093325948089545750 + z * p1q;
                promp = z * p1r / p1q;
            }
            else
            {
                p2r = 3.23774891776946035700;
                p2r = 6.91522889068984200000 + z * p2r;
                p2r = 3.93881025292474443000 + z * p2r;
                p2r = 1.33303460815807550000 + z * p2r;
                p2r = 0.20148538954917908500 + z * p2r;
                p2r = 0.012371663481782003 + z * p2r;
                p2r = 0.00030158155350823543 + z * p2r;
                p2r = 0.000002658069746867375 + z * p2r;
                p2r = 0.000000006239745391849833 + z * p2r;
                p2q = 1;
                p2q = 6.02427039364742000000 + z * p2q;
                p2q = 3.67983563856160870000 + z * p2q;
                p2q = 1.3770209948908132 + z * p2q;
                p2q = 0.21623699359449666 + z * p2q;
                p2q = 0.01342040060885432 + z * p2q;
                p2q = 0.00032801446468212774 + z * p2q;
                p2q = 0.0000028924786474538064 + z * p2q;
                p2q = 0.000000006790194080099813 + z * p2q;
                promp = z * p2r / p2q;
            }
            x1 = x0 - promp;
            // For the lower side (cc = 1) the value is negated, so y0 and 1 - y0 give results of
            // equal size and opposite sign, up to rounding in 1 - x.
            if (cc != 0)
            {
                x1 = -x1;
            }
            result = x1;
            return result;
        }
    }
}
