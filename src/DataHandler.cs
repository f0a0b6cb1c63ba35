/*
 * Reads and writes tab-separated tables and prepares their columns for analysis. GetCorrectCols
 * flags usable columns, and GetNewColNum, GetCol and GetNameCol take a position counted among
 * flagged columns only; GetCols narrows both the flags and the table to the user's checked choice.
 * The rest clean, convert and filter parallel value lists.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DalsaTec
{
	internal static class DataHandler
	{
		
		public static DataTable Load(string path)
		{
			var data = new DataTable();
			using (var reader = File.OpenText(path)) 
			{ 
				// The first line holds the column names; an empty file gives a null line and Split
				// throws.
				var line = reader.ReadLine(); 
				var fields = line.Split('\t');

				foreach(var field in fields)
					data.Columns.Add(new DataColumn(field));
					
				while((line = reader.ReadLine())!=null)
				{
					DataRow row     = data.NewRow();
					// The columns are untyped, so cells stay strings; a line with more fields than
					// columns is rejected by ItemArray.
					row.ItemArray   = line.Split('\t');
					data.Rows.Add(row);
				}
			}
			return data;
		}

		public static void Save(string path, DataTable data)
		{
			using (var writer = File.CreateText(path)) 
			{ 
				for(int j = 0; j < data.Columns.Count-1; j++)
				{
					writer.Write(data.Columns[j] + "\t");
				}
				// The last column is written with WriteLine so no line ends in a tab, matching
				// what Load splits.
				writer.WriteLine(data.Columns[data.Columns.Count-1]);

				for(int i = 0; i < data.Rows.Count; i++)
				{
					for(int j = 0; j < data.Columns.Count-1; j++)
					{
						writer.Write(data.Rows[i][data.Columns[j]] + "\t");
					}

					writer.WriteLine(
						data.Rows[i][data.Columns[data.Columns.Count-1]]);
				}
			}
		}

		//возвращает массив bool переменных, true для тех столбцов, в которых только int
		//false, если str
		public static ArrayList GetCorrectCols(DataTable data, string s)
		{
			ArrayList list = new ArrayList();

			for(int i=0;i<data.Columns.Count;i++)
			{
				list.Add(true);
			}

			// Any mode other than smallN leaves every column flagged true, as "all" does.
			if (s != "all")
			{
				string pattern = @"^\d+$"; //RegExp
				for(int i=0;i<data.Rows.Count;i++)
				{
					for(int j=0;j<data.Columns.Count;j++)
					{
						if (s == "smallN")
						{
							string item = data.Rows[i][data.Columns[j]].ToString();

							if (item != "")
							{
								Match m = Regex.Match(item, pattern);

								// Only columns whose non-empty cells are all digit strings of at
								// most 16 stay true; a double holds digit strings too long for int.
								if (!m.Success || double.Parse(item) > 16)
									list[j] = false;
							}
						}
					}
				}
			}

			return list;
		}

		public static int GetNewColNum(DataTable data, int numCol, ArrayList list)
		{
			// Shifts the index past each false flag met before it is reached. Example: flags
			// true,false,true with numCol 1 skip index 1 and return 2.
			int newnumCol = numCol;

			for (int i=0; i<list.Count; i++)
			{
				if (!(bool)list[i])
					++newnumCol;
				if (i == newnumCol)
					break;
			}

			return newnumCol;
		}
		
		public static ArrayList GetCol(DataTable data, int numCol, ArrayList list)
		{
			numCol = GetNewColNum(data, numCol, list);

			ArrayList newList = new ArrayList();

			for(int i = 0; i < data.Rows.Count; i++)
			{
				// Raw cell objects are returned.
				newList.Add(data.Rows[i][data.Columns[numCol]]);
			}

			return newList;
		}

		public static DataTable GetCols(DataTable data, CheckedListBox listCols, ArrayList correctCols)
		{
			DataTable newdata = new DataTable();

			int k = 0;

			// correctCols flags kept columns and the checked list has one item per true flag, in
			// order, so k advances only on those. Unchecked columns are cleared in the caller's
			// list.
			for (int i=0;i<correctCols.Count;i++)
			{
				if ((bool)correctCols[i])
				{
					if (!listCols.GetItemChecked(k++))
						correctCols[i] = false;
				}
			}

			for (int i=0;i<correctCols.Count;i++)
			{
				if ((bool)correctCols[i])
				{
					DataColumn col = new DataColumn();
					col.ColumnName = data.Columns[i].ToString();
					newdata.Columns.Add(col);
				}
			}

			for (int i = 0; i < data.Rows.Count; i++)
			{
				DataRow row = newdata.NewRow();
				for (int j=0;j<data.Columns.Count;j++)
				{
					if ((bool)correctCols[j])
					{
						row[data.Columns[j].ToString()] = 
							data.Rows[i][data.Columns[j].ToString()];
					}
				}
				newdata.Rows.Add(row);
			}
	
			return newdata;
		}

		public static string GetNameCol(DataTable data, int numCol, ArrayList list)
		{
			numCol = GetNewColNum(data, numCol, list);

			// Caption equals the column name unless set apart.
			return data.Columns[numCol].Caption;
		}

		public static void ClearMiss(ArrayList first, ArrayList second)
		{
			for (int i=0;i<first.Count;i++)
			{
				// The lists are parallel: a pair is dropped when either side is empty, and i steps
				// back to recheck the item that shifted in.
				if (first[i].ToString() == "" || second[i].ToString()=="")
				{
					first.RemoveAt(i);
					second.RemoveAt(i);
					i--;
				}
			}
		}

		public static void ClearMiss(ArrayList first)
		{
			for (int i=0;i<first.Count;i++)
			{
				if (first[i].ToString() == "")
				{
					// i-- passes the current index, then steps back so the shifted item is
					// checked.
					first.RemoveAt(i--);
				}
			}
		}

		public static int[] ConvertToInt(ArrayList list)
		{
			int[] newList = new int[list.Count];

			for (int i =0;i<list.Count;i++)
			{
				// Each element must be a numeric string, or the cast or int.Parse throws.
				newList[i] = int.Parse((string)list[i]);
			}

			return newList;
		}

		public static double[] ConvertToDouble(ArrayList list)
		{
			double[] newList = new double[list.Count];

			for (int i =0;i<list.Count;i++)
			{
				newList[i] = double.Parse((string)list[i]);
			}

			return newList;

		}

		public static ArrayList getKeys(ArrayList list)
		{
			ArrayList elements = new ArrayList();

			for (int i =0;i<list.Count;i++)
			{
				// Keeps first occurrences in order; Contains compares boxed values by Equals, so
				// equal ints match.
				if (!elements.Contains(list[i]))
					elements.Add(list[i]);
			}	

			return elements;
		}

		public static double[,] GetGroups(ArrayList firstList, 
			ArrayList secondList, 
			string firstGroup,
			string secondGroup)
		{
			// Drops, from both lists, every pair whose label is neither group; both caller lists
			// are changed.
			for (int i=0; i<firstList.Count;i++)
			{
				if (secondList[i].ToString()!=firstGroup && 
					secondList[i].ToString()!=secondGroup)
				{
					firstList.RemoveAt(i);
					secondList.RemoveAt(i);
					i--;
				}
			}

			double[,] data = new double[firstList.Count, 2];

			for (int i=0;i<firstList.Count;i++)
			{
				data[i,0] = double.Parse(firstList[i].ToString());
				// Column 1 codes membership: 0 for firstGroup, 1 for the other. Example: values
				// 5,7,9 labelled a,b,c with groups a and c give rows {5,0} and {9,1}.
				if (secondList[i].ToString()==firstGroup)
					data[i,1] = 0;
				else
					data[i,1] = 1;
			}

			return data;
		}
	}

}
