/*
 * Dialog that asks for a user name and a time range and then reads that user's locus in two forms.
 * On OK it runs both reads and publishes the inputs and results through read-only properties. It
 * closes with DialogResult.OK only when the first read returns rows, so callers should read the
 * properties only after an OK result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// 查看轨迹：选择用户和时间段，从 RealTimeLocus.db 读取轨迹
    /// </summary>
    public partial class FormViewLocus : FrmTemplete
    {
        /// <summary>
        /// Set in btnOK_Click before validation, so these hold the last attempt's values even if
        /// the dialog is cancelled.
        /// </summary>
        public string UserName { get; private set; }
        public DateTime StartDateTime { get; private set; }
        public DateTime EndDateTime { get; private set; }
        public DataTable QueryResultDt { get; private set; }
        public DataTable QueryResultDtBMap { get; private set; }

        public FormViewLocus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用 UserInfoDB.db 中的用户名填充下拉框（也可直接输入用户名）
        /// </summary>
        internal static void FillUsers(ComboBox cmbUser)
        {
            // With no user manager the list stays empty, but a name can still be typed.
            if (SysMana.UserMana == null)
                return;
            foreach (DataRow row in SysMana.UserMana.GetList("").Rows)
                cmbUser.Items.Add(row["UserName"].ToString());
        }

        private void FormViewLocus_Load(object sender, EventArgs e)
        {
            FillUsers(cmbUser);
            // The default range covers one full day: for example, 00:00:00 today to 00:00:00
            // tomorrow.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddDays(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UserName = cmbUser.Text.Trim();
            StartDateTime = dtpStart.Value;
            EndDateTime = dtpEnd.Value;
            if (UserName == "")
            {
                MessageBox.Show("Please choose a user.");
                return;
            }
            try
            {
                QueryResultDt = SysMana.LocusManager.ReadLocus(UserName, StartDateTime, EndDateTime);
                QueryResultDtBMap = SysMana.LocusManager.ReadLocusBMap(UserName, StartDateTime, EndDateTime);
            }
            catch (Exception)
            {
                // An exception from either read lands here, and the row check below then shows the
                // no-locus message.
                QueryResultDt = null;
            }
            // 主窗口以最后一个点为地图中心，所以没有点时不返回 OK
            if (QueryResultDt == null || QueryResultDt.Rows.Count == 0)
            {
                MessageBox.Show("No locus of " + UserName + " in this time range.");
                return;
            }
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
