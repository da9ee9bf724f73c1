/*
 * Exports one user's locus for a chosen time range to an .xls file. Loading fills the user list
 * and sets the range to a full day. Exporting asks for a file name, reads the rows through
 * SysMana.LocusManager.ReadLocus for the range in the two pickers, and writes them with the
 * ExcelNavTrack instance.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// 导出轨迹：把用户在某时间段的实时轨迹导出为 excel
    /// </summary>
    public partial class FormExportLocus : FrmTemplete
    {
        private ExcelNavTrack excelNavTrack = new ExcelNavTrack();

        public FormExportLocus()
        {
            InitializeComponent();
        }

        private void FormExportLocus_Load(object sender, EventArgs e)
        {
            FormViewLocus.FillUsers(cmbUser);
            dtpStart.Value = DateTime.Today;
            // The default range runs from today 00:00:00 to tomorrow 00:00:00.
            dtpEnd.Value = DateTime.Today.AddDays(1);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string user = cmbUser.Text.Trim();
            if (user == "")
            {
                MessageBox.Show("Please choose a user.");
                return;
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel files (*.xls)|*.xls";
            // The suggested file name is the user name, so "bob" gives "bob.xls".
            saveDialog.FileName = user + ".xls";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                if (ExportLocus(user, saveDialog.FileName))
                    MessageBox.Show("The locus was exported.");
                else
                    MessageBox.Show("The locus could not be exported.");
            }
        }

        /// <summary>
        /// 读取轨迹（经度、纬度、记录时间）并写入 excel，工作表以用户名命名
        /// </summary>
        private bool ExportLocus(string user, string fileName)
        {
            DataTable dt;
            try
            {
                dt = SysMana.LocusManager.ReadLocus(user, dtpStart.Value, dtpEnd.Value);
            }
            catch (Exception)
            {
                // A read failure returns false, so the caller shows the generic failure message
                // and the exception text is lost.
                return false;
            }
            // The table name is assigned from the user before the table is handed to the writer.
            dt.TableName = user;
            // The writer's result decides which message btnExport_Click shows.
            return excelNavTrack.WriteNavTrackExcel(dt, fileName);
        }
    }
}
