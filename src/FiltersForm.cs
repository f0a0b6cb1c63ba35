/*
 * Dialog for up to three filter conditions. Each row pairs a property list, a comparison operator
 * and a numeric value, with a check box that switches the row on. The check box handlers keep a
 * row's controls enabled only while its box is ticked. The button sets the dialog result to OK
 * only when every ticked row's value parses as a double. The choices stay readable through the
 * public control fields after the dialog closes.
 */
namespace DalsaTec
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FiltersForm : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Public so the caller can read which rows are on and what was chosen; all three boxes
        /// start ticked, so every row starts enabled.
        /// </summary>
        public CheckBox firstCheck;
        public TextBox firstValue;
        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox secondValue;
        public TextBox thirdValue;
        private Button button1;
        /// <summary>
        /// Each operator list holds =, &gt;=, &lt;=, &gt; and &lt; in that order and is a drop-down
        /// list, so nothing else can be typed.
        /// </summary>
        public ComboBox firstOp;
        public ComboBox secondOp;
        public ComboBox thirdOp;
        /// <summary>
        /// No items are added to the property lists in this class; as drop-down lists they accept
        /// only entries placed in them.
        /// </summary>
        public ComboBox firstProp;
        public ComboBox secondProp;
        public ComboBox thirdProp;
        public CheckBox secondCheck;
        public CheckBox thirdCheck;

        public FiltersForm()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stays true unless one of the parses below throws; the parsed numbers are thrown
            // away, only the check matters.
            bool valid = true;
            try
            {
                // Unticked rows are skipped, so their text may hold anything.
                if (this.firstCheck.Checked)
                {
                    // double.Parse reads the text with the current culture's number format and
                    // throws on empty or non-numeric text, which lands in the catch below.
                    double.Parse(this.firstValue.Text);
                }
                if (this.secondCheck.Checked)
                {
                    double.Parse(this.secondValue.Text);
                }
                if (this.thirdCheck.Checked)
                {
                    double.Parse(this.thirdValue.Text);
                }
            }
            catch
            {
                valid = false;
            }
            if (valid)
            {
                // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
                // caller; on failure the form stays open after the message.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Введите корретные значения, например, 0,5");
            }
        }

        /// <summary>
        /// Ties the enabled state of the row's property, operator and value controls to the box;
        /// the second and third rows have matching handlers.
        /// </summary>
        private void firstCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.firstCheck.Checked)
            {
                this.firstOp.Enabled = true;
                this.firstProp.Enabled = true;
                this.firstValue.Enabled = true;
            }
            else
            {
                this.firstOp.Enabled = false;
                this.firstProp.Enabled = false;
                this.firstValue.Enabled = false;
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FiltersForm));
            this.firstCheck = new CheckBox();
            this.secondCheck = new CheckBox();
            this.thirdCheck = new CheckBox();
            this.firstValue = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.secondValue = new TextBox();
            this.thirdValue = new TextBox();
            this.button1 = new Button();
            this.firstOp = new ComboBox();
            this.secondOp = new ComboBox();
            this.thirdOp = new ComboBox();
            this.firstProp = new ComboBox();
            this.secondProp = new ComboBox();
            this.thirdProp = new ComboBox();
            base.SuspendLayout();
            this.firstCheck.AutoSize = true;
            this.firstCheck.Checked = true;
            this.firstCheck.CheckState = CheckState.Checked;
            this.firstCheck.Location = new Point(15, 70);
            this.firstCheck.Margin = new Padding(3, 4, 3, 4);
            this.firstCheck.Name = "firstCheck";
            this.firstCheck.Size = new Size(15, 14);
            this.firstCheck.TabIndex = 0;
            this.firstCheck.UseVisualStyleBackColor = true;
            this.firstCheck.CheckedChanged += new EventHandler(this.firstCheck_CheckedChanged);
            this.secondCheck.AutoSize = true;
            this.secondCheck.Checked = true;
            this.secondCheck.CheckState = CheckState.Checked;
            this.secondCheck.Location = new Point(15, 110);
            this.secondCheck.Margin = new Padding(3, 4, 3, 4);
            this.secondCheck.Name = "secondCheck";
            this.secondCheck.Size = new Size(15, 14);
            this.secondCheck.TabIndex = 1;
            this.secondCheck.UseVisualStyleBackColor = true;
            this.secondCheck.CheckedChanged += new EventHandler(this.secondCheck_CheckedChanged);
            this.thirdCheck.AutoSize = true;
            this.thirdCheck.Checked = true;
            this.thirdCheck.CheckState = CheckState.Checked;
            this.thirdCheck.Location = new Point(15, 150);
            this.thirdCheck.Margin = new Padding(3, 4, 3, 4);
            this.thirdCheck.Name = "thirdCheck";
            this.thirdCheck.Size = new Size(15, 14);
            this.thirdCheck.TabIndex = 2;
            this.thirdCheck.UseVisualStyleBackColor = true;
            this.thirdCheck.CheckedChanged += new EventHandler(this.thirdCheck_CheckedChanged);
            this.firstValue.Location = new Point(320, 64);
            this.firstValue.Margin = new Padding(3, 4, 3, 4);
            this.firstValue.Name = "firstValue";
            this.firstValue.Size = new Size(116, 21);
            this.firstValue.TabIndex = 7;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label1.Location = new Point(54, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "Признак";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label2.Location = new Point(207, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 18);
            this.label2.TabIndex = 9;
            this.label2.Text = "Операция";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label3.Location = new Point(317, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Значение";
            this.secondValue.Location = new Point(320, 104);
            this.secondValue.Name = "secondValue";
            this.secondValue.Size = new Size(116, 21);
            this.secondValue.TabIndex = 13;
            this.thirdValue.Location = new Point(320, 144);
            this.thirdValue.Name = "thirdValue";
            this.thirdValue.Size = new Size(116, 21);
            this.thirdValue.TabIndex = 16;
            this.button1.Location = new Point(475, 60);
            this.button1.Name = "button1";
            this.button1.Size = new Size(115, 33);
            this.button1.TabIndex = 17;
            this.button1.Text = "Применить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.firstOp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstOp.FormattingEnabled = true;
            this.firstOp.Items.AddRange(new object[] { "=", ">=", "<=", ">", "<" });
            this.firstOp.Location = new Point(210, 64);
            this.firstOp.Name = "firstOp";
            this.firstOp.Size = new Size(71, 26);
            this.firstOp.TabIndex = 18;
            this.secondOp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondOp.FormattingEnabled = true;
            this.secondOp.Items.AddRange(new object[] { "=", ">=", "<=", ">", "<" });
            this.secondOp.Location = new Point(210, 104);
            this.secondOp.Name = "secondOp";
            this.secondOp.Size = new Size(71, 26);
            this.secondOp.TabIndex = 19;
            this.thirdOp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.thirdOp.FormattingEnabled = true;
            this.thirdOp.Items.AddRange(new object[] { "=", ">=", "<=", ">", "<" });
            this.thirdOp.Location = new Point(210, 144);
            this.thirdOp.Name = "thirdOp";
            this.thirdOp.Size = new Size(71, 26);
            this.thirdOp.TabIndex = 20;
            this.firstProp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstProp.FormattingEnabled = true;
            this.firstProp.Location = new Point(57, 64);
            this.firstProp.Name = "firstProp";
            this.firstProp.Size = new Size(121, 26);
            this.firstProp.TabIndex = 21;
            this.secondProp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondProp.FormattingEnabled = true;
            this.secondProp.Location = new Point(57, 104);
            this.secondProp.Name = "secondProp";
            this.secondProp.Size = new Size(121, 26);
            this.secondProp.TabIndex = 22;
            this.thirdProp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.thirdProp.FormattingEnabled = true;
            this.thirdProp.Location = new Point(57, 144);
            this.thirdProp.Name = "thirdProp";
            this.thirdProp.Size = new Size(121, 26);
            this.thirdProp.TabIndex = 23;
            this.AutoScaleDimensions = new SizeF(7f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(622, 295);
            base.Controls.Add(this.thirdProp);
            base.Controls.Add(this.secondProp);
            base.Controls.Add(this.firstProp);
            base.Controls.Add(this.thirdOp);
            base.Controls.Add(this.secondOp);
            base.Controls.Add(this.firstOp);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.thirdValue);
            base.Controls.Add(this.secondValue);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.firstValue);
            base.Controls.Add(this.thirdCheck);
            base.Controls.Add(this.secondCheck);
            base.Controls.Add(this.firstCheck);
            this.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "FiltersForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Фильтры";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void secondCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.secondCheck.Checked)
            {
                this.secondOp.Enabled = true;
                this.secondProp.Enabled = true;
                this.secondValue.Enabled = true;
            }
            else
            {
                this.secondOp.Enabled = false;
                this.secondProp.Enabled = false;
                this.secondValue.Enabled = false;
            }
        }

        private void thirdCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.thirdCheck.Checked)
            {
                this.thirdOp.Enabled = true;
                this.thirdProp.Enabled = true;
                this.thirdValue.Enabled = true;
            }
            else
            {
                this.thirdOp.Enabled = false;
                this.thirdProp.Enabled = false;
                this.thirdValue.Enabled = false;
            }
        }
    }
}
