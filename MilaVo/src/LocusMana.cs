/*
 * Records and reads position tracks per user through DataBase, whose file path is exposed as
 * locusFilePath. Each user can have two tables, User_<id> and User_<id>_BMap, with the same three
 * text columns for longitude, latitude and record time. Every operation has a plain variant and a
 * _BMap variant that differ only by that suffix. SQL is built as strings, with table names
 * sanitized by FormatTablename and values escaped by EscapeSqlValue. Success is reported when
 * ExecuteNonQuery returns a nonzero count.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace MilaVo
{                                                
    public class LocusMana
    {
        DataBase db = new DataBase();
        public string locusFilePath
        {
            get { return db.dbFilePath; }
            set { db.dbFilePath = value; }
        }
        /// <summary>
        /// The returned bool depends only on whether DataBase.ExecuteNonQuery returns nonzero for
        /// this CREATE statement.
        /// </summary>
        public bool CreatLocusTable(string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID);
            string sql = "create table " + tableName + "(经度  varchar(50),  纬度  varchar(50),  记录时间 varchar(50))";
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        public bool CreatLocusTableBMap(string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID) + "_BMap";
            string sql = "create table " + tableName + "(经度  varchar(50),  纬度  varchar(50),  记录时间 varchar(50))";
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        public bool DeleteLocusTable(string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID);
            string sql = "Drop table " + tableName;
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        public bool DeleteLocusTableBMap(string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID) + "_BMap";
            string sql = "Drop table " + tableName;
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        /// <summary>
        /// The timestamp is taken at insert time as zero-padded "yyyy-MM-dd HH:mm:ss". Because of
        /// that fixed width, string comparison on the column orders records chronologically, and
        /// ReadLocus depends on this.
        /// </summary>
        public bool RecordLocus(string lon, string lat, string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID);
            string sql = "Insert into " + tableName + " values('" + EscapeSqlValue(lon) + "','" + EscapeSqlValue(lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        public bool RecordLocusBMap(string lon, string lat, string userID)
        {
            bool bReturn = false;
            string tableName = FormatTablename(userID) + "_BMap";
            string sql = "Insert into " + tableName + " values('" + EscapeSqlValue(lon) + "','" + EscapeSqlValue(lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            if (db.ExecuteNonQuery(sql) != 0)
                bReturn = true;
            return bReturn;
        }

        /// <summary>
        /// Both bounds are exclusive and are compared as text at one-second precision, so a point
        /// stamped in the same second as startTime or endTime is left out. Columns are returned as
        /// lng, lat and recordTime.
        /// </summary>
        public DataTable ReadLocus(string userID, DateTime startTime, DateTime endTime)
        {
            string tableName = FormatTablename(userID);
            string sql = "Select 经度 as lng,纬度 as lat,记录时间 as recordTime from " + tableName + " Where 记录时间 > '" + startTime.ToString("yyyy-MM-dd HH:mm:ss") +
                                     "' And 记录时间 < '" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            DataTable dt = db.ExecuteQuery(sql);
            return dt;
        }

        public DataTable ReadLocusBMap(string userID,DateTime startTime,DateTime endTime)
        {
            string tableName = FormatTablename(userID) + "_BMap";
            string sql = "Select 经度 as lng,纬度 as lat,记录时间 as recordTime from " + tableName + " Where 记录时间 > '" + startTime.ToString("yyyy-MM-dd HH:mm:ss") +
                                     "' And 记录时间 < '" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            DataTable dt = db.ExecuteQuery(sql);
            return dt;
        }

        /// <summary>
        /// Every character that is not a letter or digit becomes '_', so "a.b" and "a-b" both give
        /// User_a_b. A null or empty id gives "User_". char.IsLetterOrDigit also accepts non-ASCII
        /// letters.
        /// </summary>
        private string FormatTablename(string userID)
        {
            string name = "";
            StringBuilder safeID = new StringBuilder();
            if (userID != null)
            {
                foreach (char c in userID)
                    safeID.Append(char.IsLetterOrDigit(c) ? c : '_');
            }
            name = "User_" + safeID.ToString();
            return name;
        }

        /// <summary>
        /// Doubling single quotes keeps a value such as O'Neil inside its quoted SQL literal. Null
        /// is written as an empty string.
        /// </summary>
        private string EscapeSqlValue(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
    }
}
