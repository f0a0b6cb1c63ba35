/*
 * Does all its work in the constructor. DataHandler.ClearMiss drops pairs with a missing cell, and
 * DataHandler.GetGroups turns the rest into rows of value and group flag, which are split by the
 * flag. If either group is empty, the constructor shows a message, sets closed and returns before
 * building any table. Otherwise it computes the means, the sample variances, the pooled t and a
 * two-sided p, and fills both tables.
 */
namespace DalsaTec
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Student's t-test for two independent samples, with pooled variance, on the rows from
    /// DataHandler.GetGroups. Lays out a table of the groups and a table of the test.
    /// </summary>
    public class StudForm : MyForm
    {
        private TableLayoutPanel statTable;
        private TableLayoutPanel studTable;

        public StudForm(ArrayList firstList, ArrayList secondList, string firstGroup, string secondGroup, string firstName, string secondName, ArrayList filterNames)
        {
            this.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ClientSize = new Size(1016, 666);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проверка гипотезы однородности | Критерий Стьюдента";
            DataHandler.ClearMiss(firstList, secondList);
            double[,] groups = DataHandler.GetGroups(firstList, secondList, firstGroup, secondGroup);
            // Column 1 of groups is the group flag, 0.0 for the first group.
            ArrayList firstValues = new ArrayList();
            ArrayList secondValues = new ArrayList();
            for (int i = 0; i < groups.GetLength(0); i++)
            {
                (groups[i, 1] == 0.0 ? firstValues : secondValues).Add(groups[i, 0]);
            }
            // This check runs before any statistic because Mean of an empty array divides by zero.
            // A group with a single value still passes, and its Variance is then 0/0, which is
            // NaN.
            if ((firstValues.Count == 0) || (secondValues.Count == 0))
            {
                MessageBox.Show("Одна из групп не содрежит наблюдений");
                this.closed = true;
                return;
            }
            // ToArray(typeof(double)) works because every element was added as a double taken from
            // groups.
            double[] first = (double[])firstValues.ToArray(typeof(double));
            double[] second = (double[])secondValues.ToArray(typeof(double));
            int n1 = first.Length;
            int n2 = second.Length;
            double firstMean = MyMath.Mean(first);
            double secondMean = MyMath.Mean(second);
            double firstVariance = MyMath.Variance(first);
            double secondVariance = MyMath.Variance(second);
            // Pooled variance s² = ((n1-1)s1² + (n2-1)s2²)/(n1+n2-2) and t = (m1-m2)/√(s²(1/n1+1/n2)).
            int degrees = n1 + n2 - 2;
            // With groups 1, 2, 3 and 4, 5, 6, 7 the variances are 1 and 5/3, so pooled = (2·1 +
            // 3·5/3)/5 = 1.4 and t = (2 - 5.5)/√(1.4·(1/3 + 1/4)) ≈ -3.873, with 5 degrees of
            // freedom.
            double pooled = ((n1 - 1) * firstVariance + (n2 - 1) * secondVariance) / degrees;
            double t = (firstMean - secondMean) / Math.Sqrt(pooled * (1.0 / n1 + 1.0 / n2));
            // Folded to the smaller tail and doubled, as in CorrForm.
            double p = studenttdistr.studenttdistribution(degrees, Math.Abs(t));
            // Whichever tail studenttdistribution returns, taking the smaller of p and 1 - p and
            // doubling it gives the two-sided value in [0, 1]. For |t| = 3.873 with 5 degrees of
            // freedom this is about 0.0117.
            if (p > 1 - p)
            {
                p = 1 - p;
            }
            p = p * 2;
            this.Controls.Add(this.caption("Сравнение групп", 13, 15));
            this.statTable = this.createTab(3, 4, 13, 45, new int[] { 100, 100, 200, 200 }, 20);
            this.statTable.Controls.Add(this.newLabel("Группа", true, false), 0, 0);
            this.statTable.Controls.Add(this.newLabel("Среднее", true, false), 1, 0);
            this.statTable.Controls.Add(this.newLabel("Стандартное отклонение", true, false), 2, 0);
            this.statTable.Controls.Add(this.newLabel("Количество наблюдений", true, false), 3, 0);
            // Each row is labelled with the grouping column's name and the group value, for
            // example "g = a"; row 1 stays empty, as in the other tables.
            this.statTable.Controls.Add(this.newLabel(secondName + " = " + firstGroup, false, false), 0, 2);
            this.statTable.Controls.Add(this.newNum4Label(firstMean), 1, 2);
            this.statTable.Controls.Add(this.newNum4Label(Math.Sqrt(firstVariance)), 2, 2);
            this.statTable.Controls.Add(this.newNum0Label(n1), 3, 2);
            this.statTable.Controls.Add(this.newLabel(secondName + " = " + secondGroup, false, false), 0, 3);
            this.statTable.Controls.Add(this.newNum4Label(secondMean), 1, 3);
            this.statTable.Controls.Add(this.newNum4Label(Math.Sqrt(secondVariance)), 2, 3);
            this.statTable.Controls.Add(this.newNum0Label(n2), 3, 3);
            this.Controls.Add(this.caption("Критерий Стьюдента", 13, 140));
            this.studTable = this.createTab(2, 3, 13, 170, new int[] { 100, 130, 100 }, 20);
            this.studTable.Controls.Add(this.newLabel("Статистика t", true, false), 0, 0);
            this.studTable.Controls.Add(this.newLabel("Степени свободы", true, false), 1, 0);
            this.studTable.Controls.Add(this.newLabel("Значимость", true, false), 2, 0);
            this.studTable.Controls.Add(this.newNum4Label(t), 0, 2);
            this.studTable.Controls.Add(this.newNum0Label(degrees), 1, 2);
            this.studTable.Controls.Add(this.newPLabel(p), 2, 2);
            // The filters go 30 pixels under the test table, whose height comes from createTab.
            this.showFilters(filterNames, 13, this.studTable.Location.Y + this.studTable.Size.Height + 30);
        }
    }
}
