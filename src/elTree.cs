/*
 * Node of the merge tree. The type string marks it as a leaf holding a value and cluster number, a
 * single-child link, or a two-child join. Names and clusters come from recursing to the leaves.
 * SetCor gives each node its drawing position and row number, which Tree uses for layout and
 * hit-testing.
 */
namespace DalsaTec
{
    using System.Drawing;

    public class elTree
    {
        public int cluster;
        public int depth;
        public elTree left;
        public int num;
        public Point point;
        public elTree right;
        public elTree center;
        public string type;
        public int value;

        public elTree(int v, int clust)
        {
            this.type = "life";
            this.value = v;
            this.cluster = clust;
        }

        public elTree(elTree el)
        {
            this.type = "mono";
            this.center = el;
        }

        /// <summary>
        /// The first argument becomes right and the second left.
        /// </summary>
        public elTree(elTree el1, elTree el2)
        {
            this.type = "bi";
            this.right = el1;
            this.left = el2;
        }

        /// <summary>
        /// A join reports its children's cluster only when both agree, otherwise 0.
        /// </summary>
        public int GetCluster()
        {
            int result = 0;
            if (this.type == "life")
            {
                result = this.cluster;
            }
            if (this.type == "mono")
            {
                result = this.center.GetCluster();
            }
            if ((this.type == "bi") && (this.left.GetCluster() == this.right.GetCluster()))
            {
                result = this.left.GetCluster();
            }
            return result;
        }

        /// <summary>
        /// Leaf values joined by spaces, left before right: a join of leaf 4 on the left and leaf 7
        /// gives "4 7".
        /// </summary>
        public string GetName()
        {
            string str = string.Empty;
            if (this.type == "life")
            {
                str = this.value.ToString();
            }
            if (this.type == "mono")
            {
                str = this.center.GetName();
            }
            if (this.type == "bi")
            {
                str = this.left.GetName() + " " + this.right.GetName();
            }
            return str;
        }

        /// <summary>
        /// num is the first free row; afterwards this.num is the last row used, so a join's right
        /// subtree starts one row after its left ends. Every node's X comes out as depth·10 + 10,
        /// and a join sits midway between its children's Y. A depth-0 join of leaf 1 (left) and
        /// leaf 2 puts them at (20, 40) and (20, 60) and itself at (10, 50).
        /// </summary>
        public void SetCor(int num, int depth, int maxDepth)
        {
            this.point = new Point();
            this.depth = depth;
            // At or past maxDepth a node is placed like a leaf and its children keep their old
            // positions.
            if (this.depth < maxDepth)
            {
                if (this.type == "life")
                {
                    this.point.X = (depth*10) + 10;
                    this.point.Y = 40 + (num*20);
                    this.num = num;
                }
                if (this.type == "mono")
                {
                    this.center.SetCor(num, depth + 1, maxDepth);
                    this.num = this.center.num;
                    this.point.X = this.center.point.X - 10;
                    this.point.Y = this.center.point.Y;
                }
                // Only a join goes on; a leaf or single link is finished here.
                if (this.type != "bi")
                {
                    return;
                }
                this.left.SetCor(num, depth + 1, maxDepth);
                this.right.SetCor(this.left.num + 1, depth + 1, maxDepth);
                this.num = this.right.num;
                this.point.X = this.left.point.X - 10;
                this.point.Y = (this.left.point.Y + this.right.point.Y)/2;
            }
            else
            {
                this.point.X = (depth*10) + 10;
                this.point.Y = 40 + (num*20);
                this.num = num;
            }
        }
    }
}
