/*
 * Dialog for choosing two fields and statistics; the calculate button sets DialogResult.OK, which
 * closes a modal dialog.
 */
using System;
using System.Windows.Forms;

namespace DalsaTec
{
    public partial class CrossTabsOptionsForm : Form
    {
        public CrossTabsOptionsForm()
        {
            InitializeComponent();
        }

        private void calculateButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
