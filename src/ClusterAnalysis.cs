/*
 * Clusters table rows bottom-up, merging the two groups whose union adds least information
 * divergence until one is left. A parallel list holds one elTree per group at the same index, and
 * Matrix keeps the pairwise gains in that same order.
 */
using System.Collections;
using System.Data;

namespace DalsaTec
{
	internal static class ClusterAnalysis
	{
		public static Tree GetTreeFromData(DataTable data)
		{
			int ind1, ind2;
			int num = 0;
			ArrayList groups = new ArrayList();
			ArrayList newGroup = new ArrayList();

			ArrayList list = new ArrayList();
			ArrayList newList = new ArrayList();

			foreach(DataRow r in data.Rows)
			{
				int cluster = 0;
				ArrayList properties = new ArrayList();
				foreach (DataColumn col in data.Columns)
				{
					string s = r[col].ToString();
					if (col.ToString() == "Cluster")
						cluster = int.Parse(s);
					else if (s == "")
						properties.Add(-1);
					else
						properties.Add(int.Parse(s));
				}
				groups.Add(new Group(new Individual((num++).ToString(), properties)));
				
				list.Add(new elTree(num, cluster));
				
			}
			Matrix matrix = new Matrix(groups);
			while (groups.Count>1)
			{	
				matrix.getMin(out ind1, out ind2);
				newGroup.Clear();
				newList.Clear();
				
				newGroup.Add((Group)groups[ind1] + (Group)groups[ind2]);
				newList.Add(new elTree(((elTree)list[ind1]), (elTree)list[ind2]));
				for(int i=0; i<groups.Count; i++)
				{
					if (i!=ind1 && i!=ind2)
					{
						newGroup.Add(groups[i]);
						newList.Add(new elTree((elTree)list[i]));
					}

				}

				// Must run before groups is replaced, since change reads the old indices; it puts
				// the merged group first and the rest in their old order, as newGroup does.
				matrix.change(ind1, ind2, groups, (Group)newGroup[0]);
				// Copied because newGroup and newList are cleared and refilled on the next pass.
				groups = (ArrayList)newGroup.Clone();
				list = (ArrayList)newList.Clone();
			}

			Tree tree = new Tree((elTree)list[0]);

			return tree;
		}
	}
}
