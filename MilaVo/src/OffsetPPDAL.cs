/*
 * Reads offset-measurement rows from a SQLite database through a DbHelperSQLiteEx instance, whose
 * connection string the constructor sets from the given path. All three queries filter the same
 * table by ID and Point_Index, passed as Int32 SQL parameters. One returns how many rows match,
 * one converts the matches into OffsetPPModel objects, and one returns the raw DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
namespace MilaVo
{
    public class OffsetPPDAL
    {
        /// <summary>
        /// Appended directly into every SQL string, unlike the ID and index values, which are bound
        /// as parameters.
        /// </summary>
        string _tablename = "OffsetMeasurement";
        /// <summary>
        /// One helper per instance, used by every query method below.
        /// </summary>
        DbHelperSQLiteEx _db = new DbHelperSQLiteEx();
        public OffsetPPDAL(string path)
        {
            // The connection string is set here once, and every later query relies on it.
            _db.SetConnectionString(path);
        }
        /// <summary>
        /// 检查是否已存在的Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public int IsExist(int id, int index)
        {
            // Stays 0 when the helper returns no table or no row, which is the same value as a
            // real count of zero.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ");
            strSql.Append(_tablename);
            strSql.Append(" where ID=@id and Point_Index=@index");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Int32),
                    new SQLiteParameter("@index", DbType.Int32)
			};
            parameters[0].Value = id;
            parameters[1].Value = index;
            DataSet ds = _db.Query(strSql.ToString(), parameters);
            // Each check guards the next indexing step, so a null DataSet or an empty result
            // cannot throw here.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // The count query yields a single cell, and Convert.ToInt32 accepts the integer
                // type SQLite returns, so three matching rows give 3.
                result = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            return result;
        }
        /// <summary>
        /// 获取偏移测量模型数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public List<OffsetPPModel> GetListModels(int id, int index)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select PPLat,PPLon,PPEllHgt,HDistance,VDistance,Azimuth from ");
            sb.Append(_tablename);
            sb.Append(" where ID=@id and Point_Index=@index");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Int32),
                    new SQLiteParameter("@index", DbType.Int32)
			};
            parameters[0].Value = id;
            parameters[1].Value = index;
            DataSet ds = _db.Query(sb.ToString(), parameters);
            // Unlike GetModels, this method returns null rather than an empty list when no row
            // matches.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    List<OffsetPPModel> pplist = new List<OffsetPPModel>();
                    DataTable dt = ds.Tables[0];
                    foreach (DataRow item in dt.Rows)
                    {
                        OffsetPPModel model = new OffsetPPModel();
                        // A DBNull cell turns into an empty string, so that column is skipped and
                        // the property keeps its default value.
                        if (item["PPLat"] != null && item["PPLat"].ToString() != "")
                        {
                            model.Lat = Convert.ToDouble(item["PPLat"]);
                        }
                        if (item["PPLon"] != null && item["PPLon"].ToString() != "")
                        {
                            model.Lon = Convert.ToDouble(item["PPLon"]);
                        }
                        if (item["PPEllHgt"] != null && item["PPEllHgt"].ToString() != "")
                        {
                            model.Alt = Convert.ToDouble(item["PPEllHgt"]);
                        }
                        if (item["HDistance"] != null && item["HDistance"].ToString() != "")
                        {
                            model.HDistance = Convert.ToDouble(item["HDistance"]);
                        }
                        if (item["VDistance"] != null && item["VDistance"].ToString() != "")
                        {
                            model.VDistance = Convert.ToDouble(item["VDistance"]);
                        }
                        if (item["Azimuth"] != null && item["Azimuth"].ToString() != "")
                        {
                            model.Azimuth = Convert.ToDouble(item["Azimuth"]);
                        }
                        // Models are added in the order the rows come back, one per row.
                        pplist.Add(model);
                    }
                    return pplist;
                }
            }
            // Returned for both a missing result set and zero matching rows, so callers must check
            // for null before using the list.
            return null;
        }
        /// <summary>
        /// 获取偏移测量数据表.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataTable GetModels(int id, int index)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select PPLat,PPLon,PPEllHgt,HDistance,VDistance,Azimuth from ");
            sb.Append(_tablename);
            sb.Append(" where ID=@id and Point_Index=@index");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Int32),
                    new SQLiteParameter("@index", DbType.Int32)
			};
            parameters[0].Value = id;
            parameters[1].Value = index;
            DataSet ds = _db.Query(sb.ToString(), parameters);
            // An empty table is returned as is, so zero matches give a DataTable with the six
            // columns and no rows.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                return ds.Tables[0];
            }
            else
            {
                // Returned only when the helper gives back no DataSet or no table at all.
                return null;
            }
        }
    }
}
