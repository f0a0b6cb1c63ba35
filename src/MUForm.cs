/*
 * Runs a two-group rank comparison and shows it in a window whose tables are built in the
 * constructor. The constructor gets a value/group-code table from DataHandler and splits it into
 * the two groups. It reports each group's minimum, median, maximum and count. It then reports the
 * rank sums, the U statistic and a significance from the normal approximation. Labels go into
 * tables made by the inherited createTab, and showFilters lists the filter names below them. When
 * either group is empty no tables are built and the inherited closed flag is set.
 */
namespace DalsaTec
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MUForm : MyForm
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TableLayoutPanel MUTable;
        private TableLayoutPanel statTable;

        public MUForm(ArrayList firstList, ArrayList secondList, string firstGroup, string secondGroup, string firstName, string secondName, ArrayList filterNames)
        {
            this.InitializeComponent();
            DataHandler.ClearMiss(firstList, secondList);
            // Each row of groups is one observation: column 0 is the value and column 1 the group
            // code; a code of exactly 0.0 counts as the first group and any other code as the
            // second.
            double[,] groups = DataHandler.GetGroups(firstList, secondList, firstGroup, secondGroup);
            int firstCount = 0;
            int secondCount = 0;
            for (int i = 0; i < groups.GetLength(0); i++)
            {
                if (groups[i, 1] == 0.0)
                {
                    firstCount++;
                }
                else
                {
                    secondCount++;
                }
            }
            // With an empty group the index lookups below would throw and the z denominator would
            // be zero, so results are only built when both groups have data.
            if ((firstCount == 0) || (secondCount == 0))
            {
                MessageBox.Show("Одна из групп не содрежит наблюдений");
                this.closed = true;
            }
            else
            {
                // Second pass copies each value into its group's array; the counts from the first
                // pass size both arrays exactly.
                double[] firstValues = new double[firstCount];
                double[] secondValues = new double[secondCount];
                int firstIndex = 0;
                int secondIndex = 0;
                for (int j = 0; j < groups.GetLength(0); j++)
                {
                    if (groups[j, 1] == 0.0)
                    {
                        firstValues[firstIndex++] = groups[j, 0];
                    }
                    else
                    {
                        secondValues[secondIndex++] = groups[j, 0];
                    }
                }
                // Sorting puts the minimum and maximum at the ends and lets the merge below rank
                // both groups in one pass.
                Array.Sort<double>(firstValues);
                Array.Sort<double>(secondValues);
                double firstMin = firstValues[0];
                double secondMin = secondValues[0];
                double firstMax = firstValues[firstCount - 1];
                double secondMax = secondValues[secondCount - 1];
                // For odd counts both indexes give the middle element; for even counts the two
                // middle ones are averaged: for 4 values, the mean of the second and third.
                double firstMedian = (firstValues[(firstCount - 1) / 2] + firstValues[firstCount / 2]) / 2.0;
                double secondMedian = (secondValues[(secondCount - 1) / 2] + secondValues[secondCount / 2]) / 2.0;
                firstIndex = 0;
                secondIndex = 0;
                double firstRankSum = 0.0;
                double secondRankSum = 0.0;
                // Each row holds the value, a group flag (0 first, 1 second) and a rank; the merge
                // fills it in ascending order with provisional ranks 1 to n1 + n2.
                double[,] ranks = new double[firstCount + secondCount, 3];
                for (int k = 0; k < (firstCount + secondCount); k++)
                {
                    // Takes from the second group when the first is used up or its next value is
                    // larger; on equal values the first group goes first, which stops mattering
                    // once ties share a rank.
                    if ((secondIndex < secondCount) && ((firstIndex >= firstCount) || (firstValues[firstIndex] > secondValues[secondIndex])))
                    {
                        ranks[k, 0] = secondValues[secondIndex++];
                        ranks[k, 1] = 1.0;
                        ranks[k, 2] = k + 1;
                    }
                    else
                    {
                        ranks[k, 0] = firstValues[firstIndex++];
                        ranks[k, 1] = 0.0;
                        ranks[k, 2] = k + 1;
                    }
                }
                // Gives every run of equal values the mean of its ranks. The provisional ranks in
                // a run are consecutive, so averaging the first and last gives that mean: in 3, 5,
                // 5, 5, 8 the fives hold ranks 2, 3 and 4 and all become (2 + 4) / 2 = 3.
                bool searching = true;
                firstIndex = 0;
                secondIndex = 1;
                while (searching)
                {
                    if (secondIndex >= (firstCount + secondCount))
                    {
                        searching = false;
                        continue;
                    }
                    if (ranks[firstIndex, 0] != ranks[secondIndex, 0])
                    {
                        firstIndex++;
                        secondIndex++;
                        continue;
                    }
                    while ((secondIndex < (firstCount + secondCount)) && (ranks[firstIndex, 0] == ranks[secondIndex, 0]))
                    {
                        secondIndex++;
                    }
                    double averageRank = (ranks[firstIndex, 2] + ranks[secondIndex - 1, 2]) / 2.0;
                    for (int m = firstIndex; m < secondIndex; m++)
                    {
                        ranks[m, 2] = averageRank;
                    }
                    // Restarts at the run's last row, so the next comparison is between it and the
                    // first differing value.
                    firstIndex = secondIndex - 1;
                }
                for (int n = 0; n < (firstCount + secondCount); n++)
                {
                    if (ranks[n, 1] == 0.0)
                    {
                        firstRankSum += ranks[n, 2];
                    }
                    else
                    {
                        secondRankSum += ranks[n, 2];
                    }
                }
                // U for the first group is its rank sum minus the smallest sum n1 values could
                // have, n1(n1+1)/2.
                double uStatistic = firstRankSum - ((firstCount * (firstCount + 1)) / 2.0);
                // U is centred on n1·n2/2 and scaled by sqrt(n1·n2·(n1+n2+1)/12). With n1 = 3, n2
                // = 4 and a first-group rank sum of 9: U = 9 − 6 = 3, mean 6, variance 3·4·8/12 =
                // 8, so z = −3 / 2.83 ≈ −1.06.
                double zScore = (uStatistic - ((firstCount * secondCount) / 2.0)) / Math.Pow(((firstCount * secondCount) * (((firstCount + secondCount) + 1) / 12.0)), 0.5);
                double lowerTail = normaldistr.normaldistribution(zScore);
                double upperTail = normaldistr.normaldistribution(-zScore);
                double significance;
                // Doubling the smaller of the values returned for z and −z gives the same result
                // whichever group is first.
                if (upperTail < lowerTail)
                {
                    significance = upperTail * 2.0;
                }
                else
                {
                    significance = lowerTail * 2.0;
                }
                // Headers go in row 0 and the groups in rows 2 and 3; each group row is labelled
                // with secondName and that group's value.
                this.statTable = this.createTab(3, 5, 13, 45, new int[] { 100, 100, 100, 100, 200 }, 20);
                this.statTable.Controls.Add(this.newLabel("Группа", true, false), 0, 0);
                this.statTable.Controls.Add(this.newLabel("Минимум", true, false), 1, 0);
                this.statTable.Controls.Add(this.newLabel("Медиана", true, false), 2, 0);
                this.statTable.Controls.Add(this.newLabel("Максимум", true, false), 3, 0);
                this.statTable.Controls.Add(this.newLabel("Количество наблюдений", true, false), 4, 0);
                this.statTable.Controls.Add(this.newLabel(secondName + " = " + firstGroup, false, false), 0, 2);
                this.statTable.Controls.Add(this.newLabel(firstMin.ToString(), false, false), 1, 2);
                this.statTable.Controls.Add(this.newLabel(firstMedian.ToString(), false, false), 2, 2);
                this.statTable.Controls.Add(this.newLabel(firstMax.ToString(), false, false), 3, 2);
                this.statTable.Controls.Add(this.newLabel(firstCount.ToString(), false, false), 4, 2);
                this.statTable.Controls.Add(this.newLabel(secondName + " = " + secondGroup, false, false), 0, 3);
                this.statTable.Controls.Add(this.newLabel(secondMin.ToString(), false, false), 1, 3);
                this.statTable.Controls.Add(this.newLabel(secondMedian.ToString(), false, false), 2, 3);
                this.statTable.Controls.Add(this.newLabel(secondMax.ToString(), false, false), 3, 3);
                this.statTable.Controls.Add(this.newLabel(secondCount.ToString(), false, false), 4, 3);
                this.MUTable = this.createTab(2, 4, 13, 170, new int[] { 200, 200, 100, 100 }, 20);
                this.MUTable.Controls.Add(this.newLabel("Сумма рангов для " + secondName + " = " + firstGroup, true, false), 0, 0);
                this.MUTable.Controls.Add(this.newLabel("Сумма рангов для " + secondName + " = " + secondGroup, true, false), 1, 0);
                this.MUTable.Controls.Add(this.newLabel("Статистика U", true, false), 2, 0);
                this.MUTable.Controls.Add(this.newLabel("Значимость", true, false), 3, 0);
                // Rank sums and U are shown with no decimals, so a half rank from tie averaging is
                // rounded only in the display.
                this.MUTable.Controls.Add(this.newLabel(string.Format("{0:F0}", firstRankSum), false, false), 0, 2);
                this.MUTable.Controls.Add(this.newLabel(string.Format("{0:F0}", secondRankSum), false, false), 1, 2);
                this.MUTable.Controls.Add(this.newLabel(string.Format("{0:F0}", uStatistic), false, false), 2, 2);
                this.MUTable.Controls.Add(this.newPLabel(significance), 3, 2);
                // The filter list is placed 30 pixels below the bottom of the rank table.
                this.showFilters(filterNames, 13, this.MUTable.Location.Y + this.MUTable.Size.Height + 30);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MUForm));
            this.label1 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label1.Location = new Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Сравнение групп";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label2.Location = new Point(13, 140);
            this.label2.Name = "label2";
            this.label2.Size = new Size(157, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Критерий Манна-Уитни";
            base.AutoScaleDimensions = new SizeF(6f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1016, 666);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "MUForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проверка гипотезы однородности | Критерий Манна-Уитни";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
