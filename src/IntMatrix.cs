/*
 * Dense integer grid addressed by key objects rather than positions. Hashtables map each row and
 * column key to its index. Keys are matched through ToString, so stored keys must be the text of
 * the values passed to set and get.
 */
using System;
using System.Collections;

namespace DalsaTec
{
    class IntMatrix
    {
        /// <summary>
        /// Key-to-index maps for rows and columns.
        /// </summary>
        private Hashtable rowIndexes;
        private Hashtable colIndexes;

        /// <summary>
        /// One list of boxed ints per row, each holding countColumns entries.
        /// </summary>
        private ArrayList rows;
        private ArrayList rowNames;
        private ArrayList colNames;
        public int countRows;
        public int countColumns;

        /// <summary>
        /// Column maps are filled only while building the first row, so they stay empty when
        /// rowKeys is empty. A duplicate key makes Hashtable.Add throw.
        /// </summary>
        public IntMatrix(ArrayList rowKeys, ArrayList colKeys)
        {
            colIndexes = new Hashtable();
            rowIndexes = new Hashtable();
            rows = new ArrayList();
            rowNames = new ArrayList();
            colNames = new ArrayList();
            for (int i = 0; i < rowKeys.Count; i++)
            {
                ArrayList col = new ArrayList();
                for (int j = 0; j < colKeys.Count; j++)
                {
                    col.Add(0);
                    if (i == 0)
                    {
                        colIndexes.Add(colKeys[j], j);
                        colNames.Add(colKeys[j]);
                    }
                }
                rows.Add(col);
                rowIndexes.Add(rowKeys[i], i);
                rowNames.Add(rowKeys[i]);
            }
            countRows = rowKeys.Count;
            countColumns = colKeys.Count;
        }

        public void set(Object i, Object j, int value)
        {
            // A value with no matching key gives null, and the cast to Int32 throws.
            int rowIndex = (Int32)rowIndexes[i.ToString()];
            int colIndex = (Int32)colIndexes[j.ToString()];
            ((ArrayList)rows[rowIndex])[colIndex] = value;
        }

        public int get(Object i, Object j)
        {
            int rowIndex = (Int32)rowIndexes[i.ToString()];
            int colIndex = (Int32)colIndexes[j.ToString()];
            return (Int32)((ArrayList)rows[rowIndex])[colIndex];
        }

        /// <summary>
        /// Takes positions instead of keys.
        /// </summary>
        public int directGet(int i, int j)
        {
            return (Int32)((ArrayList)rows[i])[j];
        }

        /// <summary>
        /// Returns the internal list itself, so changes through it change the matrix.
        /// </summary>
        public ArrayList getRows()
        {
            return rows;
        }

        public String getColName(int i)
        {
            return colNames[i].ToString();
        }

        public String getRowName(int i)
        {
            return rowNames[i].ToString();
        }

        /// <summary>
        /// Copies the counts into a fresh double array for arithmetic.
        /// </summary>
        public double[,] getArray()
        {
            double[,] res = new double[countRows, countColumns];
            for (int i = 0; i < countRows; i++)
            {
                for (int j = 0; j < countColumns; j++)
                {
                    res[i, j] = ((Int32)((ArrayList)rows[i])[j]);
                }
            }
            return res;
        }
    }
}
