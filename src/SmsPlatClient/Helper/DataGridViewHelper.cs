/*
 * Wraps one DataGridView so worker threads can add, fill, update, remove and clear its rows. Each
 * method runs its work on the grid's UI thread with Invoke, which blocks the caller until that
 * work finishes. Adding, removing and clearing rows also take a shared lock inside that UI-thread
 * delegate. Exceptions from the grid operations are swallowed, so the only error signal a caller
 * gets is the null returned by the string-array AddRow.
 */
using System;
using System.Windows.Forms;

namespace SmsPlatClient.Helper
{
    internal class DataGridViewHelper
    {
        /// <summary>
        /// Taken by both AddRow overloads, DelRow and Clear; UpdateCellValue does not take it.
        /// </summary>
        private object oLock;
        public DataGridView dataGridView;

        public DataGridViewHelper(DataGridView dgv)
        {
            oLock = new object();
            dataGridView = dgv;
        }

        public void AddRow(DataGridViewRow row)
        {

            // Blocks until the UI thread has added the row; any exception from Rows.Add is
            // discarded.
            dataGridView.Invoke((MethodInvoker)delegate
            {
                lock (oLock)
                {
                    try
                    {
                        dataGridView.Rows.Add(row);
                    }
                    catch { }
                }
            });
        }

        public DataGridViewRow AddRow(string[] data)
        {
            // Invoke returns the delegate's result, so the caller receives the new row, or null if
            // anything inside failed.
            return (DataGridViewRow)dataGridView.Invoke(new Func<string[], DataGridViewRow>(x =>
            {
                lock (oLock)
                {
                    try
                    {
                        // Adds a blank row first, then replaces its cells one by one according to
                        // each column's cell type; a column whose type is none of the three keeps
                        // its default cell.
                        var i = dataGridView.Rows.Add();

                        // Walks the data array, not the columns: with three values on a
                        // five-column grid only the first three cells are set, while more values
                        // than columns makes Columns[c] throw, which ends in the null return.
                        for (int c = 0; c < data.Length; c++)
                        {
                            if (dataGridView.Columns[c].CellType == typeof(DataGridViewTextBoxCell))
                            {
                                dataGridView.Rows[i].Cells[c] = new DataGridViewTextBoxCell { Value = data[c] };
                            }
                            else if (dataGridView.Columns[c].CellType == typeof(DataGridViewLinkCell))
                            {
                                dataGridView.Rows[i].Cells[c] = new DataGridViewLinkCell { Value = data[c] };
                            }
                            else if (dataGridView.Columns[c].CellType == typeof(DataGridViewComboBoxCell))
                            {
                                // A comma-separated string becomes the combo cell's items, e.g.
                                // "a,b" gives two entries.
                                var cell = new DataGridViewComboBoxCell();
                                cell.Items.AddRange(data[c].Split(','));
                                dataGridView.Rows[i].Cells[c] = cell;
                            }
                        }
                        return dataGridView.Rows[i];
                    }
                    catch
                    {
                        return null;
                    }
                }

            }), new object[] { data });
        }

        public void UpdateCellValue(DataGridViewRow row, int column, string value)
        {
            // Runs on the UI thread without the shared lock; an out-of-range column index throws
            // and is discarded, leaving the row unchanged.
            dataGridView.Invoke((MethodInvoker)delegate
            {
                try
                {
                    row.Cells[column].Value = value;
                }
                catch
                {

                }
            });
        }
        public void DelRow(DataGridViewRow row)
        {
            dataGridView.Invoke((MethodInvoker)delegate
            {
                lock (oLock)
                {
                    try
                    {
                        dataGridView.Rows.Remove(row);
                    }
                    catch
                    {
                    }

                }
            });
        }

        public void Clear()
        {
            dataGridView.Invoke((MethodInvoker)delegate
            {

                lock (oLock)
                {
                    try
                    {
                        dataGridView.Rows.Clear();
                    }
                    catch
                    {

                    }

                }

            });

        }
    }
}
