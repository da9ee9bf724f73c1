/*
 * Runs the create, read, update and delete statements for the UserInfo table through
 * DbHelperSQLite, moving data to and from UserInfo objects. Every single-user method selects its
 * row by UserName and binds values as SQLite parameters, while GetList appends a condition written
 * by the caller. UserName therefore acts as the row key: Update cannot rename a user, and GetModel
 * returns null rather than an empty object when no row matches.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DBUtility;
namespace MilaVo
{
	/// <summary>
	/// 数据访问类:UserInfoMana
	/// </summary>
	public class UserInfoMana
	{
        public UserInfoMana()
		{}
        #region  BasicMethod
        public bool Exists(string UserName)
        {
            // The answer comes from DbHelperSQLite.Exists, given this count(1) query for the name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from UserInfo");
            strSql.Append(" where UserName=@UserName");
            // Every parameter in this class is declared as DbType.String with size 50.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserName", DbType.String,50)			};
            parameters[0].Value = UserName;

            return DbHelperSQLite.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(UserInfo model)
        {
            // Nothing here checks for an existing UserName first. Callers can use Exists before
            // Add; otherwise the table's own constraints decide what a duplicate does.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into UserInfo(");
            strSql.Append("UserName,Password,FullName,Contact,Remark)");
            strSql.Append(" values (");
            strSql.Append("@UserName,@Password,@FullName,@Contact,@Remark)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserName", DbType.String,50),
					new SQLiteParameter("@Password", DbType.String,50),
					new SQLiteParameter("@FullName", DbType.String,50),
					new SQLiteParameter("@Contact", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50)};
            // Values bind by array index to the five parameters, in the order they are declared.
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.FullName;
            parameters[3].Value = model.Contact;
            parameters[4].Value = model.Remark;
            DbHelperSQLite.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(UserInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update UserInfo set ");
            strSql.Append("UserName=@UserName,");
            strSql.Append("Password=@Password,");
            strSql.Append("FullName=@FullName,");
            strSql.Append("Contact=@Contact,");
            strSql.Append("Remark=@Remark");
            // @UserName appears in both SET and WHERE, so the row is found by model.UserName and
            // the name is rewritten to the same value. To rename a user, a caller needs Delete
            // then Add.
            strSql.Append(" where UserName=@UserName ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserName", DbType.String,50),
					new SQLiteParameter("@Password", DbType.String,50),
					new SQLiteParameter("@FullName", DbType.String,50),
					new SQLiteParameter("@Contact", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50)};
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.FullName;
            parameters[3].Value = model.Contact;
            parameters[4].Value = model.Remark;

            int rows = DbHelperSQLite.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when at least one row changed and false when no user has that name.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string UserName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from UserInfo ");
            strSql.Append(" where UserName=@UserName ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserName", DbType.String,50)			};
            parameters[0].Value = UserName;

            // Returns true when at least one row was removed and false when the name was not
            // found.
            int rows = DbHelperSQLite.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体，从SQLite数据库表中
        /// </summary>
        public UserInfo GetModel(string UserName)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserName,Password,FullName,Contact,Remark from UserInfo ");
            strSql.Append(" where UserName=@UserName");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserName", DbType.String,50)			};
            parameters[0].Value = UserName;

            UserInfo model = new UserInfo();
            DataSet ds = DbHelperSQLite.Query(strSql.ToString(), parameters);
            // Only the first row is read, and no row at all gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A database NULL comes back as DBNull, which is not null but turns into an empty
                // string. Such columns, like empty strings, leave the property null.
                if (ds.Tables[0].Rows[0]["UserName"] != null && ds.Tables[0].Rows[0]["UserName"].ToString() != "")
                {
                    model.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Password"] != null && ds.Tables[0].Rows[0]["Password"].ToString() != "")
                {
                    model.Password = ds.Tables[0].Rows[0]["Password"].ToString();
                }
                if (ds.Tables[0].Rows[0]["FullName"] != null && ds.Tables[0].Rows[0]["FullName"].ToString() != "")
                {
                    model.FullName = ds.Tables[0].Rows[0]["FullName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Contact"] != null && ds.Tables[0].Rows[0]["Contact"].ToString() != "")
                {
                    model.Contact = ds.Tables[0].Rows[0]["Contact"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Remark"] != null && ds.Tables[0].Rows[0]["Remark"].ToString() != "")
                {
                    model.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserName,Password,FullName,Contact,Remark ");
            strSql.Append(" FROM UserInfo ");
            // strWhere must not be null, because Trim is called on it. An empty or blank value
            // returns every user; otherwise the text follows the WHERE keyword as written, so
            // "Remark = 'x'" gives "... FROM UserInfo  where Remark = 'x'".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Calls the Query overload without parameters, so any values in strWhere travel inside
            // the SQL text itself.
            return DbHelperSQLite.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
