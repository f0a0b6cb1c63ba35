namespace DalsaTec
{
    partial class CrossTabsOptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox firstListBox;
        public System.Windows.Forms.ListBox secondListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chiSquareCheckBox;
        public System.Windows.Forms.CheckBox uncertaintyCheckBox;
        private System.Windows.Forms.Button calculateButton;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossTabsOptionsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.firstListBox = new System.Windows.Forms.ListBox();
            this.secondListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chiSquareCheckBox = new System.Windows.Forms.CheckBox();
            this.uncertaintyCheckBox = new System.Windows.Forms.CheckBox();
            this.calculateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Первый признак";
            // 
            // firstListBox
            // 
            this.firstListBox.FormattingEnabled = true;
            this.firstListBox.ItemHeight = 18;
            this.firstListBox.Location = new System.Drawing.Point(18, 55);
            this.firstListBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.firstListBox.Name = "firstListBox";
            this.firstListBox.Size = new System.Drawing.Size(140, 598);
            this.firstListBox.TabIndex = 1;
            // 
            // secondListBox
            // 
            this.secondListBox.FormattingEnabled = true;
            this.secondListBox.ItemHeight = 18;
            this.secondListBox.Location = new System.Drawing.Point(203, 55);
            this.secondListBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.secondListBox.Name = "secondListBox";
            this.secondListBox.Size = new System.Drawing.Size(140, 598);
            this.secondListBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(200, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Второй признак";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(405, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Статистики";
            // 
            // chiSquareCheckBox
            // 
            this.chiSquareCheckBox.AutoSize = true;
            this.chiSquareCheckBox.Checked = true;
            this.chiSquareCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chiSquareCheckBox.Location = new System.Drawing.Point(408, 54);
            this.chiSquareCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chiSquareCheckBox.Name = "chiSquareCheckBox";
            this.chiSquareCheckBox.Size = new System.Drawing.Size(88, 22);
            this.chiSquareCheckBox.TabIndex = 5;
            this.chiSquareCheckBox.Text = "Хи-квадрат";
            this.chiSquareCheckBox.UseVisualStyleBackColor = true;
            // 
            // uncertaintyCheckBox
            // 
            this.uncertaintyCheckBox.AutoSize = true;
            this.uncertaintyCheckBox.Checked = true;
            this.uncertaintyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uncertaintyCheckBox.Location = new System.Drawing.Point(408, 88);
            this.uncertaintyCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uncertaintyCheckBox.Name = "uncertaintyCheckBox";
            this.uncertaintyCheckBox.Size = new System.Drawing.Size(218, 22);
            this.uncertaintyCheckBox.TabIndex = 6;
            this.uncertaintyCheckBox.Text = "Коэффициент неопределенности";
            this.uncertaintyCheckBox.UseVisualStyleBackColor = true;
            // 
            // calculateButton
            // 
            this.calculateButton.Location = new System.Drawing.Point(408, 136);
            this.calculateButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(115, 32);
            this.calculateButton.TabIndex = 7;
            this.calculateButton.Text = "Вычислить";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new System.EventHandler(this.calculateButton_Click);
            // 
            // CrossTabsOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 671);
            this.Controls.Add(this.calculateButton);
            this.Controls.Add(this.uncertaintyCheckBox);
            this.Controls.Add(this.chiSquareCheckBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.secondListBox);
            this.Controls.Add(this.firstListBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CrossTabsOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Таблицы сопряженности | Параметры";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
