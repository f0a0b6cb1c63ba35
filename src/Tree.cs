/*
 * Lays out, hit-tests, splits into clusters and draws a merge tree of elTree nodes. The
 * constructor lays out the whole tree and collects its leaves left to right. It also sets the
 * display depth limit to the depth of the first leaf. The depth setters re-run the layout, so
 * nodes at the limit are drawn collapsed. AutoSet writes a cluster number into each leaf, and
 * drawing colours each row by the cluster its leaves share. Draw must run once before ReDraw does
 * anything, and both draw through the Graphics last passed in.
 */
namespace DalsaTec
{
    using System.Collections;
    using System.Drawing;

    public class Tree
    {
        private ArrayList auto;
        private Graphics graph;
        /// <summary>
        /// Leaves in left-to-right order, filled once by the constructor.
        /// </summary>
        public ArrayList lifes;
        private int depth;
        private bool enableReDraw;
        /// <summary>
        /// Nodes deeper than this are neither drawn nor hit; a node at exactly this depth is drawn
        /// collapsed, named by all its leaf values.
        /// </summary>
        public int maxDepth;
        public elTree root;

        public Tree(elTree r)
        {
            this.root = r;
            // 9999 acts as no limit, so this first layout gives every leaf its own row and true
            // depth.
            this.root.SetCor(0, 0, 9999);
            this.lifes = new ArrayList();
            this.SetLifesList(this.root);
            // The tree must hold at least one leaf, since lifes[0] throws on an empty list.
            this.depth = ((elTree) this.lifes[0]).depth;
            this.maxDepth = this.depth;
        }

        public elTree FindByCor(int x, int y)
        {
            return this.FindElByCor(x, y, this.root);
        }

        public elTree FindElByCor(int x, int y, elTree el)
        {
            elTree found = null;
            if (el.depth > this.maxDepth)
            {
                return null;
            }
            // The hit box is 10 pixels wide to the right of the node's point and 20 high around
            // it; a node is tested before its children, and on a join the right branch before the
            // left.
            if ((((x >= el.point.X) && (x < (el.point.X + 10))) && (y < (el.point.Y + 10))) && (y > (el.point.Y - 10)))
            {
                return el;
            }
            if (el.type == "mono")
            {
                found = this.FindElByCor(x, y, el.center);
            }
            if (el.type == "bi")
            {
                found = this.FindElByCor(x, y, el.right);
                if (found == null)
                {
                    found = this.FindElByCor(x, y, el.left);
                }
            }
            return found;
        }

        /// <summary>
        /// Follows single links down to the first join or leaf and returns it.
        /// </summary>
        public elTree getBi(elTree el)
        {
            elTree found = el;
            if (el.type == "bi")
            {
                found = el;
            }
            if (el.type == "mono")
            {
                found = this.getBi(el.center);
            }
            return found;
        }

        /// <summary>
        /// Counts single links down to the nearest join: 0 for a join, one more per single link,
        /// and 999 plus the links when the chain ends at a leaf.
        /// </summary>
        public int getBiDepth(elTree el)
        {
            if (el.type != "bi")
            {
                if (el.type == "mono")
                {
                    return (this.getBiDepth(el.center) + 1);
                }
                return 999;
            }
            return 0;
        }

        public void MaxDepthMinus()
        {
            this.maxDepth--;
            // Each depth change re-runs the whole layout from the root.
            this.root.SetCor(0, 0, this.maxDepth);
        }

        public void MaxDepthPlus()
        {
            this.maxDepth++;
            this.root.SetCor(0, 0, this.maxDepth);
        }

        public void SetMaxDepth(int maxDepth)
        {
            this.maxDepth = maxDepth;
            this.root.SetCor(0, 0, this.maxDepth);
        }

        /// <summary>
        /// Extent taken from the last collected leaf's point plus a 50-pixel margin in both
        /// directions.
        /// </summary>
        public Point GetMaxCor()
        {
            return new Point {
                X = ((elTree) this.lifes[this.lifes.Count - 1]).point.X + 50,
                Y = ((elTree) this.lifes[this.lifes.Count - 1]).point.Y + 50
            };
        }

        private void SetLifesList(elTree el)
        {
            if (el.type == "mono")
            {
                this.SetLifesList(el.center);
            }
            if (el.type == "bi")
            {
                this.SetLifesList(el.left);
                this.SetLifesList(el.right);
            }
            if (el.type == "life")
            {
                this.lifes.Add(el);
            }
        }

        /// <summary>
        /// Writes cluster into every leaf under el; joins and single links keep no number of their
        /// own.
        /// </summary>
        public void SetClusterNum(elTree el, int cluster)
        {
            if (el.type == "life")
            {
                el.cluster = cluster;
            }
            if (el.type == "mono")
            {
                this.SetClusterNum(el.center, cluster);
            }
            if (el.type == "bi")
            {
                this.SetClusterNum(el.left, cluster);
                this.SetClusterNum(el.right, cluster);
            }
        }

