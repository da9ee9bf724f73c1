/*
 * Holds one user's record in five string properties named after the UserName, Password, FullName,
 * Contact and Remark columns that UserInfoMana reads and writes. Serializable lets the whole
 * object, private fields included, pass through .NET serialization.
 */
using System;

namespace MilaVo
{
    /// <summary>
    /// 实体类:UserInfo
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        private string _username;
        private string _password;
        private string _fullname;
        private string _contact;
        private string _remark;

        /// <summary>
        /// Leaves every field null; GetModel starts from this and fills only the non-empty columns.
        /// </summary>
        public UserInfo()
        { }

        /// <summary>
        /// Arguments map in the same order as the INSERT column list in UserInfoMana.Add.
        /// </summary>
        public UserInfo(string userName, string pass, string fName, string contact, string remark)
        {
            _username = userName;
            _password = pass;
            _fullname = fName;
            _contact = contact;
            _remark = remark;
        }

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        public string Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
