/*
 * Tests DataHandler's tab-separated load and save, its column check for small codes, and
 * MainForm's private row filter. Condition builds the ArrayList shape that one filter entry takes.
 * Filter puts a list of these entries in the form's filters field and then invokes filtering by
 * reflection, so the filter state lives only in that field.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using Xunit;

namespace DalsaTec.Tests
{
    public class DataTests
    {
        [Fact]
        public void LoadThenSaveWritesTheSameFile()
        {
            // The text has a header line, a full row and a row whose last field is empty; the
            // round trip must keep that trailing tab.
            string text = "x\ty\n1\t2\n3\t\n";
            string path = Path.GetTempFileName();
            string copy = Path.GetTempFileName();
            File.WriteAllText(path, text);
            DataTable data = DataHandler.Load(path);
            Assert.Equal(new[] { "x", "y" }, new[] { data.Columns[0].ColumnName, data.Columns[1].ColumnName });
            Assert.Equal(2, data.Rows.Count);
            Assert.Equal("3", data.Rows[1][0]);
            DataHandler.Save(copy, data);
            // Save writes the platform line ending, so the expected text swaps each \n for it.
            Assert.Equal(text.Replace("\n", Environment.NewLine), File.ReadAllText(copy));
        }

        [Fact]
        public void LoadRefusesARowWithTooManyFields()
        {
            string path = Path.GetTempFileName();
            // The second line has three fields under two headers.
            File.WriteAllText(path, "x\ty\n1\t2\t3\n");
            Assert.Throws<ArgumentException>(() => DataHandler.Load(path));
        }

        [Fact]
        public void SmallNKeepsColumnsOfCodesUpTo16()
        {
            DataTable data = new DataTable();
            data.Columns.Add("a");
            data.Columns.Add("b");
            data.Columns.Add("c");
            data.Rows.Add("16", "17", "12345678901");
            data.Rows.Add("", "1", "1");
            // Column a holds 16 and an empty cell and passes; 17 and the eleven-digit code each
            // fail their column.
            Assert.Equal(new object[] { true, false, false }, DataHandler.GetCorrectCols(data, "smallN").ToArray());
        }

        internal static ArrayList Condition(bool on, string name, int column, string op, string value)
        {
            string[] ops = { "=", "<", ">", "<=", ">=" };
            // The entry layout is: on flag, column name, column index, operator text, the
            // operator's index in ops ("<" gives 1, an unknown operator -1) and the compared
            // value.
            return new ArrayList { on, name, column, op, Array.IndexOf(ops, op), value };
        }

        internal static DataTable Filter(MainForm form, DataTable data, params ArrayList[] conditions)
        {
            typeof(MainForm).GetField("filters", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, new ArrayList(conditions));
            return (DataTable)typeof(MainForm).GetMethod("filtering", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { data });
        }

        [Fact]
        public void FilteringKeepsRowsThatMeetEveryConditionOrAreEmpty()
        {
            DataTable data = new DataTable();
            data.Columns.Add("x");
            data.Columns.Add("y");
            foreach (string[] row in new[] { new[] { "1", "1" }, new[] { "2", "1" }, new[] { "3", "2" }, new[] { "", "2" }, new[] { "5", "2" } })
                data.Rows.Add(row);
            using (MainForm form = new MainForm())
            {
                // Only the two on conditions count: (1,1) and (2,1) fail y >= 2, (5,2) fails x <
                // 4, and the empty x in ("",2) passes.
                DataTable both = Filter(form, data, Condition(true, "x", 0, "<", "4"), Condition(true, "y", 1, ">=", "2"), Condition(false, "x", 0, "=", "0"));
                Assert.Equal(2, both.Rows.Count);
                Assert.Equal("3", both.Rows[0][0]);
                Assert.Equal("", both.Rows[1][0]);
                // With only y = 1 on, rows (1,1) and (2,1) remain.
                DataTable equal = Filter(form, data, Condition(false, "x", 0, "<", "4"), Condition(true, "y", 1, "=", "1"), Condition(false, "x", 0, "=", "0"));
                Assert.Equal(2, equal.Rows.Count);
                Assert.Equal("2", equal.Rows[1][0]);
            }
        }
    }
}