        /// <summary>
        /// Splits the tree into num clusters, starting from the root. Each pass takes the split
        /// that lies shallowest, that is, the latest merge. It replaces that entry with the nearest
        /// splits under its two children. After num - 1 passes the list holds num entries,
        /// numbered 1..num in list order; when only leaves are left, the passes stop early. With
        /// num = 3, the root is split and then the shallower of its two halves.
        /// </summary>
        public void AutoSet(int num)
        {
            this.auto = new ArrayList {
                this.root
            };
            int index = 0;
            for (int i = 1; i < num; i++)
            {
                int depth = 999;
                for (int j = 0; j < this.auto.Count; j++)
                {
                    // A split scores its depth, and a leaf 999 or more.
                    if (this.getBiDepth((elTree) this.auto[j]) + ((elTree) this.auto[j]).depth < depth)
                    {
                        depth = this.getBiDepth((elTree) this.auto[j]) + ((elTree) this.auto[j]).depth;
                        index = j;
                    }
                }
                // depth still at its start value means no entry scored lower than a leaf.
                if (depth == 999)
                {
                    break;
                }
                // Both halves are appended before the removal, so index still points at the split
                // being replaced.
                this.auto.Add(this.getBi(((elTree) this.auto[index]).left));
                this.auto.Add(this.getBi(((elTree) this.auto[index]).right));
                this.auto.RemoveAt(index);
            }
            for (int k = 0; k < this.auto.Count; k++)
            {
                this.SetClusterNum((elTree) this.auto[k], k + 1);
            }
        }

        public void Draw(Graphics g)
        {
            // The Graphics is kept for DrawElement and reused until ReDraw passes another.
            this.graph = g;
            this.DrawElement(this.root, Color.Black);
            this.enableReDraw = true;
        }

        private void DrawElement(elTree el, Color c)
        {
            // Leaves and collapsed nodes draw a 10-pixel stub and their name on a box coloured by
            // GetCluster; a collapsed node whose leaves span clusters gets 0 and so the fallback
            // colour.
            if ((el.depth >= this.maxDepth) || (el.type == "life"))
            {
                this.graph.DrawLine(new Pen(c, 1f), el.point.X, el.point.Y, el.point.X + 10, el.point.Y);
                SizeF size = this.graph.MeasureString(el.GetName(), new Font("Courier", 8f));
                Rectangle rect = new Rectangle(el.point.X + 10, el.point.Y - 4, (int) size.Width, (int) size.Height);
                this.graph.FillRectangle(this.GetColor(el.GetCluster()), rect);
                this.graph.DrawString(el.GetName(), new Font("Courier", 8f), new SolidBrush(Color.Black), el.point.X + 10, el.point.Y - 4);
            }
            else if (el.type == "mono")
            {
                this.graph.DrawLine(new Pen(c, 1f), el.point, el.center.point);
                this.DrawElement(el.center, c);
            }
            else if (el.type == "bi")
            {
                // All nodes at one depth share X (see SetCor), so the first line is the horizontal
                // arm to the children's column and the second the vertical bar joining both
                // children.
                this.graph.DrawLine(new Pen(c, 1f), el.point.X, el.point.Y, el.left.point.X, el.point.Y);
                this.graph.DrawLine(new Pen(c, 1f), el.left.point.X, el.left.point.Y, el.right.point.X, el.right.point.Y);
                this.DrawElement(el.left, c);
                this.DrawElement(el.right, c);
            }
        }

        /// <summary>
        /// Draws a subtree again in colour c over what is already drawn; does nothing before Draw
        /// has run or for a null element.
        /// </summary>
        public void ReDraw(elTree el, Color c, Graphics g)
        {
            if (this.enableReDraw && (el != null))
            {
                this.graph = g;
                this.DrawElement(el, c);
            }
        }

        /// <summary>
        /// Clusters 1 to 11 have fixed colours; any other number, including 0 for mixed groups,
        /// gets WhiteSmoke.
        /// </summary>
        private Brush GetColor(int cluster)
        {
            if (cluster == 1)
            {
                return Brushes.Red;
            }
            if (cluster == 2)
            {
                return Brushes.Orange;
            }
            if (cluster == 3)
            {
                return Brushes.Yellow;
            }
            if (cluster == 4)
            {
                return Brushes.Chartreuse;
            }
            if (cluster == 5)
            {
                return Brushes.LightBlue;
            }
            if (cluster == 6)
            {
                return Brushes.Blue;
            }
            if (cluster == 7)
            {
                return Brushes.DarkViolet;
            }
            if (cluster == 8)
            {
                return Brushes.White;
            }
            if (cluster == 9)
            {
                return Brushes.Silver;
            }
            if (cluster == 10)
            {
                return Brushes.Gray;
            }
            if (cluster == 11)
            {
                return Brushes.DimGray;
            }
            return Brushes.WhiteSmoke;
        }
    }
}
