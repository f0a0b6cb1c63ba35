using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DalsaTec
{
	public class GistogramForm : Form
	{
		private Graphics g;
		private double[] bounds;
		private int[] num;
		private int max;
		private bool notReady = true;

		/// <summary>
		/// Splits [min, max] of the filled cells into numOfInt equal intervals: bounds[i] is the
		/// lower bound of interval i and num[i] counts its values. The maximum falls into the
		/// last interval.
		/// </summary>
		public GistogramForm(ArrayList data, int numOfInt, ArrayList filters)
		{
			this.ClientSize = new Size(492, 466);
			this.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "GistogramForm";

			DataHandler.ClearMiss(data);
			double[] values = DataHandler.ConvertToDouble(data);
			// With no filled cell there is no interval, and nothing is drawn.
			if (values.Length == 0)
				return;
			Array.Sort(values);
			double min = values[0];
			double step = (values[values.Length - 1] - min) / numOfInt;

			this.bounds = new double[numOfInt];
			for (int i = 0; i < numOfInt; i++)
				this.bounds[i] = min + i * step;

			this.num = new int[numOfInt];
			for (int i = 0; i < values.Length; i++)
			{
				int k = step > 0 ? (int)((values[i] - min) / step) : 0;
				++this.num[Math.Min(k, numOfInt - 1)];
			}

			this.max = this.num.Max();
			this.notReady = false;
		}

		public void DrawCanvas()
		{
			if (this.notReady)
				return;

			int width = 300;
			int height = 300;
			int x0 = 100;
			int y0 = 100;

			this.g.FillRectangle(Brushes.White, new Rectangle(x0, y0, width, height));

			// Bars touch, as the intervals do; each takes an equal share of the width.
			int distance = width / this.num.Length;
			double coef = (double)height / this.max;

			Pen dash = new Pen(Color.Gray, 1f);
			dash.DashStyle = DashStyle.Dot;
			for (int i = 0; i < 11; i++)
			{
				this.g.DrawString(String.Format("{0:F0}", this.max - i * 1.0 * this.max / 10),
					new Font("Courier", 10),
					new SolidBrush(Color.Black),
					new PointF(x0 - 25, y0 + height / 10 * i - 8));

				this.g.DrawLine(dash, x0, y0 + height / 10 * i, x0 + width, y0 + height / 10 * i);
			}

			for (int i = 0; i < this.num.Length; i++)
			{
				int h = (int)(coef * this.num[i]);
				Rectangle column = new Rectangle(x0 + i * distance, y0 + height - h, distance, h);

				this.g.FillRectangle(Brushes.Blue, column);
				this.g.DrawRectangle(Pens.Black, column);

				this.g.DrawString(String.Format("{0:G4}", this.bounds[i]),
					new Font("Courier", 8),
					new SolidBrush(Color.Black),
					new PointF(x0 + i * distance, y0 + height + 10 + 12 * (i % 2)));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.g = e.Graphics;
			this.DrawCanvas();
			base.OnPaint(e);
		}
	}
}
