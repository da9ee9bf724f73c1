/*
 * Builds a point layer in the open map project from one of two sources: a list of coordinates
 * typed in by hand, or the first sheet of a .xls workbook. Two radio buttons pick the source.
 * Their Click handlers keep them opposite, and their CheckedChanged handlers enable one group box
 * and clear the inputs of the other. For a workbook, btnPath loads the header row into three
 * column pickers, and btnOk passes the chosen column indexes to CreatLayerFromExcel, which adds
 * one feature per valid data row plus text attributes. For the list, CreatLayerFromList reads the
 * rows through GetPoints. Both paths build geometry through GetGeometry and wrap their edits in
 * BeginTrans/Commit, and CTransParamsInfo is a separate plain holder of a name, a type label and
 * transform parameters.
 */
using System;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JalvoVik.Objects;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using JalvoVik;
namespace MilaVo
{
    /// <summary>
    /// Dialog form built on FrmTemplete. All state lives in its controls, so the import methods
    /// read the list view, text box and combo boxes directly when btnOk is clicked.
    /// </summary>
    public class FrmExcelToEmd : FrmTemplete
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every message, the dialog filter and title, and the default layer name are fetched
        /// through GetLangString by key at the moment they are needed.
        /// </summary>
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmExcelToEmd));
        public FrmExcelToEmd()
        {
            InitializeComponent();
        }
        #region 窗体事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmExcelToEmd_Load(object sender, EventArgs e)
        {
            // The form opens in list mode. Setting Checked to the value it already has raises no
            // CheckedChanged, so the file group is disabled directly below instead of relying on
            // chbFile_CheckedChanged.
            this.chbInput.Checked = true;
            this.chbFile.Checked = false;
            this.grbFiles.Enabled = false;
        }
        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The point is read only when the input dialog returns OK; any other result adds
            // nothing.
            FrmInputPoint frmPoint = new FrmInputPoint();
            if (frmPoint.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ListViewItem lsv_Item = new ListViewItem();
                // Row layout is X as item text, then Y and Z as subitems. GetPoints reads them
                // back as SubItems[0], [1] and [2], where SubItems[0] is the item text itself.
                lsv_Item.Text = frmPoint.Point3D.X.ToString();
                this.lsvPoints.Items.Add(lsv_Item);//添加一行
                lsv_Item.SubItems.Add(frmPoint.Point3D.Y.ToString());//给该行赋值  
                lsv_Item.SubItems.Add(frmPoint.Point3D.Z.ToString());
            }
        }
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Removes every selected row. lsvPoints_SelectedIndexChanged disables btnDel whenever
            // the selection becomes empty.
            foreach (ListViewItem lv in this.lsvPoints.SelectedItems)
            {
                this.lsvPoints.Items.Remove(lv);
            }
        }

        /// <summary>
        /// 清空按钮事件
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Clears all rows, whatever is selected.
            this.lsvPoints.Items.Clear();
        }

        /// <summary>
        /// 导入excel路径按钮事件
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The filter and title strings come from the resource keys; their text is not fixed
            // here.
            fileDialog.Filter = _resource.GetLangString("0C01");
            fileDialog.Title = _resource.GetLangString("0C02");
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // On OK, the path is shown and the header row is loaded into the column pickers.
                // On cancel, the previous path and column lists stay as they were.
                this.txtPath.Text = fileDialog.FileName;
                InitializeLonLatCmb(this.txtPath.Text);
            }
        }

        /// <summary>
        /// 导入按钮事件
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //根据图层excle导入创建点图层
            if (this.chbFile.Checked)
            {
                //路径判断
                if (this.txtPath.Text.Trim() == "")
                {
                    MessageBox.Show(_resource.GetLangString("0C03"));
                    return;
                }
                string strPath = this.txtPath.Text;
                // Each failed check shows its message and returns before this.Close(), so the
                // dialog stays open for the user to correct the input.
                if (!File.Exists(strPath))
                {
                    MessageBox.Show(_resource.GetLangString("0C04"));
                    return;
                }
                //对应列判断
                int nIndexLat = this.cmbLat.SelectedIndex;
                int nIndexLon = this.cmbLon.SelectedIndex;
                // The elevation column is optional. A SelectedIndex of -1 is passed through as nZ,
                // and CreatLayerFromExcel then sets Z to 0 for every row and skips no attribute
                // column for it.
                int nIndexVer = this.cmbVer.SelectedIndex;
                // Combo indexes equal spreadsheet column numbers because InitializeLonLatCmb adds
                // one item per header cell in column order. Example: choosing the third item
                // selects column 2.
                if (nIndexLat == -1 || nIndexLon == -1)
                {
                    MessageBox.Show(_resource.GetLangString("0C05"));
                    return;
                }

                // The longitude column becomes nX, the latitude column nY and the elevation column
                // nZ, so X holds longitude and Y holds latitude.
                if (CreatLayerFromExcel(strPath, nIndexLon, nIndexLat, nIndexVer))
                {
                    MessageBox.Show(_resource.GetLangString("0C06"));
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0C07"));
                }
                

            }
            //根据输入列表创建点图层
            else if (this.chbInput.Checked)
            {
                //判断是否需要创建图层
                int nCount = this.lsvPoints.Items.Count;
                // An empty list shows a message and returns without closing, so no empty layer is
                // created.
                if (nCount <= 0)
                {
                    MessageBox.Show(_resource.GetLangString("0C08"));
                    return;
                }
                if (CreatLayerFromList())
                {
                    MessageBox.Show(_resource.GetLangString("0C06"));
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0C07"));
                }

            }
            // Reached after either import branch whether it succeeded or failed, and also when
            // neither radio button is checked; the form closes after the result message.
            this.Close();
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without creating or changing any layer.
            this.Close();
        }

        /// <summary>
        /// 输入列表选择按钮
        /// </summary>
        private void chbInput_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbInput.Checked)
            {
                this.grbInput.Enabled = true;
            }
            else
            {
                this.grbInput.Enabled = false;
                // Leaving list mode discards the entered points, so switching back to it starts
                // with an empty list.
                this.lsvPoints.Items.Clear();
            }

        }

        /// <summary>
        /// EXCEL文件导入选择按钮
        /// </summary>
        private void chbFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbFile.Checked)
            {
                this.grbFiles.Enabled = true;
            }
            else
            {
                this.grbFiles.Enabled = false;
                this.txtPath.Text = "";
                this.cmbLon.Items.Clear();
                this.cmbLat.Items.Clear();
                // Clearing the pickers also drops their selections, so returning to file mode
                // needs a new browse before btnOk passes the column check.
                this.cmbVer.Items.Clear();
            }

        }
        #endregion

        #region  私有方法
        /// <summary>
        /// 初始化序列下拉列表
        /// </summary>
        /// <param name="strPath"></param>
        private void InitializeLonLatCmb(string strPath)
        {

            // A path to a file that does not exist is ignored silently, and the pickers keep their
            // contents.
            if (File.Exists(strPath))
            {
                try
                {
                    // HSSFWorkbook reads only the binary .xls format. Another format, or a file
                    // the stream cannot open, throws and ends in the catch below.
                    FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                    HSSFWorkbook Workbook = new HSSFWorkbook(file);
                    HSSFSheet Sheet = (HSSFSheet)Workbook.GetSheetAt(0);
                    DataTable Table = new DataTable();

                    // Row 0 is taken as the header. A sheet with no row 0 makes the LastCellNum
                    // call throw, which shows the generic error.
                    HSSFRow HeadRow = (HSSFRow)Sheet.GetRow(0);

                    // LastCellNum is the index of the last cell plus one, so it counts gaps too.
                    // Example: header cells in columns 0 and 3 give 4.
                    int CellCount = HeadRow.LastCellNum;
                    // LastRowNum is the zero-based index of the last row, so a value below 1 means
                    // there is no data row under the header.
                    int lastRows = Sheet.LastRowNum;
                    // The pickers are cleared before the size checks, so a rejected file leaves
                    // all three empty and btnOk then refuses to import.
                    this.cmbLat.Items.Clear();
                    this.cmbLon.Items.Clear();
                    this.cmbVer.Items.Clear();
                    // At least two columns are needed, one each for X and Y.
                    if (CellCount < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("0C09")); return;
                    }

                    if (lastRows < 1)
                    {
                        MessageBox.Show(_resource.GetLangString("0C0A")); return;
                    }

                    for (int j = 0; j < CellCount; j++)
                    {
                        // Convert.ToString of a missing cell gives an empty string, so an empty
                        // item is still added and each combo index keeps matching its column
                        // number.
                        string strName = Convert.ToString(HeadRow.GetCell(j));
                        this.cmbLon.Items.Add(strName);
                        this.cmbLat.Items.Add(strName);
                        this.cmbVer.Items.Add(strName);

                    }
                    Workbook = null; Sheet = null;
                }
                catch (Exception)
                {
                    // Any failure while reading the workbook shows one generic message.
                    MessageBox.Show(_resource.GetLangString("0C0B"));
                }
            }
        }
        /// <summary>
        /// 获取图层，如果没有就创建
        /// </summary>
        /// <returns></returns>
        private Layer GetLayer()
        {
            //判断图层是否存在
            int layerCount = SysMana.ProjectManager.Map.LayerCount;

            // Reuses the first vector layer whose name equals the resource default name. Layers of
            // other types with that name are passed over.
            for (int i = 0; i < layerCount; i++)
            {
                Layer layer = SysMana.ProjectManager.Map.GetLayer(i);
                if (layer.Name == _resource.GetLangString("0C0C") && layer.Type == LayerType.Vector)
                {
                    return layer;
                }
            }
            string path = SysMana.ProjectManager.Path;
            // Keeps the project directory with its trailing separator. If the path has no
            // separator, the index is -1, Remove(0) yields an empty string, and the layer path is
            // only the file name.
            int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            path = path.Remove(index + 1);
            path = path + _resource.GetLangString("0C0C") + ".emd";
            // A new layer is always created as GeoPoint6D, which CreatLayerFromList accepts as a
            // point type.
            Layer layer1 = SysMana.ProjectManager.Map.CreateLayer(GeometryType.GeoPoint6D, path);

            return layer1;

        }

        /// <summary>
        /// 获取坐标列表
        /// </summary>
        /// <returns></returns>
        private List<Point3D> GetPoints()
        {
            // X and Y are parsed with double.Parse in the current culture. Text that does not
            // parse throws out of this method and makes CreatLayerFromList return false.
            List<Point3D> listPonits = new List<Point3D>();
            int lsvCount = this.lsvPoints.Items.Count;
            for (int i = 0; i < lsvCount; i++)
            {
                Point3D pt3D;
                pt3D = new Point3D();
                ListViewItem item = this.lsvPoints.Items[i];
                pt3D.X = double.Parse(item.SubItems[0].Text.ToString().Trim());
                pt3D.Y = double.Parse(item.SubItems[1].Text.ToString().Trim());
                try
                {
                    // Any failure here, whether unparsable text or a missing third subitem, leaves
                    // Z at 0 instead of failing the whole import.
                    pt3D.Z = double.Parse(item.SubItems[2].Text.ToString().Trim());
                }
                catch (Exception)
                {
                    pt3D.Z = 0;
                }
                listPonits.Add(pt3D);
            }

            return listPonits;
        }

        /// <summary>
        /// 创建图层
        /// </summary>
        /// <returns></returns>
        private bool CreatLayerFromList()
        {
            try
            {
                // Returns false when no project is open, no layer is found, the layer is not a
                // point type or no cursor is returned. Any exception also returns false.
                bool ret = false;
                JalvoVik.Objects.Layer layer = null;
                if (SysMana.ProjectManager.IsOpen)
                {
                    layer = GetLayer();
                    if (layer == null)
                        return ret;

                    // Any layer GetLayer returns passed its vector-type check or was created as
                    // GeoPoint6D before reaching this cast.
                    VectorLayer vLayer = layer as VectorLayer;
                    if (vLayer.GeometryType == GeometryType.GeoPoint ||
                        vLayer.GeometryType == GeometryType.GeoPoint3D ||
                        vLayer.GeometryType == GeometryType.GeoPoint6D)
                    {

                        QueryDef qDef = new QueryDef();
                        // An empty QueryDef yields the cursor that new features are added through.
                        DataCursor cursor = vLayer.Query(qDef);

                        if (cursor == null)
                            return ret;

                        // The transaction starts only after a cursor exists. An exception before
                        // Commit goes straight to the catch, so Commit is not reached.
                        vLayer.BeginTrans();

                        //获取坐标、
                        List<Point3D> pt3ds = GetPoints();
                        //添加点坐标
                        for (int i = 0; i < pt3ds.Count; i++)
                        {
                            // Features from the list carry geometry only. PrepareField is not
                            // called because no attribute values are set.
                            Feature f = new Feature();
                            //添加几何图形
                            Geometry geo = GetGeometry(vLayer, pt3ds[i]);
                            // The point-type check above makes GetGeometry return a value here, so
                            // every listed point gets its geometry.
                            if (geo != null)
                            {
                                f.SetGeometry(geo);
                            }

                            cursor.AddFeature(f);

                        }
                        vLayer.Commit();

                        ret = true;
                    }
                }
                return ret;
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// 获取图层
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Layer GetLayer(string path)
        {
            // The layer is named after the spreadsheet file, without ".xls" and without the
            // directory. For example, "D:\data\pts.xls" gives "pts". With no directory separator, the
            // resource default name is used.
            path = path.Replace(".xls", "");
            int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            string strName = _resource.GetLangString("0C0C");
            if (index != -1)
            {
                strName = path.Remove(0, index + 1);

            }
            if (SysMana.ProjectManager.IsOpen)
            {
                // Looks the layer up by name only, with no type check, unlike the parameterless
                // GetLayer.
                Layer layer = SysMana.ProjectManager.Map.GetLayer(strName);
                if (layer == null)
                {
                    string path1 = SysMana.ProjectManager.Path;
                    int index1 = path1.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    // Remove(index1 + 1) keeps the project directory with its trailing separator.
                    // For example, "D:\proj\a" gives "D:\proj\", so the new .emd file sits beside
                    // the project file.
                    path1 = path1.Remove(index1 + 1);
                    path1 = path1 + strName + ".emd";
                    // Created as GeoPoint6D, so GetGeometry wraps each point as a GeoPoint6D for
                    // this layer.
                    layer = SysMana.ProjectManager.Map.CreateLayer(GeometryType.GeoPoint6D, path1);
                    return layer;
                }
            }

            return null;
        }
        /// <summary>
        /// 创建字段
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="names"></param>
        private void CreateField(VectorLayer layer, List<string> names)
        {
            foreach (string name in names)
            {
                // A new field is added only for a name whose lookup gives a negative index, so
                // fields already on the layer are kept as they are.
                int nIndex = layer.GetFieldIndexbyName(name);
                if (nIndex < 0)
                {
                    FieldInfo fildInfo = new FieldInfo();
                    // Every imported column becomes a text field, whatever the cells hold. Numbers
                    // are later stored as their string form.
                    fildInfo.nType = FieldType.Text;
                    fildInfo.strName = name;
                    fildInfo.strDescription = "文本";
                    layer.AddField(fildInfo);
                }
            }
        }
        /// <summary>
        /// 获取几何
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        private Geometry GetGeometry(VectorLayer layer, Point3D pt)
        {
            // Picks the point class that matches the layer's geometry type. Conversion to 2D or 6D
            // goes through CTypeConver, and Z reaches the 3D case unchanged.
            switch (layer.GeometryType)
            {
                case GeometryType.GeoPoint:
                    Point2D pt2D = CTypeConver.P3DToP2D(pt);
                    return new GeoPoint() { Point = pt2D };
                case GeometryType.GeoPoint3D:
                    Point3D pt3D = pt;
                    return new GeoPoint3D() { Point = pt3D };
                case GeometryType.GeoPoint6D:
                    Point6D pt6D = CTypeConver.P3DToP6D(pt);
                    return new GeoPoint6D() { Point = pt6D };
                default: break;
            }
            // Returned for any non-point geometry type. Callers check for null before SetGeometry.
            return null;           
            
        }
        /// <summary>
        /// 创建图层从excal文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        /// <param name="nZ"></param>
        /// <returns></returns>
        private bool CreatLayerFromExcel(string strPath, int nX, int nY, int nZ)
        {
            try
            {
                bool ret = false;
                // Reads the first sheet and its header row in the same way as InitializeLonLatCmb,
                // so the column indexes chosen there apply here.
                FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                HSSFWorkbook Workbook = new HSSFWorkbook(file);
                HSSFSheet Sheet = (HSSFSheet)Workbook.GetSheetAt(0);
                DataTable Table = new DataTable();

                HSSFRow HeadRow = (HSSFRow)Sheet.GetRow(0);

                // Every data row is compared with this header cell count below.
                int CellCount = HeadRow.LastCellNum;
                int lastRows = Sheet.LastRowNum;
                //获取列
                List<string> names = new List<string>();
                // Collects header names from all columns except X, Y and Z. These names become the
                // text fields and, later, the keys for the attribute values.
                for (int j = 0; j < CellCount; j++)
                {
                    if (j == nX || j == nY || j == nZ)
                    {
                        continue;
                    }
                    if (HeadRow.GetCell(j) != null)
                    {
                        names.Add(HeadRow.GetCell(j).ToString());
                    }
                }
                //创建图层
                Layer layer = GetLayer(strPath);
                Point6D pt6D;
                // One pt6D is shared by all rows, and only its Z is read back, into pt3D.Z. Each
                // row sets Z before reading it, so no value carries over between rows.
                pt6D = new Point6D();
                pt6D.Type = PointType.DrawPoint;
                // When GetLayer returns null, nothing is edited and ret stays false.
                if (layer != null)
                {
                    VectorLayer vLayer = layer as VectorLayer;
                    //创建字段
                    CreateField(vLayer, names);
                    //开始编辑图层
                    vLayer.BeginTrans();
                    QueryDef qDef = new QueryDef();
                    DataCursor cursor = vLayer.Query(qDef);
                    // A null cursor skips all rows and leaves ret false, but Commit below still
                    // runs.
                    if (cursor != null)
                    {
                        // Data rows run from 1 to lastRows inclusive, skipping the header.
                        // Example: LastRowNum 3 reads rows 1, 2 and 3.
                        for (int i = 1; i <= lastRows; i++)
                        {
                            // The empty catch swallows any failure in a row, so one bad row does
                            // not stop the rest.
                            try
                            {
                                //获取行
                                IRow HSSRow = (HSSFRow)Sheet.GetRow(i);
                                // A row is imported only if its LastCellNum equals the header's.
                                // Example: with 5 header cells, a row whose last filled cell is
                                // column 3 has 4 and is skipped.
                                if (HSSRow != null && HSSRow.LastCellNum == CellCount)
                                {

                                    Feature f = new Feature();
                                    // Binds the feature to the cursor's fields before
                                    // SetFieldStringValue is used below.
                                    f.PrepareField(cursor);
                                    //创建几何
                                    Point3D pt3D;
                                    pt3D = new Point3D();
                                    try
                                    {
                                        // A missing or blank X cell leaves pt3D.X at the value the
                                        // new Point3D starts with.
                                        if (HSSRow.GetCell(nX) != null)
                                        {
                                            // The column at index nX fills X. btnOk passes the
                                            // cmbLon selection here.
                                            string lon = HSSRow.GetCell(nX).ToString().Trim();
                                            if (!string.IsNullOrEmpty(lon))
                                            {
                                                // Example: "116°23′45.6″" matches and is converted
                                                // by TTUnit.DMSToDecimal. A plain "116.39" fails the
                                                // pattern and goes to double.Parse, and text that
                                                // parses neither way throws and skips the row.
                                                if (Regex.IsMatch(lon, @"^-?\d{1,3}°[0-5]?\d?′[0-5]?\d?(\.\d+)?″$"))
                                                {
                                                    double dLon = TTUnit.DMSToDecimal(lon);
                                                    // A result of 0 is not assigned, so X keeps its
                                                    // earlier value.
                                                    if (dLon != 0)
                                                    {
                                                        pt3D.X = dLon;
                                                    }
                                                }
                                                else 
                                                {
                                                    pt3D.X = double.Parse(lon);
                                                }
                                            }
                                        }
                                        if (HSSRow.GetCell(nY) != null)
                                        {
                                            // Example: "39°54′27″" matches the pattern below.
                                            // "139°54′27″" does not, and goes to double.Parse,
                                            // which throws and skips the row.
                                            string lat = HSSRow.GetCell(nY).ToString().Trim();
                                            if (!string.IsNullOrEmpty(lat))
                                            {
                                                // This pattern allows only one or two degree digits,
                                                // unlike the X column above. The column at index nY,
                                                // from cmbLat, fills Y.
                                                if (Regex.IsMatch(lat, @"^-?\d{1,2}°[0-5]?\d?′[0-5]?\d?(\.\d+)?″$"))
                                                {
                                                    double dLat = TTUnit.DMSToDecimal(lat);
                                                    // As with X, a converted result of 0 is not
                                                    // assigned.
                                                    if (dLat != 0)
                                                        pt3D.Y = dLat;
                                                }
                                                else 
                                                {
                                                    pt3D.Y = double.Parse(lat);
                                                }                                               
                                            }

                                        }
                                        //高程
                                        if ( nZ < 0)
                                        {
                                            // nZ is -1 when no elevation column was chosen, so Z
                                            // is 0.
                                            pt6D.Z = 0;
                                        }
                                        else
                                        {
                                            // A missing elevation cell gives 0. Text that does not
                                            // parse throws and skips the row.
                                            if (HSSRow.GetCell(nZ) != null)
                                                pt6D.Z = double.Parse(HSSRow.GetCell(nZ).ToString().Trim());
                                            else 
                                                pt6D.Z = 0;
                                        }
                                        // Copies Z into pt3D, because GetGeometry builds the point
                                        // from pt3D.
                                        pt3D.Z = pt6D.Z;
                                       
                                    }
                                    catch (Exception)
                                    {
                                        // Skips to the next row before the feature is added, so a
                                        // row with bad coordinates adds nothing.
                                        continue;
                                    }

                                    // A null geometry, which happens for a non-point layer, skips
                                    // the row without adding a feature.
                                    Geometry geo = GetGeometry(vLayer, pt3D);
                                    if (geo != null)
                                    {
                                        f.SetGeometry(geo);

                                        //添加属性
                                        for (int j = 0; j < CellCount; j++)
                                        {
                                            // Uses the same skip rule as the names list, so each
                                            // value goes to a field that CreateField made or
                                            // found.
                                            if (j == nX || j == nY || j == nZ || HeadRow.GetCell(j) == null)
                                            {
                                                continue;
                                            }
                                            if (HSSRow.GetCell(j) != null)
                                            {
                                                // The field name is the header cell text and the
                                                // value is the row cell text. A missing row cell
                                                // leaves that field unset.
                                                f.SetFieldStringValue(HeadRow.GetCell(j).ToString(), HSSRow.GetCell(j).ToString());
                                            }

                                        }
                                        cursor.AddFeature(f);
                                    }

                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // True once a cursor exists, however many rows were added or skipped.
                        // Example: a sheet whose data rows all fail still returns true.
                        ret = true;
                    }
                    // Runs whenever a layer exists, closing the transaction begun above.
                    vLayer.Commit();
                }

                return ret;
            }
            catch (Exception)
            {
                // Failures outside the row loop, such as an unreadable file or a missing header
                // row, return false.
                return false;
            }

        }
        /// <summary>
        /// 导入文件存储方式的选择
        /// </summary>
        private void chbFile_Click(object sender, EventArgs e)
        {
            // chbInput takes the opposite of chbFile's state, so the two buttons always
            // end in opposite states.
            this.chbInput.Checked = !this.chbFile.Checked;
        }

        /// <summary>
        /// 导入列表存储方式的选择
        /// </summary>
        private void chbInput_Click(object sender, EventArgs e)
        {
            // Mirror of chbFile_Click: chbFile takes the opposite of chbInput's state.
            this.chbFile.Checked = !this.chbInput.Checked;
        }

        /// <summary>
        /// 列表选择的变化
        /// </summary>
        private void lsvPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps btnDel usable only while at least one row is selected.
            if (this.lsvPoints.SelectedItems.Count > 0)
            {
                this.btnDel.Enabled = true;
            }
            else
            {
                this.btnDel.Enabled = false;
            }


        }
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, and then always defers to
            // the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Text, sizes and positions come from the form's resources through ApplyResources. Every
        /// handler method above is attached here, including both Click and CheckedChanged on the
        /// two radio buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExcelToEmd));
            this.grbInput = new System.Windows.Forms.GroupBox();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.lsvPoints = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.grbFiles = new System.Windows.Forms.GroupBox();
            this.cmbVer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLon = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnPath = new DevComponents.DotNetBar.ButtonX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.chbInput = new System.Windows.Forms.RadioButton();
            this.chbFile = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grbInput.SuspendLayout();
            this.grbFiles.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInput
            // 
            this.grbInput.Controls.Add(this.btnRemove);
            this.grbInput.Controls.Add(this.btnDel);
            this.grbInput.Controls.Add(this.btnAdd);
            this.grbInput.Controls.Add(this.lsvPoints);
            resources.ApplyResources(this.grbInput, "grbInput");
            this.grbInput.Name = "grbInput";
            this.grbInput.TabStop = false;
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lsvPoints
            // 
            this.lsvPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsvPoints.FullRowSelect = true;
            this.lsvPoints.GridLines = true;
            resources.ApplyResources(this.lsvPoints, "lsvPoints");
            this.lsvPoints.Name = "lsvPoints";
            this.lsvPoints.UseCompatibleStateImageBehavior = false;
            this.lsvPoints.View = System.Windows.Forms.View.Details;
            this.lsvPoints.SelectedIndexChanged += new System.EventHandler(this.lsvPoints_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // grbFiles
            // 
            this.grbFiles.Controls.Add(this.cmbVer);
            this.grbFiles.Controls.Add(this.cmbLon);
            this.grbFiles.Controls.Add(this.cmbLat);
            this.grbFiles.Controls.Add(this.labelX4);
            this.grbFiles.Controls.Add(this.labelX3);
            this.grbFiles.Controls.Add(this.labelX2);
            this.grbFiles.Controls.Add(this.btnPath);
            this.grbFiles.Controls.Add(this.txtPath);
            this.grbFiles.Controls.Add(this.labelX1);
            resources.ApplyResources(this.grbFiles, "grbFiles");
            this.grbFiles.Name = "grbFiles";
            this.grbFiles.TabStop = false;
            // 
            // cmbVer
            // 
            this.cmbVer.DisplayMember = "Text";
            this.cmbVer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVer.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVer, "cmbVer");
            this.cmbVer.Name = "cmbVer";
            this.cmbVer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            // 
            // cmbLon
            // 
            this.cmbLon.DisplayMember = "Text";
            this.cmbLon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLon.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLon, "cmbLon");
            this.cmbLon.Name = "cmbLon";
            this.cmbLon.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            // 
            // cmbLat
            // 
            this.cmbLat.DisplayMember = "Text";
            this.cmbLat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLat, "cmbLat");
            this.cmbLat.Name = "cmbLat";
            this.cmbLat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // btnPath
            // 
            this.btnPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.Name = "btnPath";
            this.btnPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chbInput
            // 
            resources.ApplyResources(this.chbInput, "chbInput");
            this.chbInput.Name = "chbInput";
            this.chbInput.TabStop = true;
            this.chbInput.UseVisualStyleBackColor = true;
            this.chbInput.CheckedChanged += new System.EventHandler(this.chbInput_CheckedChanged);
            this.chbInput.Click += new System.EventHandler(this.chbInput_Click);
            // 
            // chbFile
            // 
            resources.ApplyResources(this.chbFile, "chbFile");
            this.chbFile.Name = "chbFile";
            this.chbFile.TabStop = true;
            this.chbFile.UseVisualStyleBackColor = true;
            this.chbFile.CheckedChanged += new System.EventHandler(this.chbFile_CheckedChanged);
            this.chbFile.Click += new System.EventHandler(this.chbFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbInput);
            this.groupBox1.Controls.Add(this.chbFile);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FrmExcelToEmd
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grbFiles);
            this.Controls.Add(this.grbInput);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExcelToEmd";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmExcelToEmd_Load);
            this.grbInput.ResumeLayout(false);
            this.grbFiles.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grbInput;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        /// <summary>
        /// Three detail columns holding X, Y and Z as text, which GetPoints parses back.
        /// </summary>
        private System.Windows.Forms.ListView lsvPoints;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox grbFiles;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbVer;
        /// <summary>
        /// Longitude picker. Its SelectedIndex is used directly as the spreadsheet column index.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLon;
        /// <summary>
        /// Latitude picker, filled with the same items in the same order as cmbLon.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLat;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Both radio buttons sit in groupBox1, so checking one unchecks the other. The Click
        /// handlers set the same opposite state explicitly as well.
        /// </summary>
        private System.Windows.Forms.RadioButton chbInput;
        private System.Windows.Forms.RadioButton chbFile;
        private System.Windows.Forms.GroupBox groupBox1;
        #endregion
    }
    /// <summary>
    /// Plain holder for a named parameter set: a name, a type label and a GeoTransParams instance,
    /// read and written through matching properties.
    /// </summary>
    public class CTransParamsInfo
    {
        string strName = "";					// 参数集名称
        /// <summary>
        /// The default type label is the seven-parameter text, matching the comment on the field
        /// below.
        /// </summary>
        string strParamerType = "七参数"; //参数类型
        /// <summary>
        /// A fresh instance starts with its own GeoTransParams, so the property is not null until a
        /// setter assigns null.
        /// </summary>
        GeoTransParams geoTransParams = new GeoTransParams();// 七参数
        public CTransParamsInfo()
        {
        }
        /// <summary>
        /// 参数集名称
        /// </summary>
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamerType
        {
            get { return strParamerType; }
            set { strParamerType = value; }
        }
        /// <summary>
        /// 七参数
        /// </summary>
        public GeoTransParams GeoTransParams
        {
            get { return geoTransParams; }
            set { geoTransParams = value; }
        }
    }
}
