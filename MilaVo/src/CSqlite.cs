using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace MilaVo
{
    /// <summary>
    /// Row-by-row access to one SQLite file for CSqliteData: rows come back as ArrayLists of column
    /// values in column order, and rows are written by position.
    /// </summary>
    public class CSqlite
    {
        private DbHelperSQLiteEx _db = new DbHelperSQLiteEx();

        public CSqlite(string dbPath)
        {
            _db.SetConnectionString(dbPath);
        }

        /// <summary>
        /// Fills rows with one ArrayList per result row. False when the query fails.
        /// </summary>
        public bool GetQuerryInfo(string sql, ref ArrayList rows)
        {
            try
            {
                DataTable dt = _db.Query(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    rows.Add(new ArrayList(dr.ItemArray));
                }
                return true;
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one row whose values are given in column order. The table name goes into the
        /// SQL text, so it must come from code.
        /// </summary>
        public void WriteDataTable(ArrayList values, string tableName)
        {
            StringBuilder sql = new StringBuilder("insert into " + tableName + " values (");
            SQLiteParameter[] parameters = new SQLiteParameter[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                sql.Append(i == 0 ? "@p0" : ",@p" + i);
                parameters[i] = new SQLiteParameter("@p" + i, values[i]);
            }
            sql.Append(")");
            _db.ExecuteSql(sql.ToString(), parameters);
        }

        public bool IsExist(string tableName)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@name", DbType.String) };
            parameters[0].Value = tableName;
            return _db.Exists("select count(1) from sqlite_master where type='table' and name=@name", parameters);
        }
    }
}
