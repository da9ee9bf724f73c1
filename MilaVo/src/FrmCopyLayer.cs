/*
 * Dialog that copies the layer named in the constructor to a new file in a folder the user picks.
 * On load it shows that name read-only and proposes the name plus a localized suffix as the
 * target, and btnPath fills the folder box from a folder browser. On OK the layer is looked up in
 * the project's map. The target path is then built from folder, name and the source extension, and
 * the layer's CopyTo does the copy. CopyFile separately copies one file together with its
 * companion files, chosen by extension, and all messages come from ResourceSettings by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MilaVo;
using System.IO;
using JalvoVik.Objects;
namespace MilaVo
{
    public partial class FrmCopyLayer : FrmTemplete
    {
        /// <summary>
        /// Checked for null and disposed in the Dispose override of the designer part.
        /// </summary>
        private IContainer components = null;

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCopyLayer));
        private String _layername = "";        

        /// <summary>
        /// strLayerName must name a layer in the map, because the OK handler looks the layer up by
        /// this name.
        /// </summary>
        public FrmCopyLayer(String strLayerName)
        {
            InitializeComponent();
            
            this._layername = strLayerName;
        }
        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="strSrc">源文件名称</param>
        /// <param name="strAim">目标文件名称</param>
        /// <returns>false，复制不成功；true，复制成功</returns>
        public bool CopyFile(string strSrc, string strAim)
        {
            try
            {
                string strFileName = strSrc;
                string strDesFileName = strAim;
                // With overwrite false, File.Copy throws when the target already exists. The catch
                // rethrows, so callers get the exception rather than false.
                System.IO.File.Copy(strFileName, strDesFileName, false);
                if (!System.IO.File.Exists(strDesFileName))
                {
                    return false;
                }

                //复制其他文件
                int ipos = strFileName.LastIndexOf(".");
                string strTempFile = strFileName.Remove(ipos);
                string strTempDesFile = strDesFileName.Remove(strDesFileName.LastIndexOf("."));
                string strStyle = strFileName.Remove(0, ipos);
                // The comparison is case-sensitive, so ".SHP" copies only the main file.
                if (strStyle == ".shp")
                {
                    strFileName = strTempFile + ".shx";
                    strDesFileName = strTempDesFile + ".shx";
                    if (System.IO.File.Exists(strFileName))
                    {
                        System.IO.File.Copy(strFileName, strDesFileName, false);
                        if (!System.IO.File.Exists(strDesFileName))
                        {
                            return false;
                        }
                    }
                    strFileName = strTempFile + ".dbf";
                    strDesFileName = strTempDesFile + ".dbf";
                    if (System.IO.File.Exists(strFileName))
                    {
                        System.IO.File.Copy(strFileName, strDesFileName, false);
                        if (!System.IO.File.Exists(strDesFileName))
                        {
                            return false;
                        }
                    }
                    strFileName = strTempFile + ".prj";
                    strDesFileName = strTempDesFile + ".prj";
                    if (System.IO.File.Exists(strFileName))
                    {
                        System.IO.File.Copy(strFileName, strDesFileName, false);
                    }
                }
                else if (strStyle == ".emd")
                {
                    // An .emd file brings along its same-named .emg file.
                    strFileName = strTempFile + ".emg";
                    strDesFileName = strTempDesFile + ".emg";
                    if (System.IO.File.Exists(strFileName))
                    {
                        System.IO.File.Copy(strFileName, strDesFileName, false);
                        if (!System.IO.File.Exists(strDesFileName))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void CopyLayerForm_Load(object sender, EventArgs e)
        {
            //获取本辞典的多语言值
            String maxLayer = this._resource.GetLangString("0201");
            this.txtSrcLayer.Text = this._layername;
            // Resource code 0201 supplies the suffix for the proposed target name.
            this.txtAimLayer.Text = this._layername + maxLayer;
        }
        //点击确定按钮，复制图层
        private void copyOkBtn_Click(object sender, EventArgs e)
        {
            Layer layer = SysMana.ProjectManager.Map.GetLayer(this._layername);
            String layerPath = layer.Path;
            String aimLayerName = this.txtAimLayer.Text.Trim();
            String aimLayerPath = this.txtPath.Text.Trim();
            
            // The last four characters, for example ".shp", serve as the extension with the dot
            // included.
            String layerStyle = layerPath.Substring(layerPath.Length - 4);
            
            // An empty name is reported before an empty folder, and the form stays open in both
            // cases.
            if (aimLayerName == "")
            {
                MessageBox.Show(this._resource.GetLangString("0202"));
            }
            else if (aimLayerPath == "")
            {
                MessageBox.Show(this._resource.GetLangString("0205"));
            }
            else
            {
                aimLayerPath = aimLayerPath + "\\" + aimLayerName + layerStyle;

                // Only the main file is checked for a clash here. A clash shows message 0206 and
                // no copy is made.
                if (System.IO.File.Exists(aimLayerPath))
                {
                    MessageBox.Show(this._resource.GetLangString("0206"));
                }
                else
                {
                    // Success and failure show different messages, and the dialog stays open
                    // either way.
                    if (layer.CopyTo(aimLayerPath))
                    {
                        MessageBox.Show(this._resource.GetLangString("0203"));
                    }
                    else
                    {
                        MessageBox.Show(this._resource.GetLangString("0204"));
                    }
                }
            }
        }
        //取消按扭
        private void coypCancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            // Cancelling the browser leaves the folder box unchanged.
            System.Windows.Forms.FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = folderDlg.SelectedPath;
            }
        }
    }
}
