using System;
using System.Drawing;

namespace v4HelperControls
{
    /// <summary>
    /// Class to display a report from a data table. Columns are created from
    /// the dataTables column headings.
    /// </summary>
    public class DataReport : ReportBase
    {
        /// <summary>
        /// The data source for the report.
        /// </summary>
        protected System.Data.DataTable DataSource = null;

        /// <summary>
        /// The column that is to be printed as a group. Used for totals.
        /// </summary>
        protected int GroupByColumn = -1;

        /// <summary>
        /// Whether to show the group by column or not.
        /// </summary>
        protected bool ShowGroupByColumn = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataReport()
            : base()
        {
        }

        /// <summary>
        /// Setep the columns from the data table provided.
        /// </summary>
        protected override void SetupColumns()
        {
            bool Demo = false;

            // With no data table given, sample rows are built and grouped by their first column,
            // which is hidden.
            if (DataSource == null)
            {
                Demo = true;
                DataSource = new System.Data.DataTable();

                DataSource.Columns.Add(new System.Data.DataColumn("Test Column 1", String.Empty.GetType()));
                DataSource.Columns.Add(new System.Data.DataColumn("Test Column 2 - Date", DateTime.Today.GetType()));
                DataSource.Columns.Add(new System.Data.DataColumn("Test Column 3", Int32.MinValue.GetType()));

                DataSource.Rows.Add(new object[] { "Test", DateTime.Today, 3 });
                DataSource.Rows.Add(new object[] { "Test", DateTime.Now, 4 });
                DataSource.Rows.Add(new object[] { "Test 2", DateTime.MinValue, 2 });
                DataSource.Rows.Add(new object[] { "Test 2", DateTime.MaxValue, 1 });
                GroupByColumn = 0;
                ShowGroupByColumn = false;
            }

            for (int i = 0; i < DataSource.Columns.Count; i++)
            {
                // A column is left out only when grouping is on and it is the hidden group column.
                // This is why the index mapping in GetCellValue and GetTotal is needed.
                if ((GroupByColumn < 0 || ShowGroupByColumn || GroupByColumn != i))
                {
                    // The caption is preferred, and the column name is used when the caption is
                    // empty or null.
                    if (DataSource.Columns[i].Caption != String.Empty && DataSource.Columns[i].Caption != null)
                    {
                        Columns.Add(new ReportColumn(DataSource.Columns[i].Caption));
                    }
                    else
                    {
                        Columns.Add(new ReportColumn(DataSource.Columns[i].ColumnName));
                    }
                }
            }

            // In the sample the group column 0 is hidden. Report column 1 is therefore the int
            // column, which gets the total, and report column 0 is the date column.
            if (Demo)
            {
                ((ReportColumn)Columns[1]).Total = true;
                ((ReportColumn)Columns[1]).Align = StringAlignment.Far;

                ((ReportColumn)Columns[0]).Align = StringAlignment.Center;
            }

            // A title set before this point is kept.
            if (ReportTitle == null)
            {
                ReportTitle = DataSource.TableName + " Report";
            }

            // Grouping is on whenever a group column index is set.
            Group = GroupByColumn >= 0;

            // Without grouping there is nothing to split totals by, so group totals are turned
            // off.
            if (!Group)
            {
                PrintGroupTotals = false;
            }
        }

        /// <summary>
        /// Get the cell value for the given column and row number.
        /// </summary>
        /// <param name="Column">The cell's column.</param>
        /// <param name="row">The cell's row.</param>
        /// <returns>The cell's value as text.</returns>
        protected override string GetCellValue(int Column, int row)
        {
            // Report column indexes skip the hidden group column, so from it onward they map to
            // the next table column. For example, with group column 1 hidden, report column 1
            // reads table column 2.
            if (GroupByColumn >= 0 && !ShowGroupByColumn && Column >= GroupByColumn)
            {
                Column++;
            }

            return DataSource.Rows[row][Column].ToString();
        }

