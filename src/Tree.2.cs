using System.Collections;

namespace DalsaTec
{
	/// <summary>
	/// list holds the Cluster labels of all leaves under this node, and merging concatenates tree1
	/// then tree2. Only the leaf constructor sets ind.
	/// </summary>
	public class elTree
	{
		public int ind;
		public ArrayList list;

		public elTree(int index, int strName)
		{
			this.ind = index;
			this.list = new ArrayList();
			this.list.Add(strName);
		}

		public elTree(elTree tree1, elTree tree2)
		{
			this.list = new ArrayList();
			this.list.AddRange(tree1.list);
			this.list.AddRange(tree2.list);
		}
		
		public elTree(elTree tree)
		{
			this.list = new ArrayList();
			this.list.AddRange(tree.list);
		}
	}
	
	public class Tree
	{
		public elTree tree;

		public Tree(elTree tree)
		{
			this.tree = tree;
		}
	}

}
