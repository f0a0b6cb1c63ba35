using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms are built on one X connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalsaTec.Tests
{
    static class Helpers
    {
        public static ArrayList List(params string[] cells)
        {
            return new ArrayList(cells);
        }

        /// <summary>The n-th table that a result window added, in the order it added them.</summary>
        public static TableLayoutPanel Table(Form form, int n)
        {
            return form.Controls.OfType<TableLayoutPanel>().ElementAt(n);
        }

        public static string Cell(TableLayoutPanel table, int column, int row)
        {
            return table.GetControlFromPosition(column, row).Text.Trim();
        }

        /// <summary>A number label read back in the culture that wrote it.</summary>
        public static double Num(TableLayoutPanel table, int column, int row)
        {
            return double.Parse(Cell(table, column, row).TrimEnd('%'));
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
