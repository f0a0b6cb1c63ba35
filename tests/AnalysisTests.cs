using System.Collections;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static DalsaTec.Tests.Helpers;

namespace DalsaTec.Tests
{
    public class AnalysisTests
    {
        static readonly ArrayList NoFilters = new ArrayList();

        [Fact]
        public void CrossTabsShowsCountsSharesChiSquareAndUncertainty()
        {
            // Counts [[3, 1], [1, 3]]; the pair with an empty cell is left out.
            ArrayList first = List("1", "1", "1", "1", "2", "2", "2", "2", "");
            ArrayList second = List("1", "1", "1", "2", "1", "2", "2", "2", "1");
            using (CrossTabsForm form = new CrossTabsForm(first, second, true, true, "a", "b", List("a < 3")))
            {
                Assert.Equal("3", Cell(Table(form, 0), 3, 3));
                Assert.Equal("1", Cell(Table(form, 0), 4, 3));
                Assert.Equal("75%", Cell(Table(form, 1), 3, 3));
                TableLayoutPanel chi = Table(form, 3);
                // E = 2 in every cell: chi-square = 4 · 1/2 = 2, df = 1, p = erfc(1).
                Assert.Equal(2.0, Num(chi, 0, 2), 4);
                Assert.Equal("1", Cell(chi, 1, 2));
                Assert.Equal(0.1573, Num(chi, 2, 2), 4);
                // (2 ln 2 - H12) / ln 2 with H12 = -(2 · 3/8 ln 3/8 + 2 · 1/8 ln 1/8).
                Assert.Equal(18.87, Num(Table(form, 4), 0, 2), 2);
            }
            // "01" and "1" are one code, so the table is 2 × 2.
            using (CrossTabsForm form = new CrossTabsForm(List("01", "1", "2", "2"), List("1", "1", "1", "2"), true, false, "a", "b", NoFilters))
            {
                Assert.Equal("2", Cell(Table(form, 0), 3, 3));
                Assert.Equal("1", Cell(Table(form, 3), 1, 2));
            }
        }

        [Fact]
        public void CorrelationShowsPearsonSpearmanAndSignificance()
        {
            DataTable data = new DataTable();
            data.Columns.Add("x");
            data.Columns.Add("y");
            data.Columns.Add("z");
            // w has no filled cell, so each of its pairs is empty.
            data.Columns.Add("w");
            data.Rows.Add("1", "2", "3");
            data.Rows.Add("2", "4", "4");
            data.Rows.Add("3", "5", "");
            data.Rows.Add("4", "4", "2");
            data.Rows.Add("5", "5", "1");
            using (CorrForm form = new CorrForm(data, NoFilters))
            {
                TableLayoutPanel pearson = Table(form, 0);
                // r(x, y) = 6/√60; t = 2.1213 with 3 degrees of freedom.
                Assert.Equal(0.77, Num(pearson, 2, 5), 2);
                Assert.Equal(0.1240, Num(pearson, 2, 6), 4);
                // Only the four rows where z is filled: r = -6/√50.
                Assert.Equal(-0.85, Num(pearson, 2, 8), 2);
                // Ranks of y are 1, 2.5, 4.5, 2.5, 4.5: r = 7/√90.
                Assert.Equal(0.74, Num(Table(form, 1), 2, 5), 2);
            }
        }

        [Fact]
        public void MannWhitneyRanksTheTwoGroups()
        {
            // Group 1: 1, 3, 3; group 2: 3, 5. The three 3s share rank 3. Group 3 and the empty
            // cell are left out.
            ArrayList values = List("1", "3", "3", "3", "5", "7", "");
            ArrayList groups = List("1", "1", "2", "1", "2", "3", "1");
            using (MUForm form = new MUForm(values, groups, "1", "2", "v", "g", NoFilters))
            {
                Assert.False(form.closed);
                // The median of 3 and 5 is their mean.
                Assert.Equal("3", Cell(Table(form, 0), 2, 2));
                Assert.Equal("4", Cell(Table(form, 0), 2, 3));
                TableLayoutPanel test = Table(form, 1);
                Assert.Equal("7", Cell(test, 0, 2));
                Assert.Equal("8", Cell(test, 1, 2));
                Assert.Equal("1", Cell(test, 2, 2));
                // z = (1 - 3)/√3.
                Assert.Equal(0.2482, Num(test, 3, 2), 4);
            }
            Assert.Equal(0.47548171978692366, normaldistr.erf(0.45), 14);
        }

