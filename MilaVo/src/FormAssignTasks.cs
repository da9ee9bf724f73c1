/*
 * Assigns a task file to a user by uploading it to the service under a per-user path, and lists
 * the tasks already assigned. Loading fills the user list and reads the task list. Assigning
 * checks the input and SysMana.DataTrans, sends the file in base64 pieces, and then refreshes the
 * list. The last piece always goes through EndUploadLayerFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MilaVo
{
    /// <summary>
    /// 分配任务：把任务文件上传到服务器数据目录的 Task\用户名\ 下，外业设备通过 GetUeserTask 取得自己的任务
    /// </summary>
    public partial class FormAssignTasks : FrmTemplete
    {
        /// <summary>
        /// 每次上传的字节数
        /// </summary>
        private const int PieceSize = 65536;

        public FormAssignTasks()
        {
            InitializeComponent();
        }

        private void FormAssignTasks_Load(object sender, EventArgs e)
        {
            FormViewLocus.FillUsers(cmbUser);
            RefreshTasks();
        }

        /// <summary>
        /// 列出服务器上已分配的任务（"用户名|Task/用户名/文件"）
        /// </summary>
        private void RefreshTasks()
        {
            lstTasks.Items.Clear();
            // With no service, the list stays empty and no error is shown.
            if (SysMana.DataTrans == null)
                return;
            try
            {
                lstTasks.Items.AddRange(SysMana.DataTrans.GetUeserTask());
            }
            catch (Exception)
            {
                // A failed read becomes a single message row in the list.
                lstTasks.Items.Add("The task list could not be read from the service.");
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "All files (*.*)|*.*";
            if (openDialog.ShowDialog() == DialogResult.OK)
                txtFile.Text = openDialog.FileName;
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            string user = cmbUser.Text.Trim();
            // An empty user name or a missing file stops the assignment before anything is sent.
            if (user == "" || !File.Exists(txtFile.Text))
            {
                MessageBox.Show("Please choose a user and a task file.");
                return;
            }
            if (SysMana.DataTrans == null)
            {
                MessageBox.Show("Please start the service first.");
                return;
            }
            try
            {
                UploadTask(user, txtFile.Text);
                RefreshTasks();
                MessageBox.Show("The task was assigned to " + user + ".");
            }
            catch (Exception ex)
            {
                MessageBox.Show("The task could not be assigned: " + ex.Message);
            }
        }

        /// <summary>
        /// 分段上传任务文件，最后一段用 EndUploadLayerFile 结束，此后该任务才对外业可见
        /// </summary>
        private void UploadTask(string user, string file)
        {
            // For user "bob" and file "C:\t\a.xml", the name is "Task\bob\a.xml".
            string name = "Task\\" + user + "\\" + Path.GetFileName(file);
            byte[] data = File.ReadAllBytes(file);
            XmlDocument doc = new XmlDocument();
            int serialNo = 0;
            int offset = 0;
            do
            {
                // For 150000 bytes, the pieces are 65536, 65536 and 18928. An empty file gives one
                // zero-length piece, because the do-while loop always runs once.
                int length = Math.Min(PieceSize, data.Length - offset);
                XmlNode[] bytes = new XmlNode[] { doc.CreateTextNode(Convert.ToBase64String(data, offset, length)) };
                // Only the final piece goes through EndUploadLayerFile. The offset > 0 flag is
                // false only for the first piece.
                if (offset + length < data.Length)
                    SysMana.DataTrans.UploadLayerFile(serialNo, name, offset > 0, length, bytes);
                else
                    SysMana.DataTrans.EndUploadLayerFile(serialNo, name, offset > 0, length, bytes);
                offset += length;
                // serialNo counts the pieces from 0.
                serialNo++;
            } while (offset < data.Length);
        }
    }
}
