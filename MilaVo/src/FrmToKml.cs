/*
 * Turns road data into a KML file. Three radio buttons pick the source type. In the two vector
 * modes, file paths are collected in lsvFiles. In Excel mode, one workbook is read and its header
 * columns are mapped to longitude, latitude and altitude through the combo boxes. A second radio
 * group sets _nType, which goes to CreateKmlFile with the inputs. On convert, IsVial checks the
 * inputs for the current mode, a save dialog gives the output path, and one of the two CreateFile
 * overloads runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.IO;
using NPOI.SS.Util;
using JalvoVik.Objects;
using HSSFCellStyle = NPOI.HSSF.UserModel.HSSFCellStyle;
using HSSFDataFormat = NPOI.HSSF.UserModel.HSSFDataFormat;

namespace MilaVo
{
    public partial class FrmToKml : FrmTemplete
    {
        public FrmToKml()
        {
            InitializeComponent();
        }

        #region "初始化参数"

        /// <summary>
        /// Display type passed to both CreateFile overloads. The rdbD, rdbP, rdbL and rdbR handlers
        /// set it to 0, 1, 2 and 3, and Load leaves it at 0 by checking rdbD.
        /// </summary>
        private int _nType = 0;
        /// <summary>
        /// Gives localized text by key for every dialog filter, dialog title and message box in
        /// this form.
        /// </summary>
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmToKml));

        #endregion


        #region "窗体事件函数"

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmToKml_Load(object sender, EventArgs e)
        {
            //默认矢量文件转换
            this.rdbEmd.Checked = true;
            // Checking rdbEmd fires its handler, which already hides grpExcel. This line also
            // covers the case where rdbEmd was already checked, since then no CheckedChanged event
            // fires.
            this.grpExcel.Visible = false;
            this.rdbD.Checked = true;
        }

        /// <summary>
        /// 添加矢量文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            //电科院数据对接格式添加的文件过滤
            if (this.rdbEmd.Checked)
            {
                // Filters are set only for the two vector modes. This button sits in grpVector,
                // which is hidden while rdbExcel is checked.
                op.Filter = _resource.GetLangString("1201"); //"电科院数据对接格式文件(*.xls)|*.xls";
                op.Title = _resource.GetLangString("1202"); //"请选择道路数据文件";
            }
            else if (this.rdbShp.Checked) //Shp矢量文件添加的文件过滤
            {
                op.Filter = _resource.GetLangString("1203"); //"矢量文件(*.shp)|*.shp";
                op.Title = _resource.GetLangString("1204"); //"请选择道路矢量文件";
            }
            if (op.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is added as is, so the same file can be listed twice.
                // btnConvert_Click later reads each item's text back as a path.
                lsvFiles.Items.Add(op.FileName);
            }
        }

        /// <summary>
        /// 删除矢量文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Removes the focused item, which need not be a selected one. With no focused item,
            // nothing happens.
            ListViewItem lvItem = this.lsvFiles.FocusedItem;
            if (lvItem != null)
            {
                int index = this.lsvFiles.Items.IndexOf(lvItem);
                if (index > -1 && index < this.lsvFiles.Items.Count)
                {
                    lsvFiles.Items.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.lsvFiles.Items.Clear();
        }

        /// <summary>
        /// 打开excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = _resource.GetLangString("1205"); //"Excel文件(*.xls)|*.xls";
            op.Title = _resource.GetLangString("1206");  //"请选择道路数据文件";
            if (op.ShowDialog() == DialogResult.OK)
            {
                // txtPath is enabled only while the path is written and is then disabled again, so
                // its text comes from the dialog and cannot be typed.
                this.txtPath.Enabled = true;
                this.txtPath.Text = op.FileName;
                InitializeLonLatCmb(this.txtPath.Text);
                this.txtPath.Enabled = false;
            }
        }

        /// <summary>
        /// 文件转换按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // IsVial shows its own message and returns false on bad input, so no save dialog
            // appears and nothing is written.
            if (IsVial())
            {
                SaveFileDialog sa = new SaveFileDialog();
                sa.Filter = _resource.GetLangString("1207"); //"KML文件(*.kml)|*.kml";
                if (sa.ShowDialog() == DialogResult.OK)
                {
                    string str = sa.FileName;
                    CreateKmlFile kml = new CreateKmlFile();
                    // Both vector modes share one overload, which takes the paths read from
                    // lsvFiles in list order.
                    if (this.rdbEmd.Checked || this.rdbShp.Checked)
                    {
                       List<string> listPath=new List<string>();
                       foreach (ListViewItem li in this.lsvFiles.Items)
                       {
                           listPath.Add(li.Text);
                       }
                       kml.CreateFile(listPath, str,_nType);
                       // Shown only after CreateFile returns; any exception it throws is not
                       // caught here.
                       MessageBox.Show(_resource.GetLangString("1208")); //"转换成功");
                    }
                    else
                    {
                        string path = this.txtPath.Text;
                        // Combo indices equal sheet column indices, because InitializeLonLatCmb
                        // adds one entry per header cell, blanks included. Alt is not checked by
                        // IsVial, so it is passed as -1 when nothing is selected.
                        int lon = this.cmbLon.SelectedIndex;
                        int lat = this.cmbLat.SelectedIndex;
                        int alt = this.cmbAlt.SelectedIndex;
                        kml.CreateFile(path,str, lon, lat, alt,_nType);
                        MessageBox.Show(_resource.GetLangString("1208"));  //"转换成功");
                    }

                }
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "自定义函数"
        /// <summary>
        /// 初始化经纬度模板
        /// </summary>
        private void InitializeLonLatCmb(string strPath)
        {
            //先判断是否存在文件
            if (File.Exists(strPath))
            {
                // A missing file leaves the combos as they were and shows no message. Any read
                // error, including a null first row, ends in the catch below.
                try
                {
                    HSSFWorkbook book;
                    // The stream is closed once HSSFWorkbook has loaded it, and the workbook is
                    // used from memory afterward.
                    using (FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read)) //读取要导入的excel文件
                    {
                        book = new HSSFWorkbook(file); //保存excel文件信息
                    }
                    HSSFSheet sheet = (HSSFSheet)book.GetSheetAt(0); //获取excel文件中第一个工作表
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(0); //获取工作表中第一行工作数据
                    // LastCellNum is one past the last cell index, so a header in columns A to C
                    // gives 3 and the loop adds indices 0, 1 and 2.
                    int cellCount = row.LastCellNum; //获取第一行的列数
                    // LastRowNum is zero-based, so the check below needs at least three rows: a
                    // header plus one data row gives 1 and is rejected.
                    int rowCount = sheet.LastRowNum; //获取最后一行的行号
                    // Clearing before the checks means a rejected sheet leaves all three combos
                    // empty. IsVial then stops the conversion, because no column is selected.
                    this.cmbLat.Items.Clear();
                    this.cmbLon.Items.Clear();
                    this.cmbAlt.Items.Clear();
                    if (cellCount < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("1209"));  //"格式不满足要求");
                        return;
                    }
                    if (rowCount < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("120A")); //"请先输入数据");
                        return;
                    }
                    for (int i = 0; i < cellCount; i++)
                    {
                        // An empty header cell still adds an empty entry, so each combo index
                        // stays equal to its column index.
                        string str = row.GetCell(i) == null ? string.Empty : row.GetCell(i).ToString().Trim();
                        this.cmbLon.Items.Add(str);
                        this.cmbLat.Items.Add(str);
                        this.cmbAlt.Items.Add(str);

                    }
                    book = null;
                    sheet = null;
                }
                catch (System.Exception)
                {
                    MessageBox.Show(_resource.GetLangString("120B")); //"读取表头错误");
                    return;
                }
            }
        }

        /// <summary>
        /// 判断是否符合条件
        /// </summary>
        /// <returns></returns>
        private bool IsVial()
        {
            // Excel mode needs an existing file and two different columns for longitude and
            // latitude.
            if (this.rdbExcel.Checked)
            {
                if (!File.Exists(this.txtPath.Text))
                {
                    MessageBox.Show(_resource.GetLangString("120C"));  //"选择文件不存在，请重新选择");
                    return false;
                }
                int lon = this.cmbLon.SelectedIndex;
                int lat = this.cmbLat.SelectedIndex;
                if (lon == -1 || lat == -1)
                {
                    MessageBox.Show(_resource.GetLangString("120D")); //"请选择经纬度列");
                    return false;
                }
                if (lon == lat)
                {
                    MessageBox.Show(_resource.GetLangString("120E"));  //"经纬度不能为同一列");
                    return false;
                }
            }
            else
            {
                // Both vector modes need at least one listed file. Whether the listed files exist
                // is not checked here.
                if (!(this.lsvFiles.Items.Count > 0))
                {
                    MessageBox.Show(_resource.GetLangString("120F")); //"请至少添入一条数据");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region "单选转换类型" 

        private void rdbEmd_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button loses its check, so only the newly checked
            // button switches which panel is shown.
            if (this.rdbEmd.Checked)
            {
                this.grpExcel.Visible = false;
                this.grpVector.Visible = true;
            }
        }

        private void rdbShp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbShp.Checked)
            {
                this.grpExcel.Visible = false;
                this.grpVector.Visible = true;
            }
        }

        private void rdbExcel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbExcel.Checked)
            {
                this.grpExcel.Visible = true;
                this.grpVector.Visible = false;
            }
        }
         #endregion

        #region "显示类型"

        private void rdbD_CheckedChanged(object sender, EventArgs e)
        {
            // Guarded the same way, so only the newly checked display button writes _nType.
            if (this.rdbD.Checked)
            {
                _nType = 0;
            }
        }

        private void rdbP_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbP.Checked)
            {
                _nType = 1;
            }
        }

        private void rdbL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbL.Checked)
            {
                _nType = 2;
            }
        }

        private void rdbR_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbR.Checked)
            {
                _nType = 3;
            }
        }

        #endregion       	
    }

}
