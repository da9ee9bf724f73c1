/*
 * Stores and reads navigation tracks in a database file whose path is given through
 * SetNavTrackPath. Track headers live in table TrackName (name, GUID and a third column written
 * empty), and points live in TrackCoords (GUID, Lon, Lat, RecordTime), linked by GUID. The listing
 * and reading queries inner-join the two tables, so they return no track that has no points.
 * Values are concatenated into SQL text, with EscapeSql doubling single quotes in string values.
 * NavTrack holds one track's GUID, name and points in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoVik.Objects;
using System.Data;

namespace MilaVo
{
    public class NavTrack
    {
        private string bb;

        public string GUID
        {
            get { return bb; }
            set { bb = value; }
        }

        private string bc;

        public string Name
        {
            get { return bc; }
            set { bc = value; }
        }

        /// <summary>
        /// Filled by ReadNavTrack in the row order the query returns.
        /// </summary>
        public List<Point2D> TrackPoints = new List<Point2D>();
    }

    public class NavTrackMana
    {
        private DataBase db = null;

        public NavTrackMana()
        {
            db = new DataBase();
        }

        /// <summary>
        /// Every later query runs against the file path set here.
        /// </summary>
        public void SetNavTrackPath(string navPath)
        {
            db.dbFilePath = navPath;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Maps GUID to name for each track with at least one point. DISTINCT collapses the repeats
        /// that the join yields per point. If one GUID appears with two different names, Add throws
        /// on the second row.
        /// </summary>
        public Dictionary<string, string> GetTracks()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string strSQL = "Select distinct TrackName.GUID,Name from TrackName inner join TrackCoords on TrackName.[GUID] = TrackCoords.[GUID];";

            DataTable dt = db.ExecuteQuery(strSQL);

            foreach (DataRow dr in dt.Rows)
            {
                dic.Add(dr["GUID"].ToString(), dr["Name"].ToString());
            }
            return dic;
        }

        /// <summary>
        /// Returns 0 when the scalar is null or does not parse as an int.
        /// </summary>
        public int GetTracksNum()
        {
            int n = 0;
            string strSQL = "Select count( distinct TrackName.GUID) from TrackName inner join TrackCoords on TrackName.[GUID] = TrackCoords.[GUID];";

            object obj = db.ExcuteScalar(strSQL);
            try
            {
                if (obj != null)
                    n = int.Parse(obj.ToString());
            }
            catch (Exception)
            { }
            return n;
        }

        /// <summary>
        /// The name comes from the argument, not from the database. Rows with an empty Lon or Lat
        /// are skipped. Other values go through double.Parse under the current culture, which
        /// throws on text it cannot parse.
        /// </summary>
        public NavTrack ReadNavTrack(string guid, string name)
        {
            NavTrack track = new NavTrack();

            string strSQL = "select Name,TrackName.[GUID],Lon,Lat  from TrackName  inner join TrackCoords on TrackName.[GUID] = TrackCoords.[GUID] where  TrackName.[GUID] = '" + EscapeSql(guid) + "'";

            DataTable dt = db.ExecuteQuery(strSQL);

            track.GUID = guid;
            track.Name = name;
            string lon, lat;
            Point2D pnt;
            foreach (DataRow dr in dt.Rows)
            {
                lon = dr["Lon"].ToString();
                lat = dr["Lat"].ToString();
                if (!string.IsNullOrEmpty(lon) && !string.IsNullOrEmpty(lat))
                {
                    pnt = new Point2D(double.Parse(lon), double.Parse(lat));
                    track.TrackPoints.Add(pnt);
                }
            }

            return track;
        }

        public DataTable ReadNavTrackDt(string guid, string name)
        {
            // Columns are renamed to Chinese display headings for the east coordinate, north
            // coordinate and record time, and the table takes the track name.
            string strSQL = "select Lon as 东坐标,Lat as 北坐标,RecordTime as 记录时间  from TrackName  inner join TrackCoords on TrackName.[GUID] = TrackCoords.[GUID] where  TrackName.[GUID] = '" + EscapeSql(guid) + "'";

            DataTable dt = db.ExecuteQuery(strSQL);
            dt.TableName = name;

            return dt;
        }

        /// <summary>
        /// 新建轨迹
        /// </summary>
        public void AddTrack(string guid, string name)
        {
            // The values are positional, so they must follow TrackName's column order: name, GUID,
            // then an empty third column.
            string strSQL = "Insert into TrackName values('" + EscapeSql(name) + "','" + EscapeSql(guid) + "','')";
            db.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// 添加新的轨迹点
        /// </summary>
        public void AddTrackPoint(string guid, double lon, double lat, DateTime time)
        {
            // Coordinates are written with eight decimals (120.5 becomes 120.50000000) and the
            // time in the current culture's default format.
            string strSQL = "Insert into TrackCoords values('" + EscapeSql(guid) + "','" + lon.ToString("f8") + "','" + lat.ToString("f8") + "','" + time.ToString() + "')";
            db.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// 删除轨迹及其全部轨迹点
        /// </summary>
        public void DeleteNavTrack(string guid)
        {
            // The two deletes run as separate statements: the header row first, then the points.
            string strSQL = "delete  from TrackName where GUID='" + EscapeSql(guid) + "';";
            string strSQL1 = "delete  from TrackCoords where GUID='" + EscapeSql(guid) + "';";
            db.ExecuteNonQuery(strSQL);
            db.ExecuteNonQuery(strSQL1);
        }

        public string GetTrackName(string guid)
        {
            string name = null;

            string strSQL = "select Name from TrackName where GUID = '" + EscapeSql(guid) + "';";
            DataTable dt = db.ExecuteQuery(strSQL);
            // Returns null unless exactly one row matches.
            if (dt.Rows.Count == 1)
                name = dt.Rows[0]["Name"].ToString();

            return name;
        }

        public bool SetTrackName(string guid, string name)
        {
            string strSQL = "Update TrackName Set Name ='" + EscapeSql(name) + "' Where GUID = '" + EscapeSql(guid) + "';";

            // Only a return of -1 counts as failure, so an update that matches no row still
            // returns true.
            if (db.ExecuteNonQuery(strSQL) != -1)
                return true;
            else
                return false;
        }
    }
}
