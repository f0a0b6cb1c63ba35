/*
 * Twelve flat, color-coded buttons in two rows of six let the user pick a cluster number from 0 to
 * 11. Each Click handler stores its number in the public cluster field and sets DialogResult to
 * OK, which closes a form shown with ShowDialog. The caller should read cluster only after an OK
 * result; if the form is closed another way, cluster keeps its old value, 0 for a new instance.
 */
namespace DalsaTec
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    using System.Drawing;

    public class SetClusterForm : Form
    {
        /// <summary>
        /// Chosen number, 0 to 11. A new instance starts at 0, which is also what the Cluster0
        /// button stores, so 0 alone does not show that a button was clicked.
        /// </summary>
        public int cluster;
        private IContainer components;
        private Button Cluster0;
        private Button Cluster1;
        private Button Cluster10;
        private Button Cluster11;
        private Button Cluster2;
        private Button Cluster3;
        private Button Cluster4;
        private Button Cluster5;
        private Button Cluster6;
        private Button Cluster7;
        private Button Cluster8;
        private Button Cluster9;

        public SetClusterForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Cluster0 is labelled as a clear action rather than a cluster, yet returns 0 the same
        /// way; the other handlers differ only in the number they store.
        /// </summary>
        private void Cluster0_Click(object sender, EventArgs e)
        {
            this.cluster = 0;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster1_Click(object sender, EventArgs e)
        {
            this.cluster = 1;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster10_Click(object sender, EventArgs e)
        {
            this.cluster = 10;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster11_Click(object sender, EventArgs e)
        {
            this.cluster = 11;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster2_Click(object sender, EventArgs e)
        {
            this.cluster = 2;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster3_Click(object sender, EventArgs e)
        {
            this.cluster = 3;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster4_Click(object sender, EventArgs e)
        {
            this.cluster = 4;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster5_Click(object sender, EventArgs e)
        {
            this.cluster = 5;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster6_Click(object sender, EventArgs e)
        {
            this.cluster = 6;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster7_Click(object sender, EventArgs e)
        {
            this.cluster = 7;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster8_Click(object sender, EventArgs e)
        {
            this.cluster = 8;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Cluster9_Click(object sender, EventArgs e)
        {
            this.cluster = 9;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colors follow cluster order from red through orange and yellow to grays. Each button's
        /// Click is wired here to the handler that stores the same number, so a new button needs
        /// both a handler and a wiring line.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetClusterForm));
            this.Cluster0 = new System.Windows.Forms.Button();
            this.Cluster1 = new System.Windows.Forms.Button();
            this.Cluster2 = new System.Windows.Forms.Button();
            this.Cluster3 = new System.Windows.Forms.Button();
            this.Cluster4 = new System.Windows.Forms.Button();
            this.Cluster5 = new System.Windows.Forms.Button();
            this.Cluster6 = new System.Windows.Forms.Button();
            this.Cluster7 = new System.Windows.Forms.Button();
            this.Cluster8 = new System.Windows.Forms.Button();
            this.Cluster9 = new System.Windows.Forms.Button();
            this.Cluster10 = new System.Windows.Forms.Button();
            this.Cluster11 = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.Cluster0.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Cluster0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster0.ForeColor = System.Drawing.Color.Black;
            this.Cluster0.Location = new System.Drawing.Point(13, 29);
            this.Cluster0.Name = "Cluster0";
            this.Cluster0.Size = new System.Drawing.Size(75, 23);
            this.Cluster0.TabIndex = 0;
            this.Cluster0.Text = "Очистить";
            this.Cluster0.UseVisualStyleBackColor = false;
            this.Cluster0.Click += new System.EventHandler(this.Cluster0_Click);
            this.Cluster1.BackColor = System.Drawing.Color.Red;
            this.Cluster1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster1.ForeColor = System.Drawing.Color.Black;
            this.Cluster1.Location = new System.Drawing.Point(94, 29);
            this.Cluster1.Name = "Cluster1";
            this.Cluster1.Size = new System.Drawing.Size(75, 23);
            this.Cluster1.TabIndex = 1;
            this.Cluster1.Text = "Кластер 1";
            this.Cluster1.UseVisualStyleBackColor = false;
            this.Cluster1.Click += new System.EventHandler(this.Cluster1_Click);
            this.Cluster2.BackColor = System.Drawing.Color.Orange;
            this.Cluster2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster2.Location = new System.Drawing.Point(175, 29);
            this.Cluster2.Name = "Cluster2";
            this.Cluster2.Size = new System.Drawing.Size(75, 23);
            this.Cluster2.TabIndex = 2;
            this.Cluster2.Text = "Кластер 2";
            this.Cluster2.UseVisualStyleBackColor = false;
            this.Cluster2.Click += new System.EventHandler(this.Cluster2_Click);
            this.Cluster3.BackColor = System.Drawing.Color.Yellow;
            this.Cluster3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster3.Location = new System.Drawing.Point(256, 29);
            this.Cluster3.Name = "Cluster3";
            this.Cluster3.Size = new System.Drawing.Size(75, 23);
            this.Cluster3.TabIndex = 3;
            this.Cluster3.Text = "Кластер 3";
            this.Cluster3.UseVisualStyleBackColor = false;
            this.Cluster3.Click += new System.EventHandler(this.Cluster3_Click);
            this.Cluster4.BackColor = System.Drawing.Color.Chartreuse;
            this.Cluster4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster4.Location = new System.Drawing.Point(337, 29);
            this.Cluster4.Name = "Cluster4";
            this.Cluster4.Size = new System.Drawing.Size(75, 23);
            this.Cluster4.TabIndex = 4;
            this.Cluster4.Text = "Кластер 4";
            this.Cluster4.UseVisualStyleBackColor = false;
            this.Cluster4.Click += new System.EventHandler(this.Cluster4_Click);
            this.Cluster5.BackColor = System.Drawing.Color.LightBlue;
            this.Cluster5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster5.Location = new System.Drawing.Point(418, 29);
            this.Cluster5.Name = "Cluster5";
            this.Cluster5.Size = new System.Drawing.Size(75, 23);
            this.Cluster5.TabIndex = 5;
            this.Cluster5.Text = "Кластер 5";
            this.Cluster5.UseVisualStyleBackColor = false;
            this.Cluster5.Click += new System.EventHandler(this.Cluster5_Click);
            this.Cluster6.BackColor = System.Drawing.Color.Blue;
            this.Cluster6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster6.Location = new System.Drawing.Point(13, 59);
            this.Cluster6.Name = "Cluster6";
            this.Cluster6.Size = new System.Drawing.Size(75, 23);
            this.Cluster6.TabIndex = 6;
            this.Cluster6.Text = "Кластер 6";
            this.Cluster6.UseVisualStyleBackColor = false;
            this.Cluster6.Click += new System.EventHandler(this.Cluster6_Click);
            this.Cluster7.BackColor = System.Drawing.Color.DarkViolet;
            this.Cluster7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster7.Location = new System.Drawing.Point(94, 59);
            this.Cluster7.Name = "Cluster7";
            this.Cluster7.Size = new System.Drawing.Size(75, 23);
            this.Cluster7.TabIndex = 7;
            this.Cluster7.Text = "Кластер 7";
            this.Cluster7.UseVisualStyleBackColor = false;
            this.Cluster7.Click += new System.EventHandler(this.Cluster7_Click);
            this.Cluster8.BackColor = System.Drawing.Color.White;
            this.Cluster8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster8.Location = new System.Drawing.Point(175, 59);
            this.Cluster8.Name = "Cluster8";
            this.Cluster8.Size = new System.Drawing.Size(75, 23);
            this.Cluster8.TabIndex = 8;
            this.Cluster8.Text = "Кластер 8";
            this.Cluster8.UseVisualStyleBackColor = false;
            this.Cluster8.Click += new System.EventHandler(this.Cluster8_Click);
            this.Cluster9.BackColor = System.Drawing.Color.Silver;
            this.Cluster9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster9.Location = new System.Drawing.Point(256, 59);
            this.Cluster9.Name = "Cluster9";
            this.Cluster9.Size = new System.Drawing.Size(75, 23);
            this.Cluster9.TabIndex = 9;
            this.Cluster9.Text = "Кластер 9";
            this.Cluster9.UseVisualStyleBackColor = false;
            this.Cluster9.Click += new System.EventHandler(this.Cluster9_Click);
            this.Cluster10.BackColor = System.Drawing.Color.Gray;
            this.Cluster10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster10.Location = new System.Drawing.Point(337, 59);
            this.Cluster10.Name = "Cluster10";
            this.Cluster10.Size = new System.Drawing.Size(75, 23);
            this.Cluster10.TabIndex = 10;
            this.Cluster10.Text = "Кластер 10";
            this.Cluster10.UseVisualStyleBackColor = false;
            this.Cluster10.Click += new System.EventHandler(this.Cluster10_Click);
            this.Cluster11.BackColor = System.Drawing.Color.DimGray;
            this.Cluster11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cluster11.Location = new System.Drawing.Point(419, 59);
            this.Cluster11.Name = "Cluster11";
            this.Cluster11.Size = new System.Drawing.Size(75, 23);
            this.Cluster11.TabIndex = 11;
            this.Cluster11.Text = "Кластер 11";
            this.Cluster11.UseVisualStyleBackColor = false;
            this.Cluster11.Click += new System.EventHandler(this.Cluster11_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(505, 115);
            base.Controls.Add(this.Cluster11);
            base.Controls.Add(this.Cluster10);
            base.Controls.Add(this.Cluster9);
            base.Controls.Add(this.Cluster8);
            base.Controls.Add(this.Cluster7);
            base.Controls.Add(this.Cluster6);
            base.Controls.Add(this.Cluster5);
            base.Controls.Add(this.Cluster4);
            base.Controls.Add(this.Cluster3);
            base.Controls.Add(this.Cluster2);
            base.Controls.Add(this.Cluster1);
            base.Controls.Add(this.Cluster0);
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.Name = "SetClusterForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Назначение кластера";
            base.ResumeLayout(false);
        }
    }
}
