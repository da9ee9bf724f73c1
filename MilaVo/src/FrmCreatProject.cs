using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 新建工程: asks for the folder and name of a new project and creates it in the Project the
    /// caller assigns, through CMapEvent.CreateProject.
    /// </summary>
    public partial class FrmCreatProject : FrmTemplete
    {
        #region Properties
        public Project Project
        {
            get { return m_project; }
            set { m_project = value; }
        }
        #endregion

        #region Members
        private Project m_project;
        /// <summary>
        /// 0 creates a new project, the only mode the program opens the form with; no other mode
        /// is known, so it is kept but not read.
        /// </summary>
        private int m_nMode = 0;
        #endregion

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCreatProject));

        #region Constructor And Destructor

        public FrmCreatProject(int nMode)
        {
            InitializeComponent();

            m_nMode = nMode;
        }
        #endregion

        #region Events

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.SelectedPath = txtFolder.Text;
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderDlg.SelectedPath;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strFolder = txtFolder.Text.Trim();
            string strName = txtProjectName.Text.Trim();

            if (strFolder == "")
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0801"));
            }
            else if (strName == "")
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0802"));
            }
            else if (File.Exists(Path.Combine(strFolder, strName + ".emp"))) //同名工程
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0803"));
            }
            else
            {
                CMapEvent mapEvent = new CMapEvent();
                mapEvent.Project = m_project;
                if (mapEvent.CreateProject(strFolder, strName))
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0804"));
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
