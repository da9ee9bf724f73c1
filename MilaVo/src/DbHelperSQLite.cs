using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace MilaVo
{
    /// <summary>
    /// SQLite helper bound to one database file: SQL with SQLiteParameter values, run on a fresh
    /// connection that is closed again after each call.
    /// </summary>
    public class DbHelperSQLiteEx
    {
        private string _connectionString = "";

        /// <summary>
        /// Takes the database file path (not a connection string). As in DataBase, a missing file
        /// is created empty.
        /// </summary>
        public void SetConnectionString(string dbFilePath)
        {
            _connectionString = string.Format("Data Source=\"{0}\";Pooling=true;FailIfMissing=false;", dbFilePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        private SQLiteCommand CreateCommand(SQLiteConnection conn, string sql, SQLiteParameter[] cmdParms)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (cmdParms != null)
            {
                cmd.Parameters.AddRange(cmdParms);
            }
            return cmd;
        }

        /// <summary>
        /// Runs a "select count(...)" query; true when the count is above zero.
        /// </summary>
        public bool Exists(string sql, SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = CreateCommand(conn, sql, cmdParms))
                {
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return obj != null && obj != DBNull.Value && Convert.ToInt64(obj) > 0;
                }
            }
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public int ExecuteSql(string sql, SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = CreateCommand(conn, sql, cmdParms))
                {
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        public DataSet Query(string sql, SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = CreateCommand(conn, sql, cmdParms))
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// Runs the SQL text as given and returns its first table, detached from the data set.
        /// </summary>
        public DataTable Query(string sql)
        {
            DataSet ds = Query(sql, null);
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }
    }
}

namespace DBUtility
{
    /// <summary>
    /// The program-wide SQLite helper (the user database): the static face of DbHelperSQLiteEx.
    /// </summary>
    public static class DbHelperSQLite
    {
        private static readonly MilaVo.DbHelperSQLiteEx _db = new MilaVo.DbHelperSQLiteEx();

        public static void SetConnectionString(string dbFilePath)
        {
            _db.SetConnectionString(dbFilePath);
        }

        public static bool Exists(string sql, SQLiteParameter[] cmdParms)
        {
            return _db.Exists(sql, cmdParms);
        }

        public static int ExecuteSql(string sql, SQLiteParameter[] cmdParms)
        {
            return _db.ExecuteSql(sql, cmdParms);
        }

        public static DataSet Query(string sql, SQLiteParameter[] cmdParms)
        {
            return _db.Query(sql, cmdParms);
        }

        public static DataTable Query(string sql)
        {
            return _db.Query(sql);
        }
    }
}
