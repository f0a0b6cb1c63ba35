/*
 * Draws a bar chart of how often each integer code occurs in one column. The constructor drops
 * empty cells, counts each distinct code and finds the highest count; OnPaint hands its Graphics
 * to DrawCanvas, which scales bars and grid to a 300 by 300 area.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalsaTec
{
	public partial class DiagramForm : Form
	{
		/// <summary>
		/// Set only in OnPaint, so drawing is valid only during a paint event.
		/// </summary>
		private Graphics g;
		private int[] keys;
		private int[] num;
		private int max;
		private bool notReady = true;

		public DiagramForm(ArrayList data, ArrayList filters)
		{
            InitializeComponent();

            DataHandler.ClearMiss(data);

            //sample in numeric form
            int[] intvar = DataHandler.ConvertToInt(data);

            //feature space, taken from the parsed numbers so that "1" and "01" are one code
            this.keys = (int[])DataHandler.getKeys(new ArrayList(intvar)).ToArray(typeof(int));

            Array.Sort(this.keys);

            // Maps each sorted code to its bar index so counting takes one pass.
            Hashtable keysWithIndex = new Hashtable();
            for (int i = 0; i < this.keys.Length; i++)
                keysWithIndex.Add(this.keys[i], i);

            this.num = new int[this.keys.Length];
            for (int i = 0; i < data.Count; i++)
            {
                ++this.num[(int)keysWithIndex[intvar[i]]];
            }

            this.max = Int32.MinValue;
			for(int i=0;i<this.num.Length;i++)
			{
				if(this.num[i]>this.max)
				{
					this.max = this.num[i];
				}
			}
			// With no filled cell there is no bar, and nothing is drawn.
			this.notReady = this.num.Length == 0;
		}

		public void Draw()
		{
			this.DrawCanvas();
		}

		public void DrawCanvas()
		{
			if(this.notReady)
				return;

			int width = 300;
			int height = 300;
			int x0 = 100;
			int y0 = 100;
		
			int internalDistance=20;

			Rectangle rect = new Rectangle(x0,y0,width,height);
			this.g.FillRectangle(Brushes.White, rect);


			// Integer slot width per bar; with 4 codes each gets 75 px, and the bar takes 55 px
			// between 10 px gaps.
			int distance = width/this.num.Length;
		
			// Pixels per count: a highest count of 6 gives 50, so a count of 3 draws a 150 px bar
			// from y 250 down to the axis at 400.
			double coef = (double)height/this.max;

			Pen dash = new Pen(Color.Gray, 1f);
			dash.DashStyle = DashStyle.Dot;
			for (int i=0;i<11;i++)
			{
				this.g.DrawString(String.Format("{0:F0}", this.max - i*1.0*this.max/10), 
					new Font("Courier",10),
					new SolidBrush(Color.Black), 
					new PointF(x0-25, y0+height/10*i - 8));

				this.g.DrawLine(dash, 
					x0, 
					y0 + height/10*i,
					x0 + width, 
					y0 + height/10*i);
			}

			for(int i=0;i<this.num.Length;i++)
			{
				int h = (int)(coef * this.num[i]);
				Rectangle column = new Rectangle(x0 + i*distance + internalDistance/2, 
					y0+height-h,
					distance-internalDistance,
					h);
			
				this.g.FillRectangle(Brushes.Blue, column);

				this.g.DrawRectangle(Pens.Black, column);

				this.g.DrawString(this.keys[i].ToString(),
					new Font("Courier",10),
					new SolidBrush(Color.Black), 
					new PointF(x0+ i*distance + distance/2 - 5,
					y0+height + 10));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.g = e.Graphics;
			this.Draw();
			base.OnPaint(e);
		}

	}
}
