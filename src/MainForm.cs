/*
 * Loads a text file into the grid through DataHandler, keeps up to three filter conditions, and
 * opens analysis windows for the table. Each analysis handler first calls filtering, which copies
 * the rows of the grid's table that pass every enabled condition, then fills an options dialog
 * with the columns that DataHandler.GetCorrectCols accepts and passes the chosen columns, with
 * filterNames, to a result form. Shared state: filters holds three slots whose layout is set when
 * the filter dialog is confirmed, filterNames holds the text of the enabled conditions, and
 * filteredRows maps each filtered row back to its source row. Clustering depends on that map, so
 * filtering must run in the same handler before the cluster labels are written back to the grid's
 * table.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DalsaTec
{
    public partial class MainForm : Form
    {
        #region Атрибуты
        /// <summary>
        /// Set once a Cluster column has been added to the grid's table; reset when new data is
        /// loaded.
        /// </summary>
        public bool isCluster;
        // лист: true|false, трехмерный ArrayList(признак, операция, значение)
        ArrayList filters;
        // текущее состояние фильтрации
        ArrayList filterNames;
        // номера строк исходной таблицы, оставленных последней фильтрацией
        ArrayList filteredRows;
        // если была загрузка новых данных,
        // то при нажатии на окно "Фильтры" будут отображены дефолтные настройки
        bool newData = true;
        #endregion

        #region Методы

        /// <summary>
        /// Новый конструктор.
        /// </summary>
        public MainForm()
        {
            // Инициализация компонентов
            InitializeComponent();
            // создаем трехмерный ArrayList(признак, операция, значение)
            filters = new ArrayList();
            // Starts empty, so result windows receive no filter text until the filter dialog has
            // been confirmed with at least one condition checked.
            filterNames = new ArrayList();
            ArrayList filter;
            // Each of the three slots starts as a one-item list [false], which is enough for
            // filtering to read flag 0 and skip every slot; the other slot items exist only after
            // the filter dialog returns OK.
            for (int i = 0; i < 3; i++)
            {
                filter = new ArrayList();
                filter.Add(false);
                filters.Add(filter);
            }
        }

        /// <summary>
        /// Загрузка данных из файла
        /// </summary>
        private void LoadMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog offers only .txt files, and RestoreDirectory puts the process working
            // directory back after the dialog closes.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Текстовые файлы (*.txt)|*.txt";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If DataHandler.Load throws, control goes straight to the catch, so the
                    // previous table, the menu state and the filter state all stay as they were.
                    MainDataGrid.DataSource = DataHandler.Load(openFileDialog.FileName);
                    AnalysisMenuItem.Enabled = true;
                    DataMenuItem.Enabled = true;
                    // Makes the next opening of the filter dialog show defaults and switches the
                    // saved filters off, because their column indexes may not fit the new table.
                    newData = true;
                    // Only flag 0 changes; the column index and value from the old table stay in
                    // each slot, but filtering skips a slot whose flag is false, and the dialog
                    // does not restore them while newData is true.
                    foreach (ArrayList filter in filters)
                        filter[0] = false;
                    // Conditions from the previous data must not be reported in result windows for
                    // the new table.
                    filterNames = new ArrayList();
                    // Cleared so the next confirmed clustering adds a Cluster column to the new
                    // table.
                    isCluster = false;
                }
                catch
                {
                    MessageBox.Show("Неверный формат данных");
                }
            }
        }

        /// <summary>
        /// Сохранение данных в файл
        /// </summary>
        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog limits the choice to .txt files, like the load dialog.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Текстовые файлы (*.txt)|*.txt";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            // The grid's whole table is written, with every row and any Cluster column added by
            // clustering, not the filtered copy that analyses use.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                DataHandler.Save(saveFileDialog.FileName, (DataTable)MainDataGrid.DataSource);
        }

        /// <summary>
        /// Вызов окна с параметрами расчета таблицы сопряженности для данной выборки
        /// </summary>
        private void CrossTabsMenuItem_Click(object sender, EventArgs e)
        {
            // The analysis works on the filtered copy; it has the same columns in the same order
            // as the grid's table, so column positions agree between the two.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                CrossTabsOptionsForm options = new CrossTabsOptionsForm();
                ListBox firstListBox = options.firstListBox;
                ListBox secondListBox = options.secondListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "smallN");
                // correctCols holds one bool per column of data, set by GetCorrectCols in mode
                // "smallN", and only columns flagged true become list items.
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    // A list position therefore counts only accepted columns, which is why GetCol
                    // and GetNameCol below receive correctCols along with SelectedIndex; for
                    // example, with only columns 0 and 2 accepted, list position 1 stands for
                    // column 2.
                    if ((bool)correctCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                        secondListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                // Without this check, setting SelectedIndex to 0 on an empty ListBox would throw
                // ArgumentOutOfRangeException.
                if (firstListBox.Items.Count == 0)
                {
                    MessageBox.Show("Нет признаков с кодами от 0 до 16");
                    return;
                }
                // The second box defaults to a different column when one exists.
                firstListBox.SelectedIndex = 0;
                if (secondListBox.Items.Count > 1)
                    secondListBox.SelectedIndex = 1;
                else
                    secondListBox.SelectedIndex = 0;
                // ShowDialog blocks until the options form closes, so its DialogResult and
                // controls can be read right after.
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    ArrayList firstCol = DataHandler.GetCol(data, firstListBox.SelectedIndex, correctCols);
                    ArrayList secondCol = DataHandler.GetCol(data, secondListBox.SelectedIndex, correctCols);
                    // The two check boxes in the options form choose which extra measures
                    // CrossTabsForm is asked for.
                    bool chiSquare = options.chiSquareCheckBox.Checked;
                    bool uncertainty = options.uncertaintyCheckBox.Checked;
                    string firstName = DataHandler.GetNameCol(data, firstListBox.SelectedIndex, correctCols);
                    string secondName = DataHandler.GetNameCol(data, secondListBox.SelectedIndex, correctCols);
                    // The form receives the current filterNames list object; later filter
                    // confirmations and loads assign a new list instead of changing this one.
                    CrossTabsForm crossTabs = new CrossTabsForm(firstCol, secondCol, chiSquare, uncertainty,
                        firstName, secondName, filterNames);
                    crossTabs.Text = "Таблица сопряженности для " + firstName + " и " + secondName;
                    // Show is not modal, so several result windows can stay open at once while the
                    // main form is used.
                    crossTabs.Show();
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Вызов менюхи с параметрами расчета метода Манна-Уитни для проверки гипотезы о равентсве распределений
        /// </summary>
        private void MUMenuItem_Click(object sender, EventArgs e)
        {
            // The type key "MU" selects the dialog title and the result form inside HomogenForm.
            HomogenForm("MU");
        }

        /// <summary>
        /// Вызов менюхи с параметрами расчета метода Стьюдента для проверки гипотезы о равентсве средних распределений
        /// </summary>
        private void StudentMenuItem_Click(object sender, EventArgs e)
        {
            // The type key "Stud" selects the dialog title and the result form inside HomogenForm.
            HomogenForm("Stud");
        }

        /// <summary>
        /// Проверка гипотезы об однородности данных
        /// </summary>
        /// <param name="type">тип теста</param>
        private void HomogenForm(string type)
        {
            // Both tests share this method; a type string other than "MU" or "Stud" leaves the
            // dialog's own title and opens no result window after OK.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                // One options form serves both tests, and only its title depends on type.
                MUOptionsForm options = new MUOptionsForm();
                if (type == "MU")
                    options.Text = "Критерий Манна-Уитни | Параметры";
                if (type == "Stud")
                    options.Text = "Критерий Стьюдента | Параметры";
                ListBox firstListBox = options.firstListBox;
                ListBox secondListBox = options.secondListBox;
                // выбираем не-Naim столбцы
                ArrayList correctManyCols = DataHandler.GetCorrectCols(data, "smallN");
                ArrayList correctAllCols = DataHandler.GetCorrectCols(data, "all");
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if ((bool)correctAllCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                    }
                    if ((bool)correctManyCols[i])
                    {
                        secondListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                // Only the second box is checked for items here, since the test needs a column
                // from the narrower "smallN" set.
                if (secondListBox.Items.Count == 0)
                {
                    MessageBox.Show("Нет признаков с кодами от 0 до 16");
                    return;
                }
                // The second box defaults to a different list position when there is more than one
                // item.
                firstListBox.SelectedIndex = 0;
                if (secondListBox.Items.Count > 1)
                    secondListBox.SelectedIndex = 1;
                else
                    secondListBox.SelectedIndex = 0;
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // Each list position is mapped with the flag list that filled its own box,
                    // because the two boxes are built from different column sets.
                    ArrayList firstCol = DataHandler.GetCol(data, firstListBox.SelectedIndex, correctAllCols);
                    ArrayList secondCol = DataHandler.GetCol(data, secondListBox.SelectedIndex, correctManyCols);
                    // The group values are passed as the text typed in the dialog; nothing here
                    // parses or validates them.
                    string firstGroup = options.firstGroup.Text;
                    string secondGroup = options.secondGroup.Text;
                    string firstName = DataHandler.GetNameCol(data, firstListBox.SelectedIndex, correctAllCols);
                    string secondName = DataHandler.GetNameCol(data, secondListBox.SelectedIndex, correctManyCols);
                    if (type == "MU")
                    {
                        MUForm muForm = new MUForm(firstCol, secondCol,
                            firstGroup, secondGroup,
                            firstName, secondName, filterNames);
                        muForm.Text = "Проверка гипотезы однородности для признака "
                            + firstName + " | Критерий Манна-Уитни";
                        // The form's closed field is read right after construction and before
                        // Show, so a form that set it while being built is never displayed.
                        if (!muForm.closed)
                        {
                            muForm.Show();
                        }
                    }
                    if (type == "Stud")
                    {
                        StudForm studForm = new StudForm(firstCol, secondCol,
                            firstGroup, secondGroup,
                            firstName, secondName, filterNames);
                        studForm.Text = "Проверка гипотезы однородности для признака "
                            + firstName + " | Критерий Стьюдента";
                        // Same check as for the Mann-Whitney form: the window is shown only if
                        // construction did not set closed.
                        if (!studForm.closed)
                        {
                            studForm.Show();
                        }
                    }
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Вызов менюхи с параметрами расчета корреляции Кендалла
        /// </summary>
        private void corrMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other analyses, correlation runs on the filtered copy, not on the grid's
            // table.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                CorrOptionsForm options = new CorrOptionsForm();
                CheckedListBox firstListBox = options.firstListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "all");
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if ((bool)correctCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // GetCols receives the CheckedListBox and correctCols, which together tell it
                    // which data columns were ticked.
                    DataTable corrData = DataHandler.GetCols(data, firstListBox, correctCols);
                    CorrForm corr = new CorrForm(corrData, filterNames);
                    corr.Show();
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Вызов окна с параметрами фильтрации
        /// </summary>
        private void filtersMenuItem_Click(object sender, EventArgs e)
        {
            // The filter dialog reads the grid's table directly, without filtering, so conditions
            // are set up on all columns of the loaded data.
            DataTable data = (DataTable)MainDataGrid.DataSource;
            if (data != null)
            {
                FiltersForm options = new FiltersForm();
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    // All columns are offered, not only the ones GetCorrectCols accepts, so the
                    // saved SelectedIndex is also an index into data.Columns.
                    options.firstProp.Items.Add(data.Columns[i].ToString());
                    options.secondProp.Items.Add(data.Columns[i].ToString());
                    options.thirdProp.Items.Add(data.Columns[i].ToString());
                }
                // newData is true after construction and after every successful load, and becomes
                // false only when this dialog is confirmed with OK.
                if (newData)
                {
                    // устанавливаем значения по умолчанию
                    options.firstProp.SelectedIndex = 0;
                    options.secondProp.SelectedIndex = 0;
                    options.thirdProp.SelectedIndex = 0;
                    options.firstOp.SelectedIndex = 0;
                    options.secondOp.SelectedIndex = 0;
                    options.thirdOp.SelectedIndex = 0;
                    options.firstCheck.Checked = true;
                    options.secondCheck.Checked = false;
                    options.thirdCheck.Checked = false;
                    options.firstOp.Enabled = true;
                    options.firstProp.Enabled = true;
                    options.firstValue.Enabled = true;
                    options.secondOp.Enabled = false;
                    options.secondProp.Enabled = false;
                    options.secondValue.Enabled = false;
                    options.thirdOp.Enabled = false;
                    options.thirdProp.Enabled = false;
                    options.thirdValue.Enabled = false;
                }
                else
                {
                    // берем состояние предыдущего раза
                    ArrayList first = (ArrayList)filters[0];
                    ArrayList second = (ArrayList)filters[1];
                    ArrayList third = (ArrayList)filters[2];
                    // The restore path reads slots 2, 4 and 5, which exist only after a dialog has
                    // been confirmed with OK. newData starts true for every load and is cleared
                    // only on that OK.
                    options.firstProp.SelectedIndex = (int)first[2];
                    options.secondProp.SelectedIndex = (int)second[2];
                    options.thirdProp.SelectedIndex = (int)third[2];
                    options.firstOp.SelectedIndex = (int)first[4];
                    options.secondOp.SelectedIndex = (int)second[4];
                    options.thirdOp.SelectedIndex = (int)third[4];
                    options.firstCheck.Checked = (bool)first[0];
                    options.secondCheck.Checked = (bool)second[0];
                    options.thirdCheck.Checked = (bool)third[0];
                    options.firstOp.Enabled = (bool)first[0];
                    options.firstProp.Enabled = (bool)first[0];
                    options.firstValue.Enabled = (bool)first[0];
                    options.secondOp.Enabled = (bool)second[0];
                    options.secondProp.Enabled = (bool)second[0];
                    options.secondValue.Enabled = (bool)second[0];
                    options.thirdOp.Enabled = (bool)third[0];
                    options.thirdProp.Enabled = (bool)third[0];
                    options.thirdValue.Enabled = (bool)third[0];
                    // The value is restored as the stored text; it is converted to a number only
                    // when filtering runs.
                    options.firstValue.Text = first[5].ToString();
                    options.secondValue.Text = second[5].ToString();
                    options.thirdValue.Text = third[5].ToString();
                }
                // The dialog is modal, so its controls are read only after the user closes it.
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // Only a confirmed dialog switches the next opening to restoring its state.
                    newData = false;
                    // плучение параметров
                    ArrayList first = new ArrayList();
                    // Slot layout, used by filtering and by the restore branch: 0 enabled flag, 1
                    // column name, 2 column index, 3 operator text, 4 operator index, 5 value
                    // text.
                    first.Add(options.firstCheck.Checked);
                    first.Add(options.firstProp.SelectedItem.ToString());
                    // The combo boxes list every column in order, so this index is also a column
                    // index in the grid's table and in any filtered copy of it.
                    first.Add(options.firstProp.SelectedIndex);
                    first.Add(options.firstOp.SelectedItem.ToString());
                    first.Add(options.firstOp.SelectedIndex);
                    first.Add(options.firstValue.Text);
                    ArrayList second = new ArrayList();
                    second.Add(options.secondCheck.Checked);
                    second.Add(options.secondProp.SelectedItem.ToString());
                    second.Add(options.secondProp.SelectedIndex);
                    second.Add(options.secondOp.SelectedItem.ToString());
                    second.Add(options.secondOp.SelectedIndex);
                    second.Add(options.secondValue.Text);
                    ArrayList third = new ArrayList();
                    third.Add(options.thirdCheck.Checked);
                    third.Add(options.thirdProp.SelectedItem.ToString());
                    third.Add(options.thirdProp.SelectedIndex);
                    third.Add(options.thirdOp.SelectedItem.ToString());
                    third.Add(options.thirdOp.SelectedIndex);
                    third.Add(options.thirdValue.Text);
                    // заполнение
                    filters = new ArrayList();
                    filters.Add(first);
                    filters.Add(second);
                    filters.Add(third);
                    // One "name op value" string is added for each checked row, in the order
                    // first, second, third; for example, column "Age" with ">=" and "18" gives
                    // "Age >= 18".
                    filterNames = new ArrayList();
                    if (options.firstCheck.Checked)
                        filterNames.Add(first[1].ToString() + " "
                            + first[3].ToString() + " "
                            + first[5].ToString());
                    if (options.secondCheck.Checked)
                        filterNames.Add(second[1].ToString() + " "
                            + second[3].ToString() + " "
                            + second[5].ToString());
                    if (options.thirdCheck.Checked)
                        filterNames.Add(third[1].ToString() + " "
                            + third[3].ToString() + " "
                            + third[5].ToString());
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Фильтрация данных
        /// </summary>
        /// <param name="data">исходная таблица</param>
        /// <returns>отфильтрованная таблица</returns>
        private DataTable filtering(DataTable data)
        {
            // Columns are added by name only, which makes every column of the copy a string
            // column, so copied cells are kept as text.
            DataTable filteredData = new DataTable();
            for (int i = 0; i < data.Columns.Count; i++)
            {
                filteredData.Columns.Add(data.Columns[i].ToString());
            }
            double cellValue;
            double filterValue;
            string filterOp;
            // Rebuilt on every call: the k-th row of the result came from source row
            // filteredRows[k], and clustering uses this to write labels back.
            filteredRows = new ArrayList();
            // The enabled flags are read once, before the row loop.
            bool[] states = new bool[filters.Count];
            for (int i = 0; i < filters.Count; i++)
                states[i] = (bool)((ArrayList)filters[i])[0];
            // A row is kept only when every enabled condition holds, so the conditions are
            // combined with AND.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                bool lineByFilter = true;
                for (int j = 0; j < filters.Count; j++)
                {
                    if (states[j])
                    {
                        // Slot 2 is an index into data.Columns, taken from the filter dialog that
                        // lists all columns.
                        string stringData = data.Rows[i].ItemArray[(int)((ArrayList)filters[j])[2]].ToString();
                        // An empty cell skips the condition, so a row with a missing value passes
                        // that filter instead of being dropped.
                        if (stringData != "")
                        {
                            cellValue = Convert.ToDouble(stringData);
                            filterOp = ((ArrayList)filters[j])[3].ToString();
                            filterValue = Convert.ToDouble(((ArrayList)filters[j])[5]);
                            // Operator text other than the five compared here rejects no rows. For
                            // "<" with value 5, a cell of 5 fails because 5 >= 5, and a cell of
                            // 4.9 passes.
                            if (filterOp == "=" && cellValue != filterValue)
                                lineByFilter = false;
                            if (filterOp == "<" && cellValue >= filterValue)
                                lineByFilter = false;
                            if (filterOp == ">" && cellValue <= filterValue)
                                lineByFilter = false;
                            if (filterOp == "<=" && cellValue > filterValue)
                                lineByFilter = false;
                            if (filterOp == ">=" && cellValue < filterValue)
                                lineByFilter = false;
                        }
                    }
                }
                if (lineByFilter)
                {
                    DataRow newRow = filteredData.NewRow();
                    // The whole source row is copied, and each value is turned into text by the
                    // string columns of the copy.
                    newRow.ItemArray = data.Rows[i].ItemArray;
                    filteredData.Rows.Add(newRow);
                    filteredRows.Add(i);
                }
            }
            // A new table is returned even when no row passes; it then has the source columns and
            // zero rows.
            return filteredData;
        }

        /// <summary>
        /// Вызов окна с описательными статистиками
        /// </summary>
        private void descriptiveMenuItem_Click(object sender, EventArgs e)
        {
            // Descriptive statistics use the filtered copy and the "all" column set.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                ChooseManyForm options = new ChooseManyForm();
                CheckedListBox firstListBox = options.firstListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "all");
                // Only columns accepted in mode "all" are listed, and several can be ticked at
                // once.
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if ((bool)correctCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // The ticked columns are cut from the filtered copy, so the statistics see
                    // only rows that pass the filters.
                    DataTable desData = DataHandler.GetCols(data, firstListBox, correctCols);
                    DescriptiveForm des = new DescriptiveForm(desData, filterNames);
                    des.Show();
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Вызов окна с параметрами Столбиковой диаграммы
        /// </summary>
        private void diagramMenuItem_Click(object sender, EventArgs e)
        {
            // The bar chart takes one column from the "smallN" set of the filtered copy.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                ChooseOneFrom options = new ChooseOneFrom();
                ListBox firstListBox = options.firstListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "smallN");
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if ((bool)correctCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                if (firstListBox.Items.Count == 0)
                {
                    MessageBox.Show("Нет признаков с кодами от 0 до 16");
                    return;
                }
                // The first accepted column is preselected, so the dialog opens with a valid
                // choice.
                firstListBox.SelectedIndex = 0;
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // The list position is mapped back to a column of data through correctCols.
                    ArrayList firstCol = DataHandler.GetCol(data, firstListBox.SelectedIndex, correctCols);
                    DiagramForm diagram = new DiagramForm(firstCol, filterNames);
                    string firstName = DataHandler.GetNameCol(data, firstListBox.SelectedIndex, correctCols);
                    diagram.Text = "Столбиковая диаграмма для признака " + firstName;
                    diagram.Show();
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Вызов окна с параметрами Гистограммв
        /// </summary>
        private void gistogramMenuItem_Click(object sender, EventArgs e)
        {
            // The histogram takes one column from the "all" set of the filtered copy.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                ChooseGistoForm options = new ChooseGistoForm();
                ListBox firstListBox = options.firstListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "all");
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if ((bool)correctCols[i])
                    {
                        firstListBox.Items.Add(data.Columns[i].ToString());
                    }
                }
                firstListBox.SelectedIndex = 0;
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    ArrayList firstCol = DataHandler.GetCol(data, firstListBox.SelectedIndex, correctCols);
                    // options.numOfInt, read from the options form after OK, is passed to the
                    // histogram together with the column.
                    GistogramForm gistogram = new GistogramForm(firstCol, options.numOfInt, filterNames);
                    string firstName = DataHandler.GetNameCol(data, firstListBox.SelectedIndex, correctCols);
                    gistogram.Text = "Гистограмма для признака " + firstName;
                    gistogram.Show();
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }

        /// <summary>
        /// Действие дял контрола кластеров
        /// </summary>
        private void clusterMenuItem_Click(object sender, EventArgs e)
        {
            // Clustering runs on the filtered copy, and filtering has just refilled filteredRows
            // for the label write-back below.
            DataTable data = filtering((DataTable)MainDataGrid.DataSource);
            if (data != null)
            {
                ChooseManyForm options = new ChooseManyForm();
                CheckedListBox firstListBox = options.firstListBox;
                // выбираем не-Naim столбцы
                ArrayList correctCols = DataHandler.GetCorrectCols(data, "smallN");
                // The "smallN" flags decide which columns are offered for clustering.
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    // The Cluster column written by a previous run is left out of the choices, so
                    // old labels never feed the next clustering; its flag is cleared so that
                    // GetCols pairs the ticked boxes with the right columns.
                    if (data.Columns[i].ToString() == "Cluster")
                        correctCols[i] = false;
                    // The flag is read after the Cluster check above, so that column never gets a
                    // list item.
                    if ((bool)correctCols[i])
                        firstListBox.Items.Add(data.Columns[i].ToString());
                }
                options.ShowDialog();
                if (options.DialogResult == DialogResult.OK)
                {
                    // The ticked columns of the filtered copy form the table that the tree is
                    // built from.
                    DataTable desData = DataHandler.GetCols(data, firstListBox, correctCols);
                    // Создаем дендрограмму
                    Tree tree = ClusterAnalysis.GetTreeFromData(desData);
                    // ClusterForm is modal; after OK the labels are taken from clusterForm.tree,
                    // not from the local tree variable.
                    ClusterForm clusterForm = new ClusterForm(tree);
                    clusterForm.ShowDialog();
                    if (clusterForm.DialogResult == DialogResult.OK)
                    {
                        // The grid's own table is used here, not the filtered copy, so the labels
                        // go into the source rows listed in filteredRows.
                        DataTable table = (DataTable)MainDataGrid.DataSource;
                        // добавляем столбец кластеров, если не было
                        if (!isCluster)
                        {
                            // The column goes to the grid's table that FillCluster fills; any
                            // error, such as an existing Cluster column, is swallowed so that
                            // isCluster is still set.
                            try
                            {
                                // The new column is a string column, and rows left out by the
                                // filters get no value from this step.
                                table.Columns.Add(new DataColumn("Cluster"));
                            }
                            catch { }
                            // Set even when Add failed, so later runs reuse the existing column
                            // instead of adding another.
                            isCluster = true;
                        }
                        // заполняем
                        Program.FillCluster(table, filteredRows, clusterForm.tree);
                        // Bound again so that the grid shows the added column under Mono too.
                        MainDataGrid.DataSource = null;
                        MainDataGrid.DataSource = table;
                    }
                }
            }
            else
                MessageBox.Show("Нет данных!");
        }
        #endregion
    }
}
