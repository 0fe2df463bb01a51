using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace TallaVia.DBTools
{
    /// <summary>
    /// A member of a DBTools query based on a strongly typed dataTable with useful type-safe accesor methods.
    /// </summary>
    public class CDBGenericTable
    {
        private CDBGenericFieldsList fields = new CDBGenericFieldsList();
        /// <summary>
        /// Rows are stored flat and row-major: the cell (row, col) sits at row * columnCount + col.
        /// For example, with 3 columns, cell (2, 1) is at index 7.
        /// </summary>
        private System.Collections.ArrayList content = new System.Collections.ArrayList();

        /// <summary>
        /// Default constructor
        /// </summary>
        public CDBGenericTable()
        {
        }

        /// <summary>
        /// Constructor. Prepares a CDBGenericTable from an IDataReader. The IDataReader should be open at the time of this method call.
        /// </summary>
        /// <param name="dr">The source IDataReader.</param>
        public CDBGenericTable(System.Data.IDataReader dr)
            : this(dr, -1)
        {
        }

        /// <summary>
        /// Compiled out of release builds, so the unknown-type message box appears only in DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private void testUnknownType(int fieldType, String dataType)
        {
            if (fieldType == CDBGenericField.TYPE_UNKNOWN)
                System.Windows.Forms.MessageBox.Show("Warning: Unknown type found: " + dataType);
        }

        /// <summary>
        /// Constructor. Prepares a CDBGenericTable from an IDataReader. The IDataReader should be open at the time of this method call.
        /// </summary>
        /// <param name="dr">The source IDataReader.</param>
        /// <param name="maxRows">Maximum number of rows to retrieve</param> 
        public CDBGenericTable(System.Data.IDataReader dr, int maxRows)
        {
            try
            {
                //get the metadata from the DataReader
                System.Data.DataTable metaDataTable = dr.GetSchemaTable();

                //create the columns
                foreach (System.Data.DataRow metaDataRow in metaDataTable.Rows)
                {
                    String colName = metaDataRow["ColumnName"] + "";
                    int colType = CDBGenericField.TYPE_UNKNOWN;

                    // The type is matched by its full type name; the last match would win, but the
                    // names are distinct.
                    if (metaDataRow["DataType"] + "" == "System.String") colType = CDBGenericField.TYPE_SYSTEM_STRING;
                    if (metaDataRow["DataType"] + "" == "System.Int32") colType = CDBGenericField.TYPE_SYSTEM_INT32;
                    if (metaDataRow["DataType"] + "" == "System.Int16") colType = CDBGenericField.TYPE_SYSTEM_INT16;
                    if (metaDataRow["DataType"] + "" == "System.UInt32") colType = CDBGenericField.TYPE_SYSTEM_INT32;
                    if (metaDataRow["DataType"] + "" == "System.Int64") colType = CDBGenericField.TYPE_SYSTEM_INT64;
                    if (metaDataRow["DataType"] + "" == "System.DateTime") colType = CDBGenericField.TYPE_SYSTEM_DATETIME;
                    if (metaDataRow["DataType"] + "" == "System.SByte") colType = CDBGenericField.TYPE_SYSTEM_SBYTE;
                    if (metaDataRow["DataType"] + "" == "System.Decimal") colType = CDBGenericField.TYPE_SYSTEM_DECIMAL;
                    if (metaDataRow["DataType"] + "" == "System.Double") colType = CDBGenericField.TYPE_SYSTEM_DOUBLE;
                    if (metaDataRow["DataType"] + "" == "System.Single") colType = CDBGenericField.TYPE_SYSTEM_SINGLE;
                    if (metaDataRow["DataType"] + "" == "System.Byte[]") colType = CDBGenericField.TYPE_SYSTEM_BYTE_ARRAY;
                    if (metaDataRow["DataType"] + "" == "System.Boolean") colType = CDBGenericField.TYPE_SYSTEM_BOOLEAN;
                    fields.Add(new CDBGenericField(colName, colType));

                    testUnknownType(colType, metaDataRow["DataType"] + "");
                }

                //get the fields as objects
                long rowsRead = 0;
                // A maxRows of -1 means no limit. The dr.Read() check comes first, so one extra
                // row is consumed after the limit is reached, and the reader is not closed here.
                while (dr.Read() && (rowsRead < maxRows || maxRows == -1))
                {
                    for (int i = 0; i < fields.Count; i++)
                    {
                        // DBNull is stored as null so that the getters can test for null and
                        // return their defaults.
                        if (dr.GetValue(i).GetType().Name.Contains("DBNull"))
                        {
                            content.Add(null);
                        }
                        else
                        {
                            content.Add(dr.GetValue(i));
                        }
                    }
                    rowsRead++;
                }
            }
            catch (Exception ex)
            {
                // The error is shown and then thrown on, so no caller goes on with a partial or
                // empty table.
                TallaVia.Utils.CAppUtils.showDegubMessage(ex.Message, TallaVia.Utils.CAppUtils.DEBUG_MESSAGE_TYPE_ERROR);
                throw;
            }
        }


        /// <summary>
        /// Gets the number of rows read
        /// </summary>
        /// <returns>Number of rows</returns>
        public int getRowsCount()
        {
            if (fields.Count == 0) return 0;
            // Integer division; with no columns the count is 0, which avoids dividing by zero.
            return content.Count / fields.Count;
        }

        /// <summary>
        /// Gets the number of columns 
        /// </summary>
        /// <returns>Number of columns</returns>
        public int getColumnsCount()
        {
            return fields.Count;
        }

        /// <summary>
        /// Returns the String value of a cell - ready to be used as a SQL parameter. This is virtually the same as getObject(row, col).ToString()
        /// </summary>
        /// <param name="row">Cell's row</param>
        /// <param name="col">Cell's column</param>
        /// <returns>Serialized cell value</returns>
        public String getSerializedCell(int row, int col)
        {
            // A null cell gives "", because concatenating null yields an empty string.
            return content[(row * getColumnsCount()) + col] + "";
        }

        public String getString(int row, int col, String defaultValue)
        {
            int pos = (row * getColumnsCount()) + col;

            if (content[pos] == null) return defaultValue;

            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_STRING) return content[pos] + "";

            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_BYTE_ARRAY)
            {
                // A byte array is decoded as Windows-1252 text.
                return System.Text.Encoding.GetEncoding(1252).GetString((byte[])content[pos]);
            }

            return content[pos].ToString();
        }

        public String getString(int row, String colName, String defaultValue)
        {
            return getString(row, fields.IndexOfField(colName), defaultValue);
        }

        public System.DateTime getDateTime(int row, int col)
        {
            int pos = (row * getColumnsCount()) + col;

            // A null or non-DateTime cell gives the fixed date 1970-01-01, whereas getDate returns
            // the current time in that case.
            if (content[pos] == null) return new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_DATETIME) return (System.DateTime)content[pos];

            return new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        }

        public System.DateTime getDateTime(int row, String colName)
        {
            return getDateTime(row, fields.IndexOfField(colName));
        }

        public System.DateTime getDate(int row, int col)
        {
            int pos = (row * getColumnsCount()) + col;

            // Unlike getDateTime, a missing value yields the current time.
            if (content[pos] == null) return System.DateTime.Now;
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_DATETIME) return (System.DateTime)content[pos];

            return System.DateTime.Now;
        }

        public System.DateTime getDate(int row, String colName)
        {
            return getDate(row, fields.IndexOfField(colName));
        }

        public int getInt(int row, int col)
        {
            int pos = (row * getColumnsCount()) + col;

            if (content[pos] == null) return 0;
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_INT16) return (Int16)content[pos];
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_INT32) return (Int32)content[pos];
            // Convert.ToInt32 throws OverflowException outside the Int32 range. The Decimal cast
            // below truncates toward zero and also throws when the value is too large.
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_INT64) return System.Convert.ToInt32((Int64)content[pos]);
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_SBYTE) return (SByte)content[pos];
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_DECIMAL) return (Int32)(Decimal)content[pos];
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_BOOLEAN) return (Boolean)content[pos] ? 1 : 0;
            // Other types, including Double, return 0.
            return 0;
        }

        public int getInt(int row, String colName)
        {
            return getInt(row, fields.IndexOfField(colName));
        }

        public double getDouble(int row, int col)
        {
            int pos = (row * getColumnsCount()) + col;

            if (content[pos] == null) return 0;
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_SINGLE)
            {
                return (Single)content[pos];
            }
            // A Decimal column returns 0 here rather than its value.
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_DOUBLE) return (Double)content[pos];
            return 0;
        }

        public double getDouble(int row, String colName)
        {
            return getDouble(row, fields.IndexOfField(colName));
        }

        public decimal getDecimal(int row, int col)
        {
            int pos = (row * getColumnsCount()) + col;

            if (content[pos] == null) return 0;
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_DECIMAL) return (Decimal)content[pos];
            if (fields[col].Type == CDBGenericField.TYPE_SYSTEM_SINGLE) return (Decimal)(Single)content[pos];
            return 0;
        }

        public decimal getDecimal(int row, String colName)
        {
            return getDecimal(row, fields.IndexOfField(colName));
        }

        public bool getBoolean(int row, int col)
        {
            // Only a 1 from getInt counts as true; a TYPE_SYSTEM_BOOLEAN cell reads as 1 or 0 there.
            return getInt(row, col) == 1 ? true : false;
        }

        public bool getBoolean(int row, String colName)
        {
            return getBoolean(row, fields.IndexOfField(colName));
        }

        public String getValuesList(String colName)
        {
            return getValuesList(fields.IndexOfField(colName));
        }

        public String getValuesList(int col)
        {
            String ret = "";
            for (int i = 0; i < getRowsCount(); i++)
            {
                // Values are joined with "," and without quoting, so a value that contains a comma
                // cannot be split back. Null cells become empty entries.
                ret = ret + getSerializedCell(i, col) + ",";
            }

            //remove last comma
            if (getRowsCount() > 0)
            {
                ret = ret.Remove(ret.Length - 1, 1);
            }

            return ret;
        }

        /// <summary>
        /// Returns the object in a Cell
        /// </summary>
        /// <param name="row">Cell's row</param>
        /// <param name="col">Cell's column</param>
        /// <returns>Cell's value</returns>
        public object getObject(int row, int col)
        {
            // No bounds check by column, so a col at or past the column count reads a cell from
            // the next row.
            return content[(row * getColumnsCount()) + col];
        }

        /// <summary>
        /// Returns the object in a Cell
        /// </summary>
        /// <param name="row">Cell's row</param>
        /// <param name="colName">Column name</param>
        /// <returns>Cell's value</returns>
        public object getObject(int row, String colName)
        {
            return getObject(row, fields.IndexOfField(colName));
        }
    }
}
