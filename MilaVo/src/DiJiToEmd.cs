/*
 * Lets the user pick a folder and runs its conversion through one shared DiJiToEmdUitl instance,
 * reporting progress on two bars and the outcome in a status label.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// 地籍资料转换：把地籍档资料夹（COA、CTL、BNP、PAR、DIS）转换为 emp 专案及四个图层
    /// </summary>
    public partial class DiJiToEmd : FrmTemplete
    {
        private DiJiToEmdUitl _convertor = new DiJiToEmdUitl();

        public DiJiToEmd()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                txtFolder.Text = dialog.SelectedPath;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Trailing separators are trimmed so that Path.GetFileName returns the folder's own
            // name. For example, "C:\data\Lot5\" becomes "C:\data\Lot5", and the reported project
            // path is "C:\data\Lot5\Lot5".
            string folder = txtFolder.Text.TrimEnd('\\', '/');
            if (!Directory.Exists(folder))
            {
                MessageBox.Show("Please choose the folder of the cadastral files.");
                return;
            }
            prgSum.Value = 0;
            prgSub.Value = 0;
            labStatus.Text = "Converting...";
            // The label is repainted now because the conversion runs synchronously on the UI
            // thread.
            labStatus.Refresh();
            try
            {
                // The status text treats a false result as a folder without a *.COA file.
                if (_convertor.ConvertToEmd(folder, prgSum, prgSub))
                    labStatus.Text = "The project was written to " + Path.Combine(folder, Path.GetFileName(folder)) + ".";
                else
                    labStatus.Text = "The conversion failed: the folder needs a *.COA file.";
            }
            catch (Exception ex)
            {
                // Any exception ends up in the status label and is not passed on.
                labStatus.Text = "The conversion failed: " + ex.Message;
            }
        }
    }
}
