namespace DalsaTec
{
    partial class CorrForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label captionLabel;

        private System.Windows.Forms.RadioButton pearsonButton;

        private System.Windows.Forms.RadioButton spearButton;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorrForm));
            this.captionLabel = new System.Windows.Forms.Label();
            this.pearsonButton = new System.Windows.Forms.RadioButton();
            this.spearButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.captionLabel.Location = new System.Drawing.Point(13, 15);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(0, 18);
            this.captionLabel.TabIndex = 0;
            // 
            // pearsonButton
            // 
            this.pearsonButton.AutoSize = true;
            this.pearsonButton.Checked = true;
            this.pearsonButton.Location = new System.Drawing.Point(16, 47);
            this.pearsonButton.Name = "pearsonButton";
            this.pearsonButton.Size = new System.Drawing.Size(146, 22);
            this.pearsonButton.TabIndex = 1;
            this.pearsonButton.TabStop = true;
            this.pearsonButton.Text = "Корреляция Пирсона";
            this.pearsonButton.UseVisualStyleBackColor = true;
            this.pearsonButton.CheckedChanged += new System.EventHandler(this.pearsonButton_CheckedChanged);
            // 
            // spearButton
            // 
            this.spearButton.AutoSize = true;
            this.spearButton.Location = new System.Drawing.Point(16, 76);
            this.spearButton.Name = "spearButton";
            this.spearButton.Size = new System.Drawing.Size(154, 22);
            this.spearButton.TabIndex = 2;
            this.spearButton.Text = "Корреляция Спирмена";
            this.spearButton.UseVisualStyleBackColor = true;
            this.spearButton.CheckedChanged += new System.EventHandler(this.spearButton_CheckedChanged);
            // 
            // CorrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 666);
            this.Controls.Add(this.spearButton);
            this.Controls.Add(this.pearsonButton);
            this.Controls.Add(this.captionLabel);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CorrForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Коэффициенты корреляции";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TableLayoutPanel tablePearson;
        private System.Windows.Forms.TableLayoutPanel tableSpear;


    }
}
