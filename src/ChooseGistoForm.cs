/*
 * Adds a spin box for the histogram's interval count below the controls of the single-column
 * dialog it extends, after the base constructor has built them; the caller reads numOfInt once the
 * dialog has closed.
 */
namespace DalsaTec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The column choice of ChooseOneFrom with the number of histogram intervals.
    /// </summary>
    public class ChooseGistoForm : ChooseOneFrom
    {
        private Label intervalsLabel;
        private NumericUpDown intervalsUpDown;

        public ChooseGistoForm()
        {
            this.intervalsLabel = new Label();
            this.intervalsUpDown = new NumericUpDown();
            this.intervalsLabel.AutoSize = true;
            this.intervalsLabel.Location = new Point(222, 110);
            this.intervalsLabel.Text = "Количество интервалов";
            this.intervalsUpDown.Location = new Point(225, 140);
            this.intervalsUpDown.Size = new Size(115, 25);
            // A minimum of 1 keeps the interval count positive, so GistogramForm never divides its
            // range by zero; the maximum is 100 and the count starts at 10.
            this.intervalsUpDown.Minimum = 1;
            this.intervalsUpDown.Maximum = 100;
            this.intervalsUpDown.Value = 10;
            this.Controls.Add(this.intervalsLabel);
            this.Controls.Add(this.intervalsUpDown);
            this.Text = "Гистограмма | Параметры";
        }

        /// <summary>
        /// The number of intervals chosen, at least 1.
        /// </summary>
        public int numOfInt
        {
            get { return (int)this.intervalsUpDown.Value; }
        }
    }
}
