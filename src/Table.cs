/*
 * Stores a grid twice, as a list of rows and a list of columns, so either can be read by its
 * label. Add fills both views, and the first addition sets the size of the other dimension.
 */
using System.Collections;

namespace DalsaTec
{
	public class Table
	{
		private string rowName;
		private string columnName;

		private int numRow;
		private int numColumn;

		private ArrayList rows;
		private ArrayList columns;

		public Table(string row, string column)
		{
			this.rowName = row;
			this.columnName = column;
			this.rows = new ArrayList();
			this.columns = new ArrayList();
		}

		public void Add(string dimension, ArrayList data)
		{
			if(dimension == this.rowName)
			{
				this.numRow++;
				ArrayList obj = new ArrayList();
				for(int i = 0; i<data.Count; i++)
				{
					obj.Insert(i,(data[i]));
				}
				this.rows.Add(obj);
				// The first row fixes the column count; later rows must have at least that many
				// values, and any extra ones reach only the rows view.
				if(this.numColumn == 0)
				{
					this.numColumn = data.Count;
					for(int i = 0; i<this.numColumn; i++)
					{
						this.columns.Add(new ArrayList());
					}
				}
				for(int i = 0; i<this.numColumn; i++)
				{		
					((ArrayList)this.columns[i]).Add(data[i]);
				}
			}
				
			// A label matching neither name adds nothing.
			if(dimension == this.columnName)
			{
				this.numColumn++;
				ArrayList obj = new ArrayList();
				for(int i = 0; i<data.Count; i++)
				{
					obj.Insert(i,(data[i]));
				}
				this.columns.Add(obj);
				if(this.numRow == 0)
				{
					this.numRow = data.Count;
					for(int i = 0; i<this.numRow; i++)
					{
						this.rows.Add(new ArrayList());
					}
				}
				for(int i = 0; i<this.numRow; i++)
				{		
					((ArrayList)this.rows[i]).Add(data[i]);
				}
			}
				
		}

		public ArrayList Get(string dimension, int index)
		{
			// Any label other than the row label reads columns.
			if(dimension == this.rowName)
			{
				return ((ArrayList)this.rows[index]);
			}
			else
			{
				return ((ArrayList)this.columns[index]);
			}
		}

		public int Length(string dimension)
		{
			if(dimension == this.rowName)
			{
				return this.numRow;
			}
			else
			{
				return this.numColumn;
			}

		}

		public int Count(string dimension, int index, int value)
		{
			int count = 0;
			ArrayList list = Get(dimension, index);
			for(int i = 0; i<list.Count; i++)
			{
				// Entries are unboxed as int, so every value stored must be a boxed int.
				if((int)list[i] == value)
				{
					count++;
				}
			}
			return count;
		}

		public int Max(string dimension, int index)
		{
			// Starting at -1 returns -1 for an empty list or one holding only -1.
			int max = -1;
			ArrayList list = Get(dimension, index);
			for(int i = 0; i<list.Count; i++)
			{
				if((int)list[i] > max)
				{
					max = (int)list[i]; 
				}
			}
			return max;
		}

	}
}
