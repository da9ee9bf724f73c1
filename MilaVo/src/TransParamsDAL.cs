/*
 * Reads and writes rows of the SQLite table TRANSPARAMS as TransParamsModel objects. One
 * DbHelperSQLiteEx instance, configured in the constructor, serves both methods. GetModel turns
 * the newest row into a model or returns null, and AddModel appends a row built from a model
 * through named parameters.
 */
namespace MilaVo {
    using System;
    
    
    public class TransParamsDAL {
        
        private DbHelperSQLiteEx _db = new DbHelperSQLiteEx();
        
        /// <summary>
        /// The path is passed to SetConnectionString before either method can run a query against
        /// the table.
        /// </summary>
        public TransParamsDAL(string path) {
            _db.SetConnectionString(path);
        }
        
        public TransParamsModel GetModel() {
            // Every row is fetched, but only the first is read. Rows are ordered newest first,
            // so the most recently added set is the one returned.
            string sql = "select * from TRANSPARAMS order by ROWID desc";
            System.Data.DataTable dt = _db.Query(sql);
            // A null table and an empty table both yield null, so callers must check the result
            // before reading its properties.
            if (((dt != null) 
                        && (dt.Rows.Count > 0))) {
                TransParamsModel model = new TransParamsModel();
                // Each column is copied only when its value is not null and its text is not empty.
                // A DBNull value converts to an empty string, so NULL columns are skipped and the
                // property keeps its default: null for the strings, 0.0 for the doubles. For the
                // numeric fields, a stored NULL and a stored 0 therefore read back the same.
                if (((dt.Rows[0]["NAME"] != null) 
                            && (dt.Rows[0]["NAME"].ToString() != ""))) {
                    model.Name = dt.Rows[0]["NAME"].ToString();
                }
                if (((dt.Rows[0]["TYPE"] != null) 
                            && (dt.Rows[0]["TYPE"].ToString() != ""))) {
                    model.Type = dt.Rows[0]["TYPE"].ToString();
                }
                if (((dt.Rows[0]["DRX"] != null) 
                            && (dt.Rows[0]["DRX"].ToString() != ""))) {
                    model.DRX = Convert.ToDouble(dt.Rows[0]["DRX"]);
                }
                if (((dt.Rows[0]["DRY"] != null) 
                            && (dt.Rows[0]["DRY"].ToString() != ""))) {
                    model.DRY = Convert.ToDouble(dt.Rows[0]["DRY"]);
                }
                if (((dt.Rows[0]["DRZ"] != null) 
                            && (dt.Rows[0]["DRZ"].ToString() != ""))) {
                    model.DRZ = Convert.ToDouble(dt.Rows[0]["DRZ"]);
                }
                if (((dt.Rows[0]["DSC"] != null) 
                            && (dt.Rows[0]["DSC"].ToString() != ""))) {
                    model.DSC = Convert.ToDouble(dt.Rows[0]["DSC"]);
                }
                if (((dt.Rows[0]["DTX"] != null) 
                            && (dt.Rows[0]["DTX"].ToString() != ""))) {
                    model.DTX = Convert.ToDouble(dt.Rows[0]["DTX"]);
                }
                if (((dt.Rows[0]["DTY"] != null) 
                            && (dt.Rows[0]["DTY"].ToString() != ""))) {
                    model.DTY = Convert.ToDouble(dt.Rows[0]["DTY"]);
                }
                if (((dt.Rows[0]["DTZ"] != null) 
                            && (dt.Rows[0]["DTZ"].ToString() != ""))) {
                    model.DTZ = Convert.ToDouble(dt.Rows[0]["DTZ"]);
                }
                return model;
            } else {
                return null;
            }
        }
        
        /// <summary>
        /// Each call inserts a new row and never replaces one. GetModel reads only the newest row,
        /// so earlier sets are no longer returned by it.
        /// </summary>
        public void AddModel(TransParamsModel info) {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("insert into TRANSPARAMS(");
            stringBuilder.Append("NAME,TYPE,DRX,DRY,DRZ,DSC,DTX,DTY,DTZ)");
            stringBuilder.Append(" values (");
            stringBuilder.Append("@name,@type,@drx,@dry,@drz,@drc,@dtx,@dty,@dtz)");
            // Placeholders are matched by name. The sixth one is named @drc but carries DSC into
            // the DSC column, so renaming it means changing the SQL text as well.
            System.Data.SQLite.SQLiteParameter[] parameters = new System.Data.SQLite.SQLiteParameter[] {
                    new System.Data.SQLite.SQLiteParameter("@name", System.Data.DbType.String, 50),
                    new System.Data.SQLite.SQLiteParameter("@type", System.Data.DbType.String, 50),
                    new System.Data.SQLite.SQLiteParameter("@drx", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@dry", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@drz", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@drc", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@dtx", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@dty", System.Data.DbType.Double),
                    new System.Data.SQLite.SQLiteParameter("@dtz", System.Data.DbType.Double)};
            // These indices follow the array above, so index 5 (@drc) receives DSC. If either list
            // is reordered without the other, values land in the wrong columns.
            parameters[0].Value = info.Name;
            parameters[1].Value = info.Type;
            parameters[2].Value = info.DRX;
            parameters[3].Value = info.DRY;
            parameters[4].Value = info.DRZ;
            parameters[5].Value = info.DSC;
            parameters[6].Value = info.DTX;
            parameters[7].Value = info.DTY;
            parameters[8].Value = info.DTZ;
            _db.ExecuteSql(stringBuilder.ToString(), parameters);
        }
    }
}
