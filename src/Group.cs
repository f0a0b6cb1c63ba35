/*
 * Holds a set of individuals with their properties also stored in a Table, so each property can be
 * read as a column. InformationDivergence scores how mixed the values are, and + builds the union
 * that the clustering code compares.
 */
using System;
using System.Collections;

namespace DalsaTec
{
	public class Group
    {
		private ArrayList individuals;
		private Table tab;

		public Group(params Individual[] individuals)
		{
			this.individuals = new ArrayList();
			this.tab = new Table("Индивиды","Признаки");

			for(int i = 0; i<individuals.Length; i++)
			{
			
				this.individuals.Add(individuals[i]);
				this.tab.Add("Индивиды", individuals[i].properties);

			}
		}

		public void Add(params Individual[] individuals)
		{
			for(int i = 0; i<individuals.Length; i++)
			{
			
				this.individuals.Add(individuals[i]);
				this.tab.Add("Индивиды", individuals[i].properties);

			}
		}

		public Individual[] GetAll()
		{
			Individual[] array = new Individual[this.individuals.Count];
			for(int i = 0; i<individuals.Count; i++)
			{
				array[i] = (Individual)individuals[i];
			}
			return array;
		}

		public override string ToString()
		{
			string st = "";
			for(int i = 0; i<individuals.Count; i++)
			{
				if (((Individual)individuals[i]).name != "")
				{
					st += ((Individual)individuals[i]).name + " ";
				}
			}
			return st;
		}

		public double InformationDivergence()
		{
			double sum = 0;
			//number of properties
			int l = this.tab.Length("Признаки");
			//number of individuals
			int n = this.tab.Length("Индивиды");
			for(int j = 0; j<l; j++)
			{
				int max = this.tab.Max("Признаки", j);
				sum += nlnn(n);
				// Counts start at -1, the code for an empty cell; values below -1 are not counted.
				// Example: a column 0,0,1 adds 3 ln 3 - 2 ln 2, about 1.91.
				for(int i = -1; i<=max; i++)
				{	
					sum -= nlnn(this.tab.Count("Признаки", j, i));
				}
			}
			return sum;
		}

		private double nlnn (int n)
		{
			// Uses 0 ln 0 as 0, so values with no members add nothing.
			if (n == 0)
			{
				return 0;
			}
			else
			{
				return n*Math.Log(n);
			}
		}

		public static Group operator+ (Group g1, Group g2)
		{
			// A new group is built; neither operand changes, though the Individual objects are
			// shared.
			Group newG = new Group (g1.GetAll());
			newG.Add(g2.GetAll());
			return newG;
		}

	}
}
