using System;
using System.Collections;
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
        /// from 1 in the order of the filtered rows, so leaf value v belongs to row rows[v - 1];
        /// rows that the filter left out are not written.
        /// </summary>
        public static void FillCluster(DataTable data, ArrayList rows, Tree tree)
        {
            foreach (elTree life in tree.lifes)
            {
                data.Rows[(int)rows[life.value - 1]]["Cluster"] = life.cluster;
            }
        }
    }
}
