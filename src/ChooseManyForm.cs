/*
 * Shows a checkable column list and a button whose DialogResult.OK closes the dialog; CheckOnClick
 * lets one click tick an item.
 */
namespace DalsaTec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The caller fills firstListBox before showing the dialog and reads the ticked columns after
    /// OK.
    /// </summary>
    public class ChooseManyForm : Form
    {
        private Button calculateButton;
        private Label label1;
        public CheckedListBox firstListBox;

        public ChooseManyForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.calculateButton = new Button();
            this.label1 = new Label();
            this.firstListBox = new CheckedListBox();
            this.SuspendLayout();
            this.calculateButton.Location = new Point(225, 55);
            this.calculateButton.Size = new Size(115, 32);
            this.calculateButton.TabIndex = 5;
            this.calculateButton.Text = "Вычислить";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.DialogResult = DialogResult.OK;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(15, 15);
            this.label1.Text = "Исследуемые признаки";
            this.firstListBox.CheckOnClick = true;
            this.firstListBox.FormattingEnabled = true;
            this.firstListBox.Location = new Point(18, 55);
            this.firstListBox.Size = new Size(180, 580);
            this.firstListBox.TabIndex = 7;
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 666);
            this.Controls.Add(this.firstListBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.calculateButton);
            this.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ChooseManyForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Выбор признаков";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
