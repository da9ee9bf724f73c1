/*
 * Reads point records from one SQLite table whose name is given at construction, through a
 * DbHelperSQLiteEx instance. Records are keyed by ID and Point_Index. The keyed queries bind these
 * as @id and @index parameters, while the table name is concatenated into the SQL text. GetModel
 * and GetListModels map the seven selected columns onto PPModel, leaving a property at its default
 * wherever the column is NULL. GetModels returns the same columns as a raw DataTable, and GetQuery
 * runs any SQL text passed to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace MilaVo
{
    /// <summary>
    /// 数据访问类:PPDAL
    /// </summary>
    public class PPDAL
    {
        /// <summary>
        /// Inserted straight into the SQL text, because SQLite cannot bind a table name as a
        /// parameter. It must therefore be a valid table name exactly as given.
        /// </summary>
        private string _tablename = "";

        private DbHelperSQLiteEx _db = new DbHelperSQLiteEx();

        public PPDAL(string name, string path)
        {
            _tablename = name;
            // The path is handed to the helper once, and every query of this instance goes through
            // it.
            _db.SetConnectionString(path);
        }

        public bool IsExist(int id, int index)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) gives the number of rows matching both keys; the helper's Exists turns that
            // query into the boolean result.
            strSql.Append("select count(1) from ");
            strSql.Append(_tablename);
            strSql.Append(" where ID=@id and Point_Index=@index");
            // Both keys are bound by name as Int32 parameters, and their values are set just
            // below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Int32),
                    new SQLiteParameter("@index", DbType.Int32)
                                          };
            parameters[0].Value = id;
            parameters[1].Value = index;
            return _db.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public PPModel GetModel(int id, int index)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select Point_Index,IsOffset,PPLat,PPLon,PPEllHgt,Offset_Method,Target_Side from ");
            strSql.Append(_tablename);
            strSql.Append(" where ID=@id and Point_Index=@index");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@id", DbType.Int32),
                    new SQLiteParameter("@index", DbType.Int32)
                                          };
            parameters[0].Value = id;
            parameters[1].Value = index;

            DataSet ds = _db.Query(strSql.ToString(), parameters);
            // Guards against a null DataSet or a missing table. If several rows match the same ID
            // and index, only the first one is used.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    PPModel model = new PPModel();

                    // The DataRow indexer returns DBNull.Value for SQL NULL, and its ToString() is
                    // "". This test therefore skips NULLs and leaves the property at its default.
                    // Example: a NULL PPEllHgt leaves Alt unset.
                    if (dt.Rows[0]["Point_Index"] != null && dt.Rows[0]["Point_Index"].ToString() != "")
                    {
                        // Convert accepts whatever numeric type the provider returns, such as
                        // Int64 for integer columns. Text that is not a number throws
                        // FormatException.
                        model.Index = Convert.ToInt32(dt.Rows[0]["Point_Index"]);
                    }
                    if (dt.Rows[0]["PPLat"] != null && dt.Rows[0]["PPLat"].ToString() != "")
                    {
                        model.Lat = Convert.ToDouble(dt.Rows[0]["PPLat"]);
                    }
                    if (dt.Rows[0]["PPLon"] != null && dt.Rows[0]["PPLon"].ToString() != "")
                    {
                        model.Lon = Convert.ToDouble(dt.Rows[0]["PPLon"]);
                    }
                    if (dt.Rows[0]["PPEllHgt"] != null && dt.Rows[0]["PPEllHgt"].ToString() != "")
                    {
                        model.Alt = Convert.ToDouble(dt.Rows[0]["PPEllHgt"]);
                    }
                    if (dt.Rows[0]["IsOffset"] != null && dt.Rows[0]["IsOffset"].ToString() != "")
                    {
                        model.IsOffect = Convert.ToInt32(dt.Rows[0]["IsOffset"]);
                    }
                    if (dt.Rows[0]["Offset_Method"] != null && dt.Rows[0]["Offset_Method"].ToString() != "")
                    {
                        model.OffectType = Convert.ToInt32(dt.Rows[0]["Offset_Method"]);
                    }
                    if (dt.Rows[0]["Target_Side"] != null && dt.Rows[0]["Target_Side"].ToString() != "")
                    {
                        model.TargetSide = Convert.ToInt32(dt.Rows[0]["Target_Side"]);
                    }
                    return model;
                }
            }
            // Returns null when no row matches, not an empty model.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetModels(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select Point_Index,IsOffset,PPLat,PPLon,PPEllHgt,Offset_Method,Target_Side from ");
            strSql.Append(_tablename);
            strSql.Append(" where ID=@id");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@id", DbType.Int32)};
            parameters[0].Value = id;

            DataSet ds = _db.Query(strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                // Returned as is, which may mean zero rows. GetListModels, by contrast, returns
                // null when there are no rows.
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<PPModel> GetListModels(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select Point_Index,IsOffset,PPLat,PPLon,PPEllHgt,Offset_Method,Target_Side from ");
            strSql.Append(_tablename);
            strSql.Append(" where ID=@id");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@id", DbType.Int32)
                                          };
            parameters[0].Value = id;

            DataSet ds = _db.Query(strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                // Zero matching rows give null rather than an empty list, so callers must check
                // for null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    List<PPModel> list = new List<PPModel>();
                    DataTable dt = ds.Tables[0];

                    // List order follows row order. The query has no ORDER BY, so SQLite does not
                    // guarantee that order, not even by Point_Index.
                    foreach (DataRow dr in dt.Rows)
                    {
                        PPModel model = new PPModel();
                        if (dr["Point_Index"] != null && dr["Point_Index"].ToString() != "")
                        {
                            model.Index = Convert.ToInt32(dr["Point_Index"]);
                        }
                        if (dr["PPLat"] != null && dr["PPLat"].ToString() != "")
                        {
                            model.Lat = Convert.ToDouble(dr["PPLat"]);
                        }
                        if (dr["PPLon"] != null && dr["PPLon"].ToString() != "")
                        {
                            model.Lon = Convert.ToDouble(dr["PPLon"]);
                        }
                        if (dr["PPEllHgt"] != null && dr["PPEllHgt"].ToString() != "")
                        {
                            model.Alt = Convert.ToDouble(dr["PPEllHgt"]);
                        }
                        if (dr["IsOffset"] != null && dr["IsOffset"].ToString() != "")
                        {
                            model.IsOffect = Convert.ToInt32(dr["IsOffset"]);
                        }
                        if (dr["Offset_Method"] != null && dr["Offset_Method"].ToString() != "")
                        {
                            model.OffectType = Convert.ToInt32(dr["Offset_Method"]);
                        }
                        if (dr["Target_Side"] != null && dr["Target_Side"].ToString() != "")
                        {
                            model.TargetSide = Convert.ToInt32(dr["Target_Side"]);
                        }
                        list.Add(model);
                    }
                    return list;
                }
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetQuery(string sql)
        {
            // The SQL runs exactly as passed, with no parameters. The helper's result is returned
            // unchanged, including null.
            DataTable dt = _db.Query(sql);
            if (dt != null)
            {
                return dt;
            }
            return null;
        }
    }
}
