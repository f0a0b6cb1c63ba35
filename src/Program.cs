using System;
using System.Data;
using System.Windows.Forms;

namespace DalsaTec
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Writes each leaf's cluster into the Cluster column. ClusterAnalysis numbers the leaves
        /// from 1 in row order, so leaf value v belongs to row v - 1.
        /// </summary>
        public static void FillCluster(DataTable data, Tree tree)
        {
            foreach (elTree life in tree.lifes)
            {
                data.Rows[life.value - 1]["Cluster"] = life.cluster;
            }
        }
    }
}