        /// <summary>
        /// Get the value of the group. Return null if no group is to be used.
        /// </summary>
        /// <param name="RowIndex">The row to check for a group value.</param>
        protected override string GetGroupValue(int RowIndex)
        {
            if (GroupByColumn >= 0)
            {
                return DataSource.Rows[RowIndex][GroupByColumn].ToString(); 
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get the number of rows in the report.
        /// </summary>
        protected override int GetRowCount()
        {
            return DataSource.Rows.Count;
        }

        /// <summary>
        /// Get the total.
        /// </summary>
        /// <param name="ColumnIndex">The column for the total.</param>
        /// <param name="GroupValue">The value of the group when it has changed.</param>
        protected override string GetTotal(int ColumnIndex, string GroupValue, bool Measuring)
        {
            // When measuring, fixed sample text is returned so the total row can be sized without
            // reading any data.
            if (Measuring)
            {
                return "0y";
            }

            // This uses the same index mapping as GetCellValue, so totals line up with the printed
            // cells.
            if (GroupByColumn >= 0 && !ShowGroupByColumn && ColumnIndex >= GroupByColumn)
            {
                ColumnIndex++;
            }
            object CurrentTotal = null;

            if (GroupValue != null)
            {
                // Column names are bracketed so names with spaces still work in the Select filter.
                string FilterText = "[" + DataSource.Columns[GroupByColumn].ColumnName + "]";

                // String group values are quoted, with single quotes doubled so a quote inside the
                // value does not end the literal.
                if (DataSource.Columns[GroupByColumn].DataType == String.Empty.GetType())
                {
                    FilterText += " = '" + GroupValue.Replace("'", "''") + "'";
                }
                else
                {
                    // Dates and other types are compared as text, the way ToString printed them
                    // (CONVERT uses the table's culture, the current one unless set), so fractions
                    // of a second, a decimal comma or digits left out of the printed value still match.
                    FilterText = "CONVERT(" + FilterText + ", 'System.String') = '" + GroupValue.Replace("'", "''") + "'";
                }

                System.Data.DataRow[] rows = DataSource.Select(FilterText);

                foreach (System.Data.DataRow DR in rows)
                {
                    if (DR[ColumnIndex] != DBNull.Value)
                    {
                        // The first non-null value seeds the total. Later values are added only
                        // when they are int, float or double. For any other type the first value
                        // stays as the total.
                        if (CurrentTotal == null)
                        {
                            CurrentTotal = DR[ColumnIndex];
                        }
                        else if (DR[ColumnIndex].GetType() == Int32.MinValue.GetType())
                        {
                            CurrentTotal = ((int)CurrentTotal) + ((int)DR[ColumnIndex]);
                        }
                        else if (DR[ColumnIndex].GetType() == float.MaxValue.GetType())
                        {
                            CurrentTotal = ((float)CurrentTotal) + ((float)DR[ColumnIndex]);
                        }
                        else if (DR[ColumnIndex].GetType() == double.MinValue.GetType())
                        {
                            CurrentTotal = ((double)CurrentTotal) + ((double)DR[ColumnIndex]);
                        }
                    }
                }
            }
            else
            {
                // With no group value, the total covers every row in the table.
                foreach (System.Data.DataRow DR in DataSource.Rows)
                {
                    if (DR[ColumnIndex] != DBNull.Value)
                    {
                        if (CurrentTotal == null)
                        {
                            CurrentTotal = DR[ColumnIndex];
                        }
                        else if (DR[ColumnIndex].GetType() == Int32.MinValue.GetType())
                        {
                            CurrentTotal = ((int)CurrentTotal) + ((int)DR[ColumnIndex]);
                        }
                        else if (DR[ColumnIndex].GetType() == float.MaxValue.GetType())
                        {
                            CurrentTotal = ((float)CurrentTotal) + ((float)DR[ColumnIndex]);
                        }
                        else if (DR[ColumnIndex].GetType() == double.MinValue.GetType())
                        {
                            CurrentTotal = ((double)CurrentTotal) + ((double)DR[ColumnIndex]);
                        }
                    }
                }
            }

            // Null is returned when the rows hold no non-null values, for example with no rows or
            // an all-DBNull column.
            if (CurrentTotal != null)
            {
                return CurrentTotal.ToString();
            }
            else
            {
                return null;
            }
        }
    }
}
