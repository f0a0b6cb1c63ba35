/*
 * Tests the clustering path from a filtered table to the grid's Cluster column, and the tree
 * operations behind it. Labels takes these steps in order on one form: the form's filter picks
 * rows, ClusterAnalysis builds a tree from them, AutoSet cuts the tree into clusters, and
 * Program.FillCluster writes the clusters into the table using the form's filteredRows.
 */
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;

namespace DalsaTec.Tests
{
    public class ClusterTests
    {
        static DataTable Table(params string[][] rows)
        {
            DataTable data = new DataTable();
            data.Columns.Add("a");
            data.Columns.Add("b");
            foreach (string[] row in rows)
                data.Rows.Add(row);
            return data;
        }

        static DataTable TwoGroups()
        {
            // The first three rows lie near (1,1) and the last three are identical at (3,4), so a
            // two-way split should separate rows 0–2 from rows 3–5.
            return Table(new[] { "1", "1" }, new[] { "1", "1" }, new[] { "1", "2" }, new[] { "3", "4" }, new[] { "3", "4" }, new[] { "3", "4" });
        }

        // Clusters what the condition keeps into two, as the menu does, and returns the grid's labels.
        static string[] Labels(DataTable data, ArrayList condition)
        {
            using (MainForm form = new MainForm())
            {
                Tree tree = ClusterAnalysis.GetTreeFromData(DataTests.Filter(form, data, condition));
                tree.AutoSet(2);
                // The new column starts as DBNull, which ToString turns into an empty string, so
                // rows that FillCluster does not fill read back as "".
                data.Columns.Add("Cluster");
                // filteredRows is a private form field reached by reflection; it ties each
                // clustered row back to its row in data.
                Program.FillCluster(data, (ArrayList)Helpers.Field(form, "filteredRows"), tree);
            }
            return data.Rows.Cast<DataRow>().Select(r => r["Cluster"].ToString()).ToArray();
        }

        [Fact]
        public void SplittingIntoTwoLabelsEachGroupInTheGrid()
        {
            // The condition is off, so all six rows are clustered.
            string[] labels = Labels(TwoGroups(), DataTests.Condition(false, "a", 0, "<", "2"));
            Assert.All(labels.Take(3), l => Assert.Equal(labels[0], l));
            Assert.All(labels.Skip(3), l => Assert.Equal(labels[3], l));
            Assert.NotEqual(labels[0], labels[3]);
            Assert.Contains(labels[0], new[] { "1", "2" });
            // With a filter, each label goes on the row it was computed from; rows 1 and 4 are left out.
            labels = Labels(Table(new[] { "1", "1" }, new[] { "5", "5" }, new[] { "1", "1" }, new[] { "3", "4" }, new[] { "5", "5" }, new[] { "3", "4" }), DataTests.Condition(true, "a", 0, "<", "4"));
            Assert.Equal(new[] { "", "" }, new[] { labels[1], labels[4] });
            Assert.Equal(labels[0], labels[2]);
            Assert.Equal(labels[3], labels[5]);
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
            // With the leaves sorted by value 1 to 4, asking for three clusters keeps leaves 1 and
            // 2 together under the deeper split, while 3 and 4 separate.
            tree.AutoSet(3);
            int[] clusters = tree.lifes.Cast<elTree>().OrderBy(l => l.value).Select(l => l.cluster).ToArray();
            Assert.Equal(clusters[0], clusters[1]);
            Assert.Equal(3, clusters.Distinct().Count());
            // Asking for five clusters with only four leaves yields four, one per leaf.
            tree.AutoSet(5);
            Assert.Equal(4, tree.lifes.Cast<elTree>().Select(l => l.cluster).Distinct().Count());
        }

        [Fact]
        public void SetClusterNumRelabelsExactlyTheLeavesOfTheNode()
        {
            Tree tree = ClusterAnalysis.GetTreeFromData(TwoGroups());
            tree.AutoSet(2);
            elTree node = tree.getBi(tree.root.left);
            // A Tree built on the node collects just its leaves, giving the values that are
            // expected to get label 7.
            int[] under = new Tree(node).lifes.Cast<elTree>().Select(l => l.value).ToArray();
            tree.SetClusterNum(node, 7);
            foreach (elTree life in tree.lifes)
                Assert.Equal(under.Contains(life.value), life.cluster == 7);
            Assert.Equal(3, under.Length);
        }
    }
}
