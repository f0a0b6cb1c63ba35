using System.Data;
using System.Linq;
using Xunit;

namespace DalsaTec.Tests
{
    public class ClusterTests
    {
        static Tree TwoGroups(DataTable data)
        {
            data.Columns.Add("a");
            data.Columns.Add("b");
            foreach (string[] row in new[] { new[] { "1", "1" }, new[] { "1", "1" }, new[] { "1", "2" }, new[] { "3", "4" }, new[] { "3", "4" }, new[] { "3", "4" } })
                data.Rows.Add(row);
            return ClusterAnalysis.GetTreeFromData(data);
        }

        [Fact]
        public void SplittingIntoTwoLabelsEachGroupInTheGrid()
        {
            DataTable data = new DataTable();
            Tree tree = TwoGroups(data);
            tree.AutoSet(2);
            data.Columns.Add("Cluster");
            Program.FillCluster(data, tree);
            string[] labels = data.Rows.Cast<DataRow>().Select(r => r["Cluster"].ToString()).ToArray();
            Assert.All(labels.Take(3), l => Assert.Equal(labels[0], l));
            Assert.All(labels.Skip(3), l => Assert.Equal(labels[3], l));
            Assert.NotEqual(labels[0], labels[3]);
            Assert.Contains(labels[0], new[] { "1", "2" });
        }

        [Fact]
        public void AutoSetSplitsTheShallowestSplitFirstAndStopsAtTheLeaves()
        {
            // The root's left half splits at depth 3, its right half at depth 1.
            elTree deep = new elTree(new elTree(2, 0), new elTree(1, 0));
            elTree shallow = new elTree(new elTree(4, 0), new elTree(3, 0));
            Tree tree = new Tree(new elTree(shallow, new elTree(new elTree(deep))));
            tree.AutoSet(3);
            int[] clusters = tree.lifes.Cast<elTree>().OrderBy(l => l.value).Select(l => l.cluster).ToArray();
            Assert.Equal(clusters[0], clusters[1]);
            Assert.Equal(3, clusters.Distinct().Count());
            tree.AutoSet(5);
            Assert.Equal(4, tree.lifes.Cast<elTree>().Select(l => l.cluster).Distinct().Count());
        }

        [Fact]
        public void SetClusterNumRelabelsExactlyTheLeavesOfTheNode()
        {
            Tree tree = TwoGroups(new DataTable());
            tree.AutoSet(2);
            elTree node = tree.getBi(tree.root.left);
            int[] under = new Tree(node).lifes.Cast<elTree>().Select(l => l.value).ToArray();
            tree.SetClusterNum(node, 7);
            foreach (elTree life in tree.lifes)
                Assert.Equal(under.Contains(life.value), life.cluster == 7);
            Assert.Equal(3, under.Length);
        }
    }
}
