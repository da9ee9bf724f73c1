/*
 * On load, the About dialog copies the fields of CGlobalVariables.softInfo into its title, its
 * labels and the read-only text box.
 */
using System;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// 关于：软件名称、版本、公司、状态和说明（SystemSettings.xml 中的 SoftInfo）
    /// </summary>
    public partial class FrmAbout : FrmTemplete
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            SoftInfo info = CGlobalVariables.softInfo;
            // When no soft info is loaded, the labels stay blank and the title stays as set in the
            // designer.
            if (info != null)
            {
                this.Text = "About " + info.SoftName;
                labName.Text = info.SoftName;
                labVersion.Text = "Version " + info.SoftVersion;
                labCompany.Text = info.SoftCompany;
                labState.Text = info.SoftState;
                txtAbout.Text = info.SoftAbout;
            }
        }
    }
}
