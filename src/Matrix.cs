/*
 * Caches the information gain of every pair of current groups, with Rows[i][j] for groups i and j.
 * getMin reads the upper triangle, and change replaces the two merged groups with the merged one
 * at index 0.
 */
using System;
using System.Collections;

namespace DalsaTec
{
	public class Matrix
    {
		private ArrayList Rows;
		private int n;

		public double InformationGain(Group g1, Group g2)
		{
			return (g1 + g2).InformationDivergence() - g1.InformationDivergence() - g2.InformationDivergence();
		}

		public Matrix (ArrayList list)
		{
			this.n = list.Count;
			this.Rows = new ArrayList();
			double x;
			for(int i = 0; i<this.n; i++)
			{
				this.Rows.Add(new ArrayList());
				for(int j = 0; j<this.n; j++)

				{
					x = InformationGain((Group)list[i], (Group)list[j]);
					((ArrayList)(this.Rows[i])).Add(x);
				}
			}
		}

		public void getMin(out int ind1, out int ind2)
		{
			double min = Double.MaxValue;
			ind1 = 0;
			ind2 = 0;

			double x;
			for (int i = 0; i < this.n - 1; i++)
			{
				for (int j = i+1; j<this.n; j++)
				{
					x = (double)((ArrayList)(this.Rows[i]))[j];
					if (x < min)
					{
						ind1 = i;
						ind2 = j;
						min = x;
					}
				}
			}
		}

		public void change(int ind1, int ind2, ArrayList list, Group g)
		{	
			double x;
			ArrayList obj = new ArrayList();
			obj.Add(0);
			for(int j = 0; j<this.n; j++)
			{
				if ((j!=ind1) && (j!=ind2))
					x = InformationGain(g, (Group)list[j]);
				else
					x = 0;
					
				// The entries for ind1 and ind2 are zero placeholders, removed below.
				obj.Add(x);
				((ArrayList)(this.Rows[j])).Insert(0,x);
			}
			this.Rows.Insert(0, obj); 

			// After the insert at 0 old indices are one higher; removing ind1 first shifts ind2
			// back by one. Example: n 4, merging 1 and 3 removes 2, then 3, leaving merged, old 0,
			// old 2.
			ind1++;
			ind2++;
			this.n++;

			if(ind2>ind1)
				ind2--;

			for (int j = 0; j < this.n; j++)
			{
				((ArrayList)(this.Rows[j])).RemoveAt(ind1);
				((ArrayList)(this.Rows[j])).RemoveAt(ind2);
			}

			this.Rows.RemoveAt(ind1);
			this.Rows.RemoveAt(ind2);
			this.n = this.n - 2;
		}
	}
}