        [Fact]
        public void StudentComparesTheMeansWithPooledVariance()
        {
            ArrayList values = List("1", "2", "3", "4", "5", "6", "7", "");
            ArrayList groups = List("a", "a", "a", "b", "b", "b", "b", "b");
            using (StudForm form = new StudForm(values, groups, "a", "b", "v", "g", NoFilters))
            {
                Assert.False(form.closed);
                Assert.Equal(2.0, Num(Table(form, 0), 1, 2), 4);
                Assert.Equal(4.0, Num(Table(form, 0), 3, 3));
                TableLayoutPanel test = Table(form, 1);
                // s² = (2·1 + 3·5/3)/5 = 1.4; t = -3.5/√(1.4 · 7/12).
                Assert.Equal(-3.8730, Num(test, 0, 2), 4);
                Assert.Equal("5", Cell(test, 1, 2));
                Assert.Equal(0.0117, Num(test, 2, 2), 4);
            }
        }

        [Fact]
        public void DescriptiveStatisticsOfEachColumn()
        {
            DataTable data = new DataTable();
            data.Columns.Add("a");
            data.Columns.Add("b");
            data.Columns.Add("c");
            data.Rows.Add("1", "9");
            data.Rows.Add("2", "");
            data.Rows.Add("4", "4");
            data.Rows.Add("3", "2");
            using (DescriptiveForm form = new DescriptiveForm(data, List("a > 0")))
            {
                TableLayoutPanel table = Table(form, 0);
                Assert.Equal("a", Cell(table, 0, 2));
                Assert.Equal("b", Cell(table, 0, 3));
                // Count, mean, standard deviation (n - 1), minimum, median (the mean of the two
                // middle values for an even count) and maximum; b has an empty cell.
                double[] a = { 4, 2.5, 1.2910, 1, 2.5, 4 };
                double[] b = { 3, 5, 3.6056, 2, 4, 9 };
                for (int c = 1; c < 7; c++)
                {
                    Assert.Equal(a[c - 1], Num(table, c, 2), 4);
                    Assert.Equal(b[c - 1], Num(table, c, 3), 4);
                }
                // c has no filled cell and shows its count alone.
                Assert.Equal("0", Cell(table, 1, 4));
                Assert.Null(table.GetControlFromPosition(2, 4));
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text == "a > 0");
            }
        }

        [Fact]
        public void DiagramCountsEachCode()
        {
            using (DiagramForm form = new DiagramForm(List("2", "1", "2", "", "3", "2"), NoFilters))
            {
                Assert.Equal(new[] { 1, 2, 3 }, (int[])Field(form, "keys"));
                Assert.Equal(new[] { 1, 3, 1 }, (int[])Field(form, "num"));
            }
            using (DiagramForm form = new DiagramForm(List("01", "1", "2"), NoFilters))
            {
                Assert.Equal(new[] { 1, 2 }, (int[])Field(form, "keys"));
                Assert.Equal(new[] { 2, 1 }, (int[])Field(form, "num"));
            }
            // A column with no filled cell paints an empty window.
            using (DiagramForm form = new DiagramForm(List("", ""), NoFilters))
            using (Bitmap bitmap = new Bitmap(500, 500))
            {
                form.DrawToBitmap(bitmap, new Rectangle(0, 0, 500, 500));
            }
        }

        [Fact]
        public void HistogramCountsTheMaximumInTheLastInterval()
        {
            using (GistogramForm form = new GistogramForm(List("0", "1", "2", "", "3", "6", "9"), 3, NoFilters))
            {
                Assert.Equal(new[] { 3, 1, 2 }, (int[])Field(form, "num"));
            }
            // A column with no filled cell opens an empty window.
            using (GistogramForm form = new GistogramForm(List("", ""), 3, NoFilters))
            {
                Assert.Null(Field(form, "num"));
            }
        }
    }
}
