/*
 * Base form supplying helpers that build TableLayoutPanel grids, create uniformly styled labels
 * and list applied filters. createTab adds its panel to this form's Controls before returning it.
 * The cell-label helpers, newLabel and its formatting wrappers, only return labels for the caller
 * to place. caption and smallCaption both go through createLabel, and showFilters adds their
 * labels directly; CorrForm calls these helpers from its constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace DalsaTec
{
    public class MyForm : Form
    {
        /// <summary>
        /// Container created by InitializeComponent and disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public bool closed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MyForm";
        }

        public MyForm()
        {
            InitializeComponent();
        }

        //вернет tablelayoutpanel с заданными параметрами
        //rows = количество строк без учета подзаголовка
        //cols = количество столбцов
        //x,y - координаты верхнего левого угла
        //weight - вес одного столбца таблицы
        //height - высота строки (кроме подзаголовка - он определяется автоматически)
        public TableLayoutPanel createTab(int rows,int cols,int x,int y,int[] weight,int height)
        {
            TableLayoutPanel res = new TableLayoutPanel();
            res.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            res.BackColor = Color.White;
            res.ColumnCount = cols;
            int w = 0;
            for (int i = 0; i < cols; i++)
            {
                // weight must have at least cols entries, or indexing throws
                // IndexOutOfRangeException; w sums the widths for the panel size.
                res.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, weight[i]));
                w += weight[i];
            }
            res.RowCount = rows + 1;
            for (int i = 0; i < (rows + 1); i++)
            {
                int h;
                // Row 1 is the zero-height subheading row, which is why rows+1 real rows are
                // created.
                if (i == 1)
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
            // Example: rows 3, cols 2, weights 50 and 70 and height 20 give a 124 by 65 panel
            // (120+4, 3*21+2).
            res.Size = new System.Drawing.Size(w + 2 * cols, rows * (height + 1) + 2);
            this.Controls.Add(res);
            return res;
        }

        //подзаголовок
        //text = текст, bold = жирный ли текст, align = выравнивать ли по центру
        public Label newLabel(String text,Boolean bold,Boolean align)
        {
            if (align)
            {
                // With align set, a one-character text gets a leading space; longer texts stay
                // unchanged.
                if (text.Length == 1)
                {
                    text = " " + text;
                }
            }
            Label res = new Label();
            res.Text = text;
            // Fills its table cell with no margin, and with AutoSize off the text is centered in
            // the cell.
            res.Dock = DockStyle.Fill;
            res.Margin = new Padding(0);
            if (bold)
            {
                res.Font = new System.Drawing.Font("Trebuchet MS", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            }
            else
            {
                res.Font = new System.Drawing.Font("Trebuchet MS", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            }
            
            res.AutoSize = false;
            res.TextAlign = ContentAlignment.MiddleCenter;
            return res;
        }

        //p-value label
        //если pValue <= 0.05 - шрифт синий
        public Label newPLabel(double pValue)
        {
            // F4 keeps four decimals in the current culture; a pValue of exactly 0.05 still turns
            // blue, because the test is inclusive.
            Label res=newLabel(String.Format("{0:F4}",pValue), false, false);
            if (pValue <= 0.05)
            {
                res.ForeColor = System.Drawing.Color.Blue;
            }
            return res;
        }

        //Label с двумя знаками после запятой 
        public Label newNum2Label(double value)
        {
            return newLabel(String.Format("{0:F2}", value), false, false);
        }

        //Label с четырьмя знаками после запятой
        public Label newNum4Label(double value)
        {
            return newLabel(String.Format("{0:F4}", value), false, false);
        }

        //Label с нулём знаков после запятой
        public Label newNum0Label(double value)
        {
            return newLabel(String.Format("{0:F0}", value), false, false);
        }

        public Label newNum0Label(int value)
        {
            // For an int, F0 prints the whole number with no decimals.
            return newLabel(String.Format("{0:F0}", value), false, false);
        }

        //помещает в форму список применённых фильтров
        //xx,yy - координаты в которые помещаем список = левый верхний угол получившегося списка
        public void showFilters(ArrayList filterNames,int xx,int yy)
        {
            // An empty list adds nothing, not even the heading.
            if (filterNames.Count > 0)
            {
                Label caption = this.caption("Фильтры", xx, yy);
                this.Controls.Add(caption);
                for (int i = 0; i < filterNames.Count; i++)
                {
                    // Each filter sits 5 pixels right of the heading and 20 pixels below the
                    // previous line; e.g. yy=300 puts two filters at 320 and 340.
                    Label lb = this.smallCaption(filterNames[i].ToString(), xx+5, yy + 20 * (i + 1));
                    this.Controls.Add(lb);
                }
            }
        }

        //заголовок
        //text - текст, x,y - координаты
        public Label caption(String text, int x, int y)
        {
            return this.createLabel(text, x, y, true);
        }

        //маленький заголовок, x,y - координаты
        public Label smallCaption(String text, int x, int y)
        {
            return this.createLabel(text, x, y,false);
        }

        //общая функция создания Label - не вызывается нигде кроме caption и smallCaption
        public Label createLabel(String text, int x, int y,bool isBig)
        {
            Label res = new Label();
            res.Text = text;
            res.Margin = new Padding(0);
            if (!isBig)
            {
                res.Font = new System.Drawing.Font("Trebuchet MS", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            }
            else
            {
                res.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            }
            res.Location = new System.Drawing.Point(x, y);
            // AutoSize sizes the label to its text, unlike the fixed-size cell labels from
            // newLabel.
            res.AutoSize = true;
            return res;
        }

    }
}
