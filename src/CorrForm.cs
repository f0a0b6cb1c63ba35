/*
 * Builds a correlation-matrix window from a DataTable. Each column is copied as strings, and each
 * ordered pair of distinct columns gets a Pearson and a Spearman coefficient with a two-sided
 * p-value. The results fill two grids of identical shape stacked at the same position, and the
 * designer's radio buttons toggle which grid is visible, starting with Pearson. createBigTab
 * builds each grid, while cell labels and the filter list come from MyForm helpers, so
 * InitializeComponent must run first for captionLabel and the buttons to exist.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace DalsaTec
{
    
    public partial class CorrForm : MyForm
    {
        //Форма с коэффициентами ПИРСОНА И СПИРМЕНА

        public CorrForm(DataTable dataTab, ArrayList filterNames)
        {
            //покопируем данные в свои массивы
            InitializeComponent();
            // Parallel lists: index k of columnNames is the caption of the table's column k, and
            // index k of columns holds that column's cells as strings, in row order.
            ArrayList columnNames = new ArrayList();
            ArrayList columns = new ArrayList();
            int n = dataTab.Rows.Count;
            captionLabel.Text="Матрица корреляций для " + n.ToString() + " наблюдений";
            //в columnNames названия столбцов, в columns - сами столбцы
            for (int i = 0; i < dataTab.Columns.Count; i++)
            {
                columnNames.Add(dataTab.Columns[i].Caption);
                columns.Add(new ArrayList());
            }
            //запихнем результат в columns
            for (int i = 0; i < dataTab.Rows.Count; i++)
            {
                // Each cell goes through ToString, so the lists hold text only; for example, a
                // DBNull cell becomes an empty string.
                for (int j = 0; j < dataTab.Rows[i].ItemArray.Length; j++)
                {
                    ((ArrayList)columns[j]).Add(dataTab.Rows[i].ItemArray[j].ToString());
                }
            }
            //сделали копии
            //пишем в форму
            tablePearson = createBigTab(columnNames.Count*2+1, columnNames.Count + 1,13, 110, 100, 20);
            //прописали названия столбцов в заголовки таблицы с пирсоном
            for (int i = 0; i < columnNames.Count; i++)
            {
                Label lb = newLabel(columnNames[i].ToString(), true, false);
                tablePearson.Controls.Add(lb, 2*i+2, 0);
                lb = newLabel(columnNames[i].ToString(), true, false);
                // Variable i's row heading spans rows 3i+2 and 3i+3, matching the value and
                // p-value cells placed there below; e.g. for i=1 it covers rows 5 and 6, after
                // zero-height separator row 4.
                tablePearson.Controls.Add(lb, 0, 3*i+2);
                tablePearson.SetRowSpan(lb, 2);
            }
            ////аналогичные действия для спирмена
            tableSpear = createBigTab(columnNames.Count * 2 + 1, columnNames.Count + 1, 13, 110, 100, 20);
            // Both grids share one location, so only one should show at a time; the Spearman grid
            // starts hidden to match the checked Pearson button.
            tableSpear.Visible = false;
            for (int i = 0; i < columnNames.Count; i++)
            {
                Label lb = newLabel(columnNames[i].ToString(), true, false);
                tableSpear.Controls.Add(lb, 2 * i+2, 0);
                lb = newLabel(columnNames[i].ToString(), true, false);
                tableSpear.Controls.Add(lb, 0, 3*i+2);
                tableSpear.SetRowSpan(lb, 2);
            }
            //пробежимся по столбцам, посчитаем коэффициенты
            for (int i = 0; i < columnNames.Count; i++)
            {
                for (int j = 0; j < columnNames.Count; j++)
                {
                    // Diagonal cells are left empty.
                    if (i != j)
                    {
                        double r = MyMath.Corr((ArrayList)columns[i], (ArrayList)columns[j]);
                        // t statistic with n-2 degrees of freedom; e.g. r=0.6 and n=27 give
                        // 0.6/0.8*5 = 3.75. At |r|=1 the divisor is 0 and statist becomes positive
                        // infinity, since double division does not throw.
                        double statist = Math.Abs(r) / Math.Pow(1 - r * r, 0.5) * Math.Pow(n-2, 0.5);
                        double p = studenttdistr.studenttdistribution(n - 2, statist);
                        // Folds the returned value into min(p, 1-p) and doubles it for a two-sided
                        // p-value; e.g. 0.98 becomes 0.02 and then 0.04.
                        if (p > 1 - p)
                        {
                            p = 1 - p;
                        }
                        p = p * 2;
                        //var_i - var_j - само значение
                        //var_i - var_j+1 - p-value
                        Label lb = this.newNum2Label(r);
                        // Column 2i+2 belongs to variable i and row 3j+2 to variable j, so both
                        // (i,j) and (j,i) are computed and filled separately; the p-value goes one
                        // row lower, in 3j+3.
                        tablePearson.Controls.Add(lb, 2 * i + 2, 3*j+2);
                        lb = this.newPLabel(p);
                        tablePearson.Controls.Add(lb, 2 * i + 2,3*j+3);
                    }
                }
            }
            //аналогичные действия для спирмена
            for (int i = 0; i < columnNames.Count; i++)
            {
                for (int j = 0; j < columnNames.Count; j++)
                {
                    if (i != j)
                    {
                        double r = MyMath.CorrSpear((ArrayList)columns[i], (ArrayList)columns[j]);
                        double statist = Math.Abs(r) / Math.Pow(1 - r * r, 0.5) * Math.Pow(n - 2, 0.5);
                        double p = studenttdistr.studenttdistribution(n - 2, statist);
                        if (p > 1 - p)
                        {
                            p = 1 - p;
                        }
                        p = p * 2;
                        Label lb = this.newNum2Label(r);
                        tableSpear.Controls.Add(lb, 2 * i + 2, 3*j+2);
                        lb = this.newPLabel(p);
                        tableSpear.Controls.Add(lb, 2 * i + 2, 3*j + 3);
                    }
                }
            }
            // The filter list goes 30 pixels below the Spearman grid, which has the same location
            // and size as the Pearson grid, so it clears whichever grid is shown.
            this.showFilters(filterNames, 13, tableSpear.Location.Y + tableSpear.Size.Height + 30);
        }

        //создаёт таблицу для матрицы корреляций
        private TableLayoutPanel createBigTab(int rows, int cols, int x, int y, int weight, int height)
        {
            // Each logical column becomes a visible column of width weight followed by a
            // zero-width one, and the logical rows are doubled minus two; the panel is added to
            // the form before it is returned.
            TableLayoutPanel res = new TableLayoutPanel();
            res.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            res.BackColor = Color.White;
            res.ColumnCount = cols*2-1;
            res.RowCount = rows*2 - 2;
            for (int i = 0; i < res.ColumnCount; i++)
            {
                int w;
                if (i % 2 == 1)
                {
                    w = 0;
                }
                else
                {
                    w = weight;
                }
                res.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, w));
            }
            for (int i = 0; i < res.RowCount; i++)
            {
                int h;
                // Zero-height rows are 1 (under the header) and 4, 7, 10 and so on, the separators
                // after each variable's pair of rows; e.g. with 8 rows, rows 1, 4 and 7 collapse.
                if (i == 1 || (i > 3 && (i - 1) % 3 == 0))
                {
                    h = 0;
                }
                else
                {
                    h = height;
                }
                res.RowStyles.Add(new RowStyle(SizeType.Absolute, h));
            }
            res.Location = new System.Drawing.Point(x, y);
            // rows/2 is integer division; e.g. weight 100, height 20 and k=2 (rows 5, cols 3) give
            // a width of 306 and a height of 5*22-2 = 108.
            res.Size = new System.Drawing.Size((weight + 2) * cols, rows * (height + 2)-rows/2);
            this.Controls.Add(res);
            return res;
        }
        
        /// <summary>
        /// Shows the Pearson grid and hides the Spearman grid whenever this button's check state
        /// changes.
        /// </summary>
        private void pearsonButton_CheckedChanged(object sender, EventArgs e)
        {
            this.tableSpear.Visible = false;
            this.tablePearson.Visible = true;
        }

        private void spearButton_CheckedChanged(object sender, EventArgs e)
        {
            this.tablePearson.Visible = false;
            this.tableSpear.Visible = true;
        }
    }
}
