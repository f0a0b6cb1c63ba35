/*
 * Pearson and Spearman correlation of two arrays over their first n entries. Spearman ranks copies
 * of both arrays with rankx, then passes the ranks to the Pearson routine.
 */
using System;
using DalsaTec.AP;

namespace DalsaTec
{
    public class correlation
    {

        /*************************************************************************
        Пирсоновская линейная корреляция

        Параметры:
        X, Y    -   массивы данных. Длина массива не должна быть меньше чем N.
        N       -   длина выборки.
        
        В случае, когда N<=1 возвращается нулевое значение корреляции.
        *************************************************************************/
        public static double pearsoncorrelation(ref double[] x,
            ref double[] y,
            int n)
        {
            double result = 0;
            int i = 0;
            double x1 = 0;
            double y1= 0;
            double x2 = 0;
            double s1 = 0;
            double s2 = 0;
            double v1 = 0;
            double v2 = 0;
            double v = 0;

            x2 = 0;
            if (n <= 1)
            {
                result = 0;
                return result;
            }

            //
            // Первый проход
            //
            x2 = 0;
            y1 = 0;
            v = 0;
            for (i = 0; i <= n - 1; i++)
            {
                x2 = x2 + x[i];
                y1 = y1 + y[i];
            }
            // First pass gives the means. The second pass sums centred squares and cross products,
            // which avoids the cancellation of a one-pass formula.
            x1 = x2 / n;
            y1 = y1 / n;

            //
            // Второй проход
            //
            x2 = 0;
            s1 = 0;
            s2 = 0;
            for (i = 0; i <= n - 1; i++)
            {
                v1 = x[i] - x1;
                v2 = y[i] - y1;
                s1 = s1 + AP.Math.Sqr(v1);
                s2 = s2 + AP.Math.Sqr(v2);
                v = v + v1 * v2;
            }
            // A constant array has zero spread, and 0 is returned instead of dividing by zero.
            // Example: x={1,2,3} and y={2,4,6} give s1=2, s2=8, v=4, and 4/(sqrt 2 * sqrt 8) = 1.
            if (s1 == 0 | s2 == 0)
            {
                result = 0;
            }
            else
            {
                result = v / (System.Math.Sqrt(s1) * System.Math.Sqrt(s2));
            }
            return result;
        }


        /*************************************************************************
        Непараметрическая ранговая корреляция
        *************************************************************************/
        public static double spearmanrankcorrelation(double[] x,
            double[] y,
            int n)
        {
            double result = 0;

            // Cloning leaves the caller's arrays unchanged, since rankx overwrites its argument.
            x = (double[])x.Clone();
            y = (double[])y.Clone();
            rankx(ref x, n);
            rankx(ref y, n);
            result = pearsoncorrelation(ref x, ref y, n);
            return result;
        }


        /*************************************************************************
        Подпрограмма создает отсортированный вектор рангов
        *************************************************************************/
        private static void rankx(ref double[] x,
            int n)
        {
            int i = 0;
            int k = 0;
            int t = 0;
            int tmpi = 0;
            double tmp = 0;
            double[] r = new double[0];
            int[] p = new int[0];

            // One value gets rank 1, and an empty array is left as is.
            if (n <= 1)
            {
                if (n == 1)
                    x[0] = 1;
                return;
            }

            //
            // Сортируем, запоминая старые индексы
            //
            r = new double[n - 1 + 1];
            p = new int[n - 1 + 1];
            for (i = 0; i <= n - 1; i++)
            {
                r[i] = x[i];
                p[i] = i;
            }
            if (n != 1)
            {
                // Builds a max-heap by sifting each element up, using 1-based positions t (stored
                // at t-1) with the parent at t/2.
                i = 2;
                do
                {
                    t = i;
                    while (t != 1)
                    {
                        k = t / 2;
                        if (r[k - 1] >= r[t - 1])
                        {
                            t = 1;
                            continue;
                        }
                        tmp = r[k - 1];
                        r[k - 1] = r[t - 1];
                        r[t - 1] = tmp;
                        tmpi = p[k - 1];
                        p[k - 1] = p[t - 1];
                        p[t - 1] = tmpi;
                        t = k;
                    }
                    i = i + 1;
                }
                while (i <= n);
                // Swaps the heap top to position i, then sifts down within the first i elements,
                // taking the larger child. This leaves r in ascending order.
                i = n - 1;
                do
                {
                    tmp = r[i];
                    r[i] = r[0];
                    r[0] = tmp;
                    tmpi = p[i];
                    p[i] = p[0];
                    p[0] = tmpi;
                    t = 1;
                    while (t != 0)
                    {
                        k = 2 * t;
                        if (k > i)
                        {
                            t = 0;
                        }
                        else
                        {
                            if (k < i)
                            {
                                if (r[k] > r[k - 1])
                                {
                                    k = k + 1;
                                }
                            }
                            if (r[t - 1] >= r[k - 1])
                            {
                                t = 0;
                                continue;
                            }
                            tmp = r[k - 1];
                            r[k - 1] = r[t - 1];
                            r[t - 1] = tmp;
                            tmpi = p[k - 1];
                            p[k - 1] = p[t - 1];
                            p[t - 1] = tmpi;
                            t = k;
                        }
                    }
                    i = i - 1;
                }
                while (i >= 1);
            }

            //
            // Создаем ранги,
            // - обрабатываем связанные ранги
            // - восстанавливаем порядок в исходном массиве
            // (с ранжированными элементами)
            //
            i = 0;
            while (i <= n - 1)
            {
                t = i + 1;
                while (t <= n - 1)
                {
                    if (r[t] != r[i])
                    {
                        break;
                    }
                    t = t + 1;
                }
                // A run of equal values at positions i..t-1 gets their average 1-based rank.
                // Example: sorted {5,7,7,9} gets ranks 1, 2.5, 2.5, 4.
                tmp = 1 + (double)(i + t - 1) / 2;
                for (k = i; k <= t - 1; k++)
                {
                    r[k] = tmp;
                }
                i = t;
            }
            for (i = 0; i <= n - 1; i++)
            {
                // Writes each rank back to its value's original position.
                x[p[i]] = r[i];
            }
        }
    }
}
