using System;
using System.Windows.Forms;

namespace MilaVo
{
    /// <summary>
    /// GNSS 数据后处理：对选中的图层逐个执行 PostProcessOperator.PostProcessLayer，结果写入“图层名_pp”
    /// </summary>
    public partial class FrmDataPostProcess : FrmTemplete
    {
        public FrmDataPostProcess()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Multiselect = true;
            openDialog.Filter = "Layer files (*.emd)|*.emd";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in openDialog.FileNames)
                {
                    // Contains compares full path strings, so choosing the same file again does
                    // not add a duplicate entry.
                    if (!lstLayers.Items.Contains(file))
                        lstLayers.Items.Add(file);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and RemoveAt(-1) would throw.
            if (lstLayers.SelectedIndex != -1)
                lstLayers.Items.RemoveAt(lstLayers.SelectedIndex);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (lstLayers.Items.Count == 0)
            {
                MessageBox.Show("Please add the layers to post-process.");
                return;
            }
            PostProcessOperator ppOperator = new PostProcessOperator();
            // The operator's progress messages go straight to the status label through SetText.
            ppOperator.OnSetText = SetText;
            string failed = "";
            foreach (string layerPath in lstLayers.Items)
            {
                try
                {
                    ppOperator.PostProcessLayer(layerPath);
                }
                catch (Exception)
                {
                    // Each name is added with a leading space, so if a.emd and b.emd fail the
                    // status reads "Post-processing failed for: a.emd b.emd".
                    failed += " " + System.IO.Path.GetFileName(layerPath);
                }
            }
            SetText(failed == "" ? "Post-processing finished." : "Post-processing failed for:" + failed);
        }

        /// <summary>
        /// 显示后处理进度
        /// </summary>
        private void SetText(string str)
        {
            labStatus.Text = str;
            // The loop runs on the UI thread, so the label is repainted immediately here;
            // otherwise it would not redraw until the run ended.
            labStatus.Refresh();
        }
    }
}
