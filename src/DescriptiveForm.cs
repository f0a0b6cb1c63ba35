/*
 * Builds the whole report in the constructor: a caption with the row count, a table with one
 * header row and one row per column, and the filter list below it. Each column's cells are turned
 * into strings, and DataHandler.ClearMiss drops the missing ones. The rest are converted to
 * doubles and sorted, so the minimum and maximum are the first and last elements and the median is
 * read from the middle.
 */
namespace DalsaTec
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One row of statistics per column of the table, computed on its filled cells.
    /// </summary>
    public class DescriptiveForm : MyForm
    {
        private TableLayoutPanel statTable;

        public DescriptiveForm(DataTable data, ArrayList filterNames)
        {
            this.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.ClientSize = new Size(1016, 666);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Описательные статистики";
            this.Controls.Add(this.caption("Описательные статистики для " + data.Rows.Count + " наблюдений", 13, 15));
            // Row 1 stays empty, as in the other windows; column i goes in row i + 2.
            this.statTable = this.createTab(data.Columns.Count + 1, 7, 13, 45, new int[] { 100, 200, 100, 200, 100, 100, 100 }, 20);
            this.statTable.Controls.Add(this.newLabel("Признак", true, false), 0, 0);
            this.statTable.Controls.Add(this.newLabel("Количество наблюдений", true, false), 1, 0);
            this.statTable.Controls.Add(this.newLabel("Среднее", true, false), 2, 0);
            this.statTable.Controls.Add(this.newLabel("Стандартное отклонение", true, false), 3, 0);
            this.statTable.Controls.Add(this.newLabel("Минимум", true, false), 4, 0);
            this.statTable.Controls.Add(this.newLabel("Медиана", true, false), 5, 0);
            this.statTable.Controls.Add(this.newLabel("Максимум", true, false), 6, 0);
            for (int i = 0; i < data.Columns.Count; i++)
            {
                ArrayList column = new ArrayList();
                for (int j = 0; j < data.Rows.Count; j++)
                {
                    column.Add(data.Rows[j][i].ToString());
                }
                DataHandler.ClearMiss(column);
                double[] values = DataHandler.ConvertToDouble(column);
                Array.Sort<double>(values);
                // The median is taken as in MUForm: the mean of the two middle elements for even
                // counts.
                this.statTable.Controls.Add(this.newLabel(data.Columns[i].Caption, false, false), 0, i + 2);
                // The count is the number of filled cells, not the number of rows.
                this.statTable.Controls.Add(this.newNum0Label(values.Length), 1, i + 2);
                // A column with no filled cell shows its count alone.
                if (values.Length == 0)
                    continue;
                this.statTable.Controls.Add(this.newNum4Label(MyMath.Mean(values)), 2, i + 2);
                // This is the square root of the sample variance with n - 1; a single filled cell
                // gives 0/0 there, which is NaN.
                this.statTable.Controls.Add(this.newNum4Label(Math.Sqrt(MyMath.Variance(values))), 3, i + 2);
                this.statTable.Controls.Add(this.newLabel(values[0].ToString(), false, false), 4, i + 2);
                // For 4 values (indices 0 to 3) this averages values[1] and values[2]; for 3
                // values both indices are 1, so the middle value comes back unchanged.
                this.statTable.Controls.Add(this.newLabel(((values[(values.Length - 1) / 2] + values[values.Length / 2]) / 2).ToString(), false, false), 5, i + 2);
                this.statTable.Controls.Add(this.newLabel(values[values.Length - 1].ToString(), false, false), 6, i + 2);
            }
            // The filter list starts 30 pixels below the table's bottom edge, so it moves down as
            // the table gains rows.
            this.showFilters(filterNames, 13, this.statTable.Location.Y + this.statTable.Size.Height + 30);
        }
    }
}
