/*
 * Wraps one SQLite connection that is opened on demand and closed after each call. dbFilePath must
 * be set before the first call. Each public method opens the connection if it is not already open,
 * puts its SQL into the shared command and then calls closeConn. With FailIfMissing=false, a path
 * with no file behind it creates an empty database instead of failing to open.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Collections;
using System.Windows.Forms;


namespace MilaVo
{
    /// <summary>
    /// 数据层
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// Read each time openDataBase runs, so a new value takes effect on the next open that
        /// follows a close.
        /// </summary>
        public string dbFilePath = "";
        private SQLiteConnection conn = null;
        /// <summary>
        /// Replaced by every openDataBase call and bound to the connection that was just opened.
        /// </summary>
        public SQLiteCommand cmd = null;

        public DataBase()
        {
            conn = new SQLiteConnection();
        }

        /// <summary>
        /// 打开数据源
        /// </summary>
        private void openDataBase()
        {
            // Quoting the path keeps spaces or semicolons in it inside one connection-string
            // value. Pooling=true keeps the physical connection, so the open/close done on every
            // call stays cheap.
            string path = string.Format("Data Source =\"{0}\";Pooling=true;FailIfMissing=false;", dbFilePath);

            conn.ConnectionString = path;
            conn.Open();
            cmd = new SQLiteCommand(conn);
        }

        /// <summary>
        /// 关闭数据源
        /// </summary>
        private void closeConn()
        {
            // Errors from Close are swallowed, and when Close fails the connection reference is
            // dropped.
            try
            {
                conn.Close();
            }
            catch
            {
                conn = null;
            }
        }

        /// <summary>
        /// 执行查询语句返回一个DataTable
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>返回DataTable</returns>
        public DataTable ExecuteQuery(string sql)
        {
            if (conn.State != ConnectionState.Open)
            {
                openDataBase();
            }

            DataTable dt = null;

            try
            {
                cmd.CommandText = sql;
                
                SQLiteDataAdapter ada = new SQLiteDataAdapter();
                ada.SelectCommand = cmd;

                DataSet ds = new DataSet();
                // Table 0 is the first result set. A DataTable can belong to only one DataSet, so
                // it is removed from ds before it is returned on its own.
                ada.Fill(ds);

                dt = ds.Tables[0];
                ds.Tables.Remove(dt.TableName);

                closeConn();
            } 
            catch (Exception ex) 
            {
                // Rethrown as a plain Exception whose message is the original's full ToString
                // text, so the stack text survives but the exception type does not.
                throw new Exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数。
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteNonQuery(string sql)
        {
            if (conn.State != ConnectionState.Open)
            {
                openDataBase();
            }

            int result = 0;// 受影响行数

            try
            {
                cmd.CommandText = sql;
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }

            closeConn();

            return result;
        }

        /// <summary>
        /// Runs every statement in one transaction. It returns true after a commit. On the first
        /// failure it rolls back all earlier statements and returns false without rethrowing. An
        /// empty list commits nothing and returns true.
        /// </summary>
        public bool ExecuteTrans(List<string> sqlList)
        {
            bool result = false;

            if (conn.State != ConnectionState.Open)
            {
                openDataBase();
            }

            // SQLite transactions belong to the connection, so the shared command created on it
            // runs inside this transaction.
            SQLiteTransaction trans = conn.BeginTransaction();
            
            try
            {
                foreach (string sql in sqlList)
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
                result = true;
            }
            catch
            {
                trans.Rollback();
            }

            closeConn();

            return result;
        }

        /// <summary>
        /// 执行SQL语句，返回第一行第一列的值。
        /// </summary>
        /// <param name="sql">SQL命令字符串</param>
        /// <returns>第一行第一列的值</returns>
        public object ExcuteScalar(string sql)
        {
            if (conn.State != ConnectionState.Open)
            {
                openDataBase();
            }

            cmd.CommandText = sql;
            // ADO.NET ExecuteScalar gives the first column of the first row, null when there are
            // no rows, and DBNull when that value is SQL NULL.
            object result = cmd.ExecuteScalar();

            closeConn();

            return result;
        }

        /// <summary>
        /// 执行一个查询，其中ArrayList中存的object为sql语句执行返回的记录的第一列的值
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>arraylist查询出来第一列数据</returns>
        public ArrayList GetColumnValue(string sql)
        {
            ArrayList al = new ArrayList();
            
            if (conn.State != ConnectionState.Open)
            {
                openDataBase();
            }

            try
            {
                cmd.CommandText = sql;
                SQLiteDataReader reader = cmd.ExecuteReader();

                // Only column 0 of each row is collected. A query with no rows returns an empty
                // list, not null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        al.Add(reader.GetValue(0));
                    }
                }
            } 
            catch (Exception ex) 
            {
                throw new Exception(ex.ToString());
            }

            closeConn();

            return al;
        }
    }
}
