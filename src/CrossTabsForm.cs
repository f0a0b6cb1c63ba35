/*
 * Builds a cross-tabulation of two paired lists of codes and shows it with optional chi-square and
 * uncertainty statistics. The constructor does all the work in order: it normalises the codes,
 * counts each pair into an IntMatrix, derives row and column shares, and builds three grids of the
 * same shape at one spot. The three radio buttons make exactly one grid visible at a time. The
 * statistic tables go to the right of the grids, and the filter names are placed below the last
 * table added.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DalsaTec
{
    public partial class CrossTabsForm : MyForm
    {
        /// <summary>
        /// Grid of raw counts; it is the only grid visible when the form opens.
        /// </summary>
        protected TableLayoutPanel crossTab;
        /// <summary>
        /// Each cell is divided by its row total, so every row of this grid adds to 100%.
        /// </summary>
        protected TableLayoutPanel firstPortionTab;
        /// <summary>
        /// Each cell is divided by its column total, so every column adds to 100%.
        /// </summary>
        protected TableLayoutPanel secondPortionTab;

        public CrossTabsForm(ArrayList firstList, ArrayList secondList, bool isChiSquare, bool isUncertain,
            String firstName, String secondName, ArrayList filterNames)
        {
            InitializeComponent();

            DataHandler.ClearMiss(firstList, secondList);
            // Codes are rewritten as the text of their numbers, so "01" and "1" give one key.
            firstList = new ArrayList(Array.ConvertAll(DataHandler.ConvertToInt(firstList), v => v.ToString()));
            secondList = new ArrayList(Array.ConvertAll(DataHandler.ConvertToInt(secondList), v => v.ToString()));
            ArrayList firstKeys = DataHandler.getKeys(firstList);
            ArrayList secondKeys = DataHandler.getKeys(secondList);
            // Swaps so the list with more distinct values becomes the rows; for 3 against 5 keys
            // this gives 5 rows by 3 columns. The names move with their lists, so headings and the
            // first column of the uncertainty table still match the data.
            if (firstKeys.Count < secondKeys.Count)
            {
                ArrayList keys = firstKeys;
                firstKeys = secondKeys;
                secondKeys = keys;

                ArrayList list = firstList;
                firstList = secondList;
                secondList = list;

                String name = firstName;
                firstName = secondName;
                secondName = name;
            }

            // set and get turn each int back into text to find its key, so the keys taken from the
            // rewritten lists (such as "1") match.
            Int32[] intFirstList = DataHandler.ConvertToInt(firstList);
            Int32[] intSecondList = DataHandler.ConvertToInt(secondList);
            firstKeys.Sort();
            secondKeys.Sort();
            IntMatrix matrix = new IntMatrix(firstKeys, secondKeys);
            // Pairs are taken by position, reading secondList at each index of firstList, so the
            // two lists must hold the same number of entries.
            for (int i = 0; i < intFirstList.Length; i++)
            {
                matrix.set(intFirstList[i], intSecondList[i], matrix.get(intFirstList[i], intSecondList[i]) + 1);
            }

            double[,] data = matrix.getArray();
            double[] firstSums = new double[matrix.countRows];
            double[] secondSums = new double[matrix.countColumns];
            double totalCount = 0;
            // A single pass builds the row totals, the column totals and the grand total N.
            for (int i = 0; i < firstSums.Length; i++)
            {
                for (int j = 0; j < secondSums.Length; j++)
                {
                    firstSums[i] += data[i, j];
                    secondSums[j] += data[i, j];
                    totalCount += data[i, j];
                }
            }
            // Example: a row of counts [2, 6] has a total of 8 and becomes [0.25, 0.75].
            double[,] percentFirstList = new double[matrix.countRows, matrix.countColumns];
            for (int i = 0; i < matrix.countRows; i++)
            {
                for (int j = 0; j < matrix.countColumns; j++)
                {
                    percentFirstList[i, j] = data[i, j] / firstSums[i];
                }
            }

            double[,] percentSecondList = new double[matrix.countRows, matrix.countColumns];
            for (int i = 0; i < matrix.countRows; i++)
            {
                for (int j = 0; j < matrix.countColumns; j++)
                {
                    percentSecondList[i, j] = data[i, j] / secondSums[j];
                }
            }

            // Each grid has countRows+3 by countColumns+3 cells: two header rows and columns, plus
            // a zero-size spacer at index 2.
            crossTab = CreateMainTab(matrix.countRows + 3, matrix.countColumns + 3, true);
            FillTab(matrix, data, firstName, secondName, crossTab, false);

            firstPortionTab = CreateMainTab(matrix.countRows + 3, matrix.countColumns + 3, false);
            FillTab(matrix, percentFirstList, firstName, secondName, firstPortionTab, true);

            secondPortionTab = CreateMainTab(matrix.countRows + 3, matrix.countColumns + 3, false);
            FillTab(matrix, percentSecondList, firstName, secondName, secondPortionTab, true);

            int x = 13;
            // The grid starts at y 43 and is (countRows+2)*22 high, so the radio group sits 37 px
            // below it. For 3 rows, y is 190.
            int y = (matrix.countRows + 2) * 22 + 80;

            RadioButton showNumRadio = new RadioButton();
            RadioButton showFirstRadio = new RadioButton();
            RadioButton showSecondRadio = new RadioButton();
            Label label3 = new Label();

            showNumRadio.AutoSize = true;
            showNumRadio.Checked = true;
            showNumRadio.Location = new Point(x + 3, y + 30);
            showNumRadio.Size = new Size(166, 22);
            showNumRadio.Text = "Количество наблюдений";
            showNumRadio.CheckedChanged += new EventHandler(showNumRadio_CheckedChanged);

            showFirstRadio.AutoSize = true;
            showFirstRadio.Location = new Point(x + 3, y + 55);
            showFirstRadio.Text = "Частоты для " + firstName;
            showFirstRadio.CheckedChanged += new EventHandler(showFirstRadio_CheckedChanged);

            showSecondRadio.AutoSize = true;
            showSecondRadio.Location = new Point(x + 3, y + 80);
            showSecondRadio.Text = "Частоты для " + secondName;
            showSecondRadio.CheckedChanged += new EventHandler(showSecondRadio_CheckedChanged);

            label3.AutoSize = true;
            label3.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, 
                GraphicsUnit.Point, ((byte)(204)));
            label3.Location = new Point(x, y);
            label3.Text = "Показать";

            this.Controls.Add(label3);
            this.Controls.Add(showNumRadio);
            this.Controls.Add(showFirstRadio);
            this.Controls.Add(showSecondRadio);

            y = 43;
            // The grid is (countColumns+2)*52 wide starting at x 13, so the statistics start 67 px
            // to its right.
            x = (matrix.countColumns + 2) * 52 + 80;
            // Anchor for placing the filter list; it is replaced by each statistic table that is
            // added.
            Control lastControl = crossTab;

            if (isChiSquare)
            {
                double chiSquare = 0;
                for (int i = 0; i < firstSums.Length; i++)
                {
                    for (int j = 0; j < secondSums.Length; j++)
                    {
                        // Uses the identity sum((O-E)^2/E) = N*(sum(O^2/(R*C)) - 1). Example: for
                        // [[10,0],[0,10]] the sum is 1+1 = 2, so chi-square is 20*(2-1) = 20 with
                        // 1 degree of freedom.
                        chiSquare += data[i, j] * data[i, j] / (firstSums[i] * secondSums[j]);
                    }
                }
                chiSquare = totalCount * (chiSquare - 1);
                int countDegrees = (matrix.countRows - 1) * (matrix.countColumns - 1);
                // The 2.0 keeps the division fractional: 1 degree of freedom gives 0.5, not 0.
                double significance = 1 - igammaf.incompletegamma(countDegrees / 2.0, chiSquare / 2);
                // With chi-square shown, the caption is at y 13, its table at 43, and y ends at
                // 123 for the next caption; without it, y stays at 43.
                y = 13;
                Label label = caption("Хи-квадрат", x, y);
                this.Controls.Add(label);

                y += 30;
                TableLayoutPanel chiSquareTab = createTabLocal(2, 3, x, y, new int[] { 100, 130, 100 }, 20);
                chiSquareTab.Controls.Add(newLabel("Статистика"), 0, 0);
                chiSquareTab.Controls.Add(newLabel("Степени свободы"), 1, 0);
                chiSquareTab.Controls.Add(newLabel("Значимость"), 2, 0);
                chiSquareTab.Controls.Add(newLabel(String.Format("{0:F4}", chiSquare)), 0, 2);
                chiSquareTab.Controls.Add(newLabel(countDegrees.ToString()), 1, 2);
                Label res = newLabel(String.Format("{0:F4}", significance));
                // Results at or below 0.05 are shown in green.
                if (significance <= 0.05)
                    res.ForeColor = Color.Green;
                chiSquareTab.Controls.Add(res, 2, 2);
                y += 80;
                lastControl = chiSquareTab;
            }

            // Each marginal entropy sums MyMath.Info over the shares of its totals in N. The joint
            // entropy does the same over the cell shares.
            double firstEntropy = 0;
            for (int i = 0; i < firstSums.Length; i++)
            {
                firstEntropy += MyMath.Info(firstSums[i] / totalCount);
            }

            double secondEntropy = 0;
            for (int i = 0; i < secondSums.Length; i++)
            {
                secondEntropy += MyMath.Info(secondSums[i] / totalCount);
            }

            double joinEntropy = 0;
            for (int i = 0; i < firstSums.Length; i++)
            {
                for (int j = 0; j < secondSums.Length; j++)
                {
                    joinEntropy += MyMath.Info(data[i, j] / totalCount);
                }
            }

            // H1 + H2 - H12, the quantity the coefficients below divide.
            double explainedEntropy = firstEntropy + secondEntropy - joinEntropy;
            // K_firstCoef is I/H1 and is shown under firstName. K_secondCoef is I/H2, and the
            // last is 2I/(H1+H2).
            double K_firstCoef = explainedEntropy / firstEntropy;
            double K_secondCoef = explainedEntropy / secondEntropy;
            double K_symmetricDoublesidedCoef = 2 * explainedEntropy / (firstEntropy + secondEntropy);

            if (isUncertain)
            {
                Label label2 = caption("Коэффициент неопределенности", x, y);
                this.Controls.Add(label2);

                y += 30;
                TableLayoutPanel uncertainTab = createTabLocal(2, 3, x, y, new int[] { 100, 100, 130 }, 20);
                uncertainTab.Controls.Add(newLabel(firstName), 0, 0);
                uncertainTab.Controls.Add(newLabel(secondName), 1, 0);
                uncertainTab.Controls.Add(newLabel("Двусторонний"), 2, 0);
                uncertainTab.Controls.Add(newLabel(String.Format("{0:F2}", K_firstCoef * 100) + "%"), 0, 2);
                uncertainTab.Controls.Add(newLabel(String.Format("{0:F2}", K_secondCoef * 100) + "%"), 1, 2);
                uncertainTab.Controls.Add(newLabel(String.Format("{0:F2}", K_symmetricDoublesidedCoef * 100) + "%"), 2, 2);
                lastControl = uncertainTab;
            }
            // The filter list goes 30 px below whichever table was added last: the counts grid,
            // the chi-square table or the uncertainty table.
            this.showFilters(filterNames, x, lastControl.Location.Y + lastControl.Size.Height + 30);
        }

        /// <summary>
        /// Lays out one grid. Column 0 holds firstName spanning all data rows, and row 0 holds
        /// secondName spanning all data columns. Row and column 1 hold the key names, and data
        /// cells start at index 3.
        /// </summary>
        private void FillTab(IntMatrix m, double[,] data, string firstName, string secondName, 
                        TableLayoutPanel tab, bool percent)
        {
            ArrayList rows = m.getRows();
            // Blank corner covering columns 0-1 and rows 0-1.
            Label emptyLabel = newLabel(" ", false, false);
            tab.Controls.Add(emptyLabel, 0, 0);
            tab.SetColumnSpan(emptyLabel, 2);
            tab.SetRowSpan(emptyLabel, 2);

            Label secondLabel = newLabel(secondName, false, false);
            tab.Controls.Add(secondLabel, 3, 0);
            tab.SetColumnSpan(secondLabel, m.countColumns);

            Label firstLabel = newLabel(firstName, false, false);
            tab.Controls.Add(firstLabel, 0, 3);
            tab.SetRowSpan(firstLabel, m.countRows);

            for (int i = 0; i < m.countRows; i++)
            {
                tab.Controls.Add(newLabel(m.getRowName(i), true, false), 1, i + 3);
                for (int j = 0; j < m.countColumns; j++)
                {
                    // Column headers are added only on the first row pass, so a matrix with no
                    // rows gets none.
                    if (i == 0)
                    {
                        tab.Controls.Add(newLabel(m.getColName(j), true, false), j + 3, 1);
                    }
                    Label cellLabel;
                    if (percent)
                    {
                        // Shares are shown as whole percents: 0.333 shows as "33%".
                        cellLabel = newLabel(String.Format("{0:F0}", data[i, j] * 100) + "%", false, true);
                    }
                    else
                    {
                        cellLabel = newLabel(data[i, j].ToString(), false, true);
                    }
                    tab.Controls.Add(cellLabel, j + 3, i + 3);
                }
            }
        }

        /// <summary>
        /// Shortcut used for the statistic tables, passing false for both flags.
        /// </summary>
        public Label newLabel(String text)
        {
            return newLabel(text, false, false);
        }

        /// <summary>
        /// Creates a fixed-size grid at (13, 43), adds it to the form and returns it. All three
        /// grids share this spot and differ only in visibility.
        /// </summary>
        public TableLayoutPanel CreateMainTab(int rows, int cols, bool visibility)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            table.BackColor = Color.White;
            table.ColumnCount = cols;
            for (int i = 0; i < cols; i++)
            {
                // Column and row 2 get zero size and act as spacers between the headers and the
                // data.
                if (i != 2)
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
                }
                else
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
                }
            }

            table.RowCount = rows;
            for (int i = 0; i < rows; i++)
            {
                if (i != 2)
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                }
                else
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
                }
            }

            table.Location = new Point(13, 43);
            // Each of the remaining visible cells takes 50 px plus 2 px of border. Example: 5x6
            // cells gives 260 by 88.
            table.Size = new Size((cols - 1) * 52, (rows - 1) * 22);
            table.Visible = visibility;

            this.Controls.Add(table);

            return table;
        }

        /// <summary>
        /// Adds rows+1 row styles with row 1 at zero height; callers put headings in row 0 and
        /// values in row 2.
        /// </summary>
        public TableLayoutPanel createTabLocal(int rows, int cols, int x, int y, Int32[] weight, int height)
        {
            TableLayoutPanel tab = new TableLayoutPanel();
            tab.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tab.BackColor = Color.White;
            tab.ColumnCount = cols;
            Int32 w = 0;
            for (int i = 0; i < cols; i++)
            {
                tab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, weight[i]));
                w += weight[i];
            }
            tab.RowCount = rows;
            for (int i = 0; i < rows + 1; i++)
            {
                Int32 hitem;
                if (i == 1)
                {
                    hitem = 0;
                }
                else
                {
                    hitem = height;
                }
                tab.RowStyles.Add(new RowStyle(SizeType.Absolute, hitem));
            }
            tab.Location = new Point(x, y);
            // Example: weights {100,130,100} with 2 rows of 20 give 336 by 44.
            tab.Size = new Size(w + 2 * cols, rows * (height + 2));
            this.Controls.Add(tab);
            return tab;
        }

        /// <summary>
        /// Each handler sets all three visibilities, so one grid shows whatever the previous state
        /// was.
        /// </summary>
        private void showFirstRadio_CheckedChanged(object sender, EventArgs e)
        {
            secondPortionTab.Visible = false;
            crossTab.Visible = false;
            firstPortionTab.Visible = true;
        }

        private void showNumRadio_CheckedChanged(object sender, EventArgs e)
        {
            firstPortionTab.Visible = false;
            secondPortionTab.Visible = false;
            crossTab.Visible = true;
        }

        private void showSecondRadio_CheckedChanged(object sender, EventArgs e)
        {
            crossTab.Visible = false;
            firstPortionTab.Visible = false;
            secondPortionTab.Visible = true;
        }
    }
}
