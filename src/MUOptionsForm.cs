/*
 * Lays out two single-choice lists for the tested and grouping columns and two text boxes for the
 * group values. The controls are public so the caller fills and reads them directly, and the
 * button's DialogResult.OK closes the dialog.
 */
namespace DalsaTec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Options of the two-sample tests. The caller sets the title, fills both lists and after OK
    /// reads the tested column, the grouping column and the two group values.
    /// </summary>
    public class MUOptionsForm : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button calculateButton;
        public ListBox firstListBox;
        public ListBox secondListBox;
        public TextBox firstGroup;
        public TextBox secondGroup;

        public MUOptionsForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.firstListBox = new ListBox();
            this.secondListBox = new ListBox();
            this.firstGroup = new TextBox();
            this.secondGroup = new TextBox();
            this.calculateButton = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(15, 15);
            this.label1.Text = "Исследуемый признак";
            this.firstListBox.FormattingEnabled = true;
            this.firstListBox.ItemHeight = 18;
            this.firstListBox.Location = new Point(18, 55);
            this.firstListBox.Size = new Size(140, 598);
            this.firstListBox.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new Point(200, 15);
            this.label2.Text = "Группирующий признак";
            this.secondListBox.FormattingEnabled = true;
            this.secondListBox.ItemHeight = 18;
            this.secondListBox.Location = new Point(203, 55);
            this.secondListBox.Size = new Size(140, 598);
            this.secondListBox.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new Point(405, 15);
            this.label3.Text = "Первая группа";
            this.firstGroup.Location = new Point(408, 55);
            this.firstGroup.Size = new Size(115, 25);
            this.firstGroup.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new Point(405, 95);
            this.label4.Text = "Вторая группа";
            this.secondGroup.Location = new Point(408, 135);
            this.secondGroup.Size = new Size(115, 25);
            this.secondGroup.TabIndex = 4;
            this.calculateButton.Location = new Point(408, 180);
            this.calculateButton.Size = new Size(115, 32);
            this.calculateButton.TabIndex = 5;
            this.calculateButton.Text = "Вычислить";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.DialogResult = DialogResult.OK;
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 671);
            this.Controls.Add(this.calculateButton);
            this.Controls.Add(this.secondGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.firstGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.secondListBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.firstListBox);
            this.Controls.Add(this.label1);
            this.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "MUOptionsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
