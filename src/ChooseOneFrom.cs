/*
 * A dialog with one list box and a button; the button sets DialogResult to OK, which closes a form
 * shown with ShowDialog, and the caller then reads the selection from firstListBox.
 */
namespace DalsaTec
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using System.Drawing;

    public class ChooseOneFrom : Form
    {
        private IContainer components;

        private Button calculateButton;
        private Label label1;
        /// <summary>
        /// Public, and filled with no items here, so the caller must fill it before showing the
        /// form.
        /// </summary>
        public ListBox firstListBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseOneFrom));

            this.calculateButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.firstListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // calculateButton
            // 
            this.calculateButton.Location = new System.Drawing.Point(225, 55);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(115, 32);
            this.calculateButton.TabIndex = 5;
            this.calculateButton.Text = "Вычислить";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new System.EventHandler(this.calculateButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "Исследуемый признак";
            // 
            // firstListBox
            // 
            this.firstListBox.FormattingEnabled = true;
            this.firstListBox.ItemHeight = 18;
            this.firstListBox.Location = new System.Drawing.Point(18, 55);
            this.firstListBox.Name = "firstListBox";
            this.firstListBox.Size = new System.Drawing.Size(140, 580);
            this.firstListBox.TabIndex = 7;
            // 
            // ChooseOneFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 666);
            this.Controls.Add(this.firstListBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.calculateButton);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ChooseOneFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Столбиковая диаграмма | Параметры";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public ChooseOneFrom()
        {
            this.InitializeComponent();
        }

        private void calculateButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
