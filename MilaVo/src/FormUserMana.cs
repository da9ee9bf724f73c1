/*
 * Manages the field users in the user store through a grid and a row of text boxes. The grid is
 * rebound from SysMana.UserMana on load and after every successful add, edit or delete. Selecting
 * a row copies it into the text boxes, and those boxes are the only input the three buttons read.
 * The trimmed user name is the key for every lookup, so the same text box decides which user is
 * added, updated or removed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// 外业用户管理：列出、增加、修改、删除 UserInfoDB.db 中的用户
    /// </summary>
    public partial class FormUserMana : FrmTemplete
    {
        /// <summary>
        /// 打开本窗口的主窗口
        /// </summary>
        public Form mfrm = null;

        public FormUserMana()
        {
            InitializeComponent();
        }

        private void FormUserMana_Load(object sender, EventArgs e)
        {
            LoadUsers();
        }

        /// <summary>
        /// 加载用户列表（密码列不显示）
        /// </summary>
        private void LoadUsers()
        {
            // The grid is rebound on every reload, so the Password column has to be hidden again
            // each time; the check skips hiding when the list has no such column.
            dgvUsers.DataSource = SysMana.UserMana.GetList("");
            if (dgvUsers.Columns.Contains("Password"))
                dgvUsers.Columns["Password"].Visible = false;
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or nothing is selected, and the text boxes
            // then keep their last values.
            if (dgvUsers.CurrentRow == null)
                return;
            DataRowView row = dgvUsers.CurrentRow.DataBoundItem as DataRowView;
            if (row != null)
            {
                txtUserName.Text = row["UserName"].ToString();
                // The hidden password is still copied into its box, so an edit that leaves it
                // untouched saves the same password back.
                txtPassword.Text = row["Password"].ToString();
                txtFullName.Text = row["FullName"].ToString();
                txtContact.Text = row["Contact"].ToString();
                txtRemark.Text = row["Remark"].ToString();
            }
        }

        private UserInfo GetInputUser()
        {
            // Only the user name is trimmed; the password and other fields are passed exactly as
            // typed, spaces included.
            return new UserInfo(txtUserName.Text.Trim(), txtPassword.Text, txtFullName.Text, txtContact.Text, txtRemark.Text);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            UserInfo user = GetInputUser();
            // The name is compared after trimming, so an entry of only spaces is rejected here.
            if (user.UserName == "")
            {
                MessageBox.Show("Please enter a user name.");
                return;
            }
            // Duplicate names are refused before anything is written.
            if (SysMana.UserMana.Exists(user.UserName))
            {
                MessageBox.Show("The user " + user.UserName + " already exists.");
                return;
            }
            SysMana.UserMana.Add(user);
            //在 RealTimeLocus.db 中为新用户建轨迹表；用户删除后再添加时表已存在，沿用
            try
            {
                // The user row is already saved at this point, so if table creation fails the user
                // stays added and the list still reloads.
                SysMana.LocusManager.CreatLocusTable(user.UserName);
                SysMana.LocusManager.CreatLocusTableBMap(user.UserName);
            }
            catch (Exception)
            {
            }
            LoadUsers();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            UserInfo user = GetInputUser();
            // Short-circuit order means Update is never called with an empty name; a false result
            // from Update shows the same message.
            if (user.UserName == "" || !SysMana.UserMana.Update(user))
            {
                MessageBox.Show("Select an existing user to edit (the user name cannot be changed).");
                return;
            }
            LoadUsers();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = txtUserName.Text.Trim();
            // The user must exist before the confirmation is shown, so a stale or mistyped name
            // gets no prompt.
            if (name == "" || !SysMana.UserMana.Exists(name))
            {
                MessageBox.Show("Select an existing user to delete.");
                return;
            }
            if (MessageBox.Show("Delete the user " + name + "?", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SysMana.UserMana.Delete(name);
                LoadUsers();
            }
        }
    }
}
