/*
 * The Tree is the shared state here. Each button, and each click on the canvas, changes the tree's
 * depth or labels and then calls Redraw. Redraw resizes the canvas inside the scrolling panel and
 * repaints it through canvas_Paint. A click maps its point to a node, marks it and opens the
 * palette modally, then clears the mark.
 */
namespace DalsaTec
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dendrogram dialog. The tree is drawn on a scrollable canvas; the buttons show one level
    /// less or more and split the tree into a number of clusters, and a click on a node gives its
    /// leaves a cluster from the palette. OK hands the labelled tree back to the caller.
    /// </summary>
    public class ClusterForm : Form
    {
        public Tree tree;
        // The node being given a cluster, drawn in red until the palette closes.
        private elTree marked;
        private Panel treePanel;
        private PictureBox canvas;
        private Button minusButton;
        private Button plusButton;
        private Label countLabel;
        private NumericUpDown countUpDown;
        private Button autoButton;
        private Button okButton;

        public ClusterForm(Tree tree)
        {
            this.InitializeComponent();
            this.tree = tree;
            // The palette has 11 colours, and a tree cannot be split into more parts than leaves.
            this.countUpDown.Maximum = Math.Min(11, tree.lifes.Count);
            // With 5 leaves the range is 1 to 5 and starts at 2; with a single leaf it starts at
            // 1.
            this.countUpDown.Value = Math.Min(2, this.countUpDown.Maximum);
            this.Redraw();
        }

        /// <summary>
        /// Sizes the canvas to the current layout and repaints it.
        /// </summary>
        private void Redraw()
        {
            Point max = this.tree.GetMaxCor();
            // The canvas takes the tree's full extent, so the AutoScroll panel shows scrollbars
            // when the tree is larger than its view.
            this.canvas.Size = new Size(max.X, max.Y);
            this.canvas.Invalidate();
        }

        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            this.tree.Draw(e.Graphics);
            // The marked node is drawn after the whole tree, so the red lies on top.
            this.tree.ReDraw(this.marked, Color.Red, e.Graphics);
        }

        private void canvas_MouseClick(object sender, MouseEventArgs e)
        {
            elTree node = this.tree.FindByCor(e.X, e.Y);
            if (node == null)
            {
                return;
            }
            this.marked = node;
            // Refresh paints at once, unlike Invalidate, so the red node shows before ShowDialog
            // blocks.
            this.canvas.Refresh();
            SetClusterForm palette = new SetClusterForm();
            if (palette.ShowDialog() == DialogResult.OK)
            {
                this.tree.SetClusterNum(node, palette.cluster);
            }
            // The mark is cleared whether or not the palette returned OK.
            this.marked = null;
            this.Redraw();
        }

        private void minusButton_Click(object sender, EventArgs e)
        {
            this.tree.MaxDepthMinus();
            this.Redraw();
        }

        private void plusButton_Click(object sender, EventArgs e)
        {
            this.tree.MaxDepthPlus();
            this.Redraw();
        }

        private void autoButton_Click(object sender, EventArgs e)
        {
            this.tree.AutoSet((int)this.countUpDown.Value);
            this.Redraw();
        }

        private void InitializeComponent()
        {
            this.treePanel = new Panel();
            this.canvas = new PictureBox();
            this.minusButton = new Button();
            this.plusButton = new Button();
            this.countLabel = new Label();
            this.countUpDown = new NumericUpDown();
            this.autoButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            this.treePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treePanel.AutoScroll = true;
            this.treePanel.BackColor = Color.White;
            this.treePanel.Location = new Point(13, 55);
            this.treePanel.Size = new Size(990, 598);
            this.treePanel.Controls.Add(this.canvas);
            this.canvas.Location = new Point(0, 0);
            this.canvas.Paint += new PaintEventHandler(this.canvas_Paint);
            this.canvas.MouseClick += new MouseEventHandler(this.canvas_MouseClick);
            this.minusButton.Location = new Point(13, 13);
            this.minusButton.Size = new Size(115, 32);
            this.minusButton.Text = "Уровень -";
            this.minusButton.Click += new EventHandler(this.minusButton_Click);
            this.plusButton.Location = new Point(138, 13);
            this.plusButton.Size = new Size(115, 32);
            this.plusButton.Text = "Уровень +";
            this.plusButton.Click += new EventHandler(this.plusButton_Click);
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new Point(280, 20);
            this.countLabel.Text = "Кластеров";
            this.countUpDown.Location = new Point(360, 17);
            this.countUpDown.Size = new Size(60, 25);
            this.countUpDown.Minimum = 1;
            this.autoButton.Location = new Point(430, 13);
            this.autoButton.Size = new Size(115, 32);
            this.autoButton.Text = "Разбить";
            this.autoButton.Click += new EventHandler(this.autoButton_Click);
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Location = new Point(888, 13);
            this.okButton.Size = new Size(115, 32);
            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 666);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.minusButton);
            this.Controls.Add(this.plusButton);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.countUpDown);
            this.Controls.Add(this.autoButton);
            this.Controls.Add(this.okButton);
            this.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ClusterForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Кластерный анализ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
