/*
 * Shows the attribute records of one vector layer, chosen through LayerName, in a grid paged 50
 * rows at a time, and lets the user locate a record on the map, recompute tax fields and export
 * checked records to spreadsheet files. On load, InitTable builds matching columns in the backing
 * DataTable _dt and in the grid and queries the layer into _dc. FillTempTable then copies every
 * record into _dt, and FillControlTable binds the slice for page _nPage to the grid. The page
 * buttons move _nPage between 1 and _maxPage and rebind, and calculation writes values back to the
 * layer and then reloads through UpDataTable. Export hides every map layer except the one named
 * 注记. For each checked row, ConvertToExcel fills a copied template workbook and embeds a map
 * snapshot that DrawImage renders with temporary edge-length labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalvoVik.Objects;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

namespace MilaVo
{
    /// <summary>
    /// Form for browsing one layer's attribute table; calculation and export are only enabled for
    /// layers whose name contains 税源地块.
    /// </summary>
    public class FrmAttributeTableEx : FrmTemplete
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvAttributes;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnLocation;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.LabelX labInfo;
        private DevComponents.DotNetBar.ButtonX btnCalculate;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the localized page-label prefix, looked up by key 3401 wherever labInfo is
        /// refreshed.
        /// </summary>
        private ResourceSettings _res = new ResourceSettings(typeof(FrmAttributeTableEx));
        /// <summary>
        /// 图层名称
        /// </summary>
        private string _layername = "";
        /// <summary>
        /// Page count, the ceiling of row count over _rowCount; stays 0 when the layer has no
        /// records.
        /// </summary>
        private int _maxPage = 0;
        /// <summary>
        /// Current page, 1-based once FillTempTable has run; 0 before that.
        /// </summary>
        private int _nPage = 0;
        /// <summary>
        /// Rows per page; btnLocation also uses it as the upper bound for a grid row index.
        /// </summary>
        private readonly int _rowCount = 50;//分页大小
        /// <summary>
        /// Holds every record of the layer with columns in a fixed order: Check, No., hidden ID,
        /// then one column per layer field. FillTempTable and the grid cell lookups rely on that
        /// order by position.
        /// </summary>
        private System.Data.DataTable _dt = new System.Data.DataTable();
        /// <summary>
        /// Cursor from the last full query; InitTable sets it and UpDataTable replaces it after a
        /// calculation.
        /// </summary>
        private DataCursor _dc = null;
        public FrmAttributeTableEx()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout; besides placing controls, it wires the Load handler and the click
        /// handlers for the five buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAttributeTableEx));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAttributes = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnLocation = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.labInfo = new DevComponents.DotNetBar.LabelX();
            this.btnCalculate = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAttributes
            // 
            this.dgvAttributes.AllowUserToAddRows = false;
            resources.ApplyResources(this.dgvAttributes, "dgvAttributes");
            this.dgvAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAttributes.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttributes.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvAttributes.MultiSelect = false;
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.RowTemplate.Height = 23;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Name = "btnUp";
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLocation, "btnLocation");
            this.btnLocation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Name = "btnExport";
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labInfo
            // 
            resources.ApplyResources(this.labInfo, "labInfo");
            this.labInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labInfo.Name = "labInfo";
            // 
            // btnCalculate
            // 
            this.btnCalculate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // FrmAttributeTableEx
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.dgvAttributes);
            this.Name = "FrmAttributeTableEx";
            this.Load += new System.EventHandler(this.FrmAttributeTableEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 设置图层名
        /// </summary>
        public string LayerName
        {
            // Must be set before the form loads, because Load and every button look the layer up
            // by this name.
            get { return _layername; }
            set { _layername = value; }
        }

        private void FrmAttributeTableEx_Load(object sender, EventArgs e)
        {
            // Must run first, since it sets _maxPage and _nPage that the button states and label
            // below depend on.
            InitTable();
            // With zero or one page there is nothing to step to; otherwise only Up is disabled
            // because the view starts on page 1.
            if (_maxPage == 0 || _maxPage == 1)
            {
                btnUp.Enabled = false;
                btnNext.Enabled = false;
            }
            else 
            {
                btnUp.Enabled = false;
            }
            // Label reads prefix + current/total, e.g. prefix + "1/3" for a 120-row layer.
            labInfo.Text = _res.GetLangString("3401") + _nPage.ToString() + "/" + _maxPage.ToString();

            // Substring match, so any layer name containing 税源地块 enables calculation and export.
            if (_layername.IndexOf("税源地块") != -1)
            {
                btnCalculate.Enabled = true;
                btnExport.Enabled = true;
            }
            else
            {
                btnCalculate.Enabled = false;
                btnExport.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化第一页列表
        /// </summary>
        private void InitTable()
        {
            // With no open project, or a missing or non-vector layer, nothing is built and the
            // grid stays empty.
            if (SysMana.ProjectManager.IsOpen)
            {
                Layer layer = SysMana.ProjectManager.Map.GetLayer(_layername);
                if (layer != null && layer.Type == LayerType.Vector)
                {
                    VectorLayer l = layer as VectorLayer;

                    string[] fieldnames = l.FieldNames;

                    //添加选择列
                    System.Data.DataColumn column_c = new System.Data.DataColumn();
                    // Column 0 is the check column; FillTempTable fills it with false and the grid
                    // check box binds to it by DataPropertyName.
                    column_c.Caption = "选择";
                    column_c.ColumnName = "Check";
                    _dt.Columns.Add(column_c);

                    System.Windows.Forms.DataGridViewCheckBoxColumn selectColumn = new DataGridViewCheckBoxColumn();
                    selectColumn.Name = "Check";
                    selectColumn.DataPropertyName = "Check";
                    selectColumn.HeaderText = "选择";
                    selectColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    selectColumn.MinimumWidth = 60;
                    dgvAttributes.Columns.Add(selectColumn);

                    //添加NO列
                    System.Data.DataColumn column_no = new System.Data.DataColumn();
                    // DataTable column names must be unique, so naming the No. and ID columns with
                    // fresh GUIDs keeps them distinct from any layer field name; both are then
                    // reached by position (1 and 2).
                    string guid_no = System.Guid.NewGuid().ToString();
                    column_no.Caption = "No.";
                    column_no.ColumnName = guid_no;
                    _dt.Columns.Add(column_no);

                    System.Windows.Forms.DataGridViewTextBoxColumn dataColumn_no = new DataGridViewTextBoxColumn();
                    dataColumn_no.Name = guid_no;
                    dataColumn_no.DataPropertyName = guid_no;
                    dataColumn_no.HeaderText = "No.";
                    dataColumn_no.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataColumn_no.MinimumWidth = 100;
                    dgvAttributes.Columns.Add(dataColumn_no);

                    //ID字段，不可见
                    //添加ID列
                    string guid_id = System.Guid.NewGuid().ToString();
                    System.Data.DataColumn column_id = new System.Data.DataColumn();
                    column_id.Caption = guid_id;
                    column_id.ColumnName = guid_id;
                    _dt.Columns.Add(column_id);

                    System.Windows.Forms.DataGridViewTextBoxColumn dataColumn_id = new DataGridViewTextBoxColumn();
                    dataColumn_id.HeaderText = "ID";
                    dataColumn_id.Name = guid_id;
                    dataColumn_id.DataPropertyName = guid_id;
                    // Hidden from the user, but btnLocation and btnExport read it through cell
                    // index 2 to query the feature by ID.
                    dataColumn_id.Visible = false;
                    dgvAttributes.Columns.Add(dataColumn_id);

                    // Layer fields occupy positions 3 onward in FieldNames order; FillTempTable
                    // writes feature field i into column i + 3, so it relies on this order.
                    foreach (var field in fieldnames)
                    {
                        System.Windows.Forms.DataGridViewTextBoxColumn dataColumn = new DataGridViewTextBoxColumn();
                        dataColumn.HeaderText = field;
                        dataColumn.DataPropertyName = field;
                        dataColumn.Name = field;
                        dataColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        dataColumn.MinimumWidth = 100;
                        dgvAttributes.Columns.Add(dataColumn);

                        System.Data.DataColumn column = new System.Data.DataColumn();
                        column.Caption = field;
                        column.ColumnName = field;
                        _dt.Columns.Add(column);
                    }
                    // Default query; the cursor is kept in _dc for FillTempTable.
                    _dc = l.Query(new QueryDef());
                    // With no records, both tables stay empty and _maxPage and _nPage remain 0,
                    // which makes Load disable both page buttons.
                    if (_dc != null && _dc.RecordCount > 0)
                    {
                        FillTempTable();
                        FillControlTable();
                    }
                }
            }
        }
        /// <summary>
        /// 填充临时表
        /// </summary>
        private void FillTempTable()
        {
            if (_dc != null && _dc.RecordCount > 0)
            {
                // Clears old rows so a reload through UpDataTable does not append duplicates; the
                // columns are kept.
                _dt.Rows.Clear();
                // Rewinds because the cursor may already have been read past the first record.
                _dc.MoveFirst();
                // Running 1-based number across the whole layer, so page 2 starts at No. 51, not
                // 1.
                int count = 1;
                while (!_dc.IsEOF)
                {
                    System.Data.DataRow row = _dt.NewRow();
                    row[0] = false;
                    row[1] = count;
                    row[2] = _dc.GetID();
                    Feature f = _dc.GetFeature();
                    // Fills one column per cursor field after the three fixed columns, so _dt
                    // needs at least FieldCount + 3 columns.
                    for (int i = 0; i < _dc.FieldCount; i++)
                    {
                        row[i + 3] = f.GetFieldValueAt(i);
                    }
                    _dt.Rows.Add(row);
                    _dc.MoveNext();
                    count++;
                }
                // Integer division plus one for a remainder: 120 rows gives 2 full pages plus 20
                // rows, so 3 pages; 100 rows gives exactly 2.
                _maxPage = _dt.Rows.Count / _rowCount;
                if (_dt.Rows.Count % _rowCount > 0) _maxPage++;
                // Every refill returns the view to the first page.
                _nPage = 1;
            }
        }
        /// <summary>
        /// 填充显示表
        /// </summary>
        private void FillControlTable()
        {
            int start = 0; int end = 0;
            // Clone copies only the schema, giving a fresh table that receives just this page's
            // rows.
            System.Data.DataTable dt = _dt.Clone();
            // The last page can be short, so it ends at the total row count instead of a full
            // multiple of the page size.
            if (_nPage == _maxPage)
            {
                end = _dt.Rows.Count;
            }
            else
            {
                end = _nPage * _rowCount;
            }
            // Example with 120 rows: page 2 covers indexes 50 to 99, page 3 covers 100 to 119.
            start = (_nPage - 1) * _rowCount;
            for (int i = start; i < end; i++)
            {
                dt.ImportRow(_dt.Rows[i]);
            }
            // Binding a new table replaces the whole grid; check marks live in these page rows and
            // are not copied back into _dt.
            dgvAttributes.DataSource = dt;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Decides from the page before the decrement: leaving page 2 lands on page 1, where Up
            // must be disabled. Next is always re-enabled because a later page now exists.
            if (_nPage == 2)
            {
                btnUp.Enabled = false;
            }
            else
            {
                btnUp.Enabled = true;
            }
            btnNext.Enabled = true;
            _nPage--;
            labInfo.Text = _res.GetLangString("3401") + _nPage.ToString() + "/" + _maxPage.ToString();
            FillControlTable();

        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Leaving the second-to-last page lands on the last one, so Next is disabled; e.g.
            // with 3 pages, stepping from 2 to 3.
            if (_nPage == _maxPage - 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }
            btnUp.Enabled = true;
            _nPage++;
            labInfo.Text = _res.GetLangString("3401") + _nPage.ToString() + "/" + _maxPage.ToString();
            FillControlTable();
        }

        //定位
        private void btnLocation_Click(object sender, EventArgs e)
        {
            if (dgvAttributes.Rows.Count > 0)
            {
                // Index of the current cell's row within the displayed page, not within the whole
                // layer.
                int index = dgvAttributes.CurrentCell.RowIndex;
                if (index > -1 && index < _rowCount)
                {
                    // Only proceeds when the row has a No. value, then takes the feature ID from
                    // hidden column 2.
                    if (dgvAttributes[1, index].Value != null)
                    {
                        int id = Convert.ToInt32(dgvAttributes[2, index].Value);
                        Layer l = SysMana.ProjectManager.Map.GetLayer(_layername);
                        if (l != null)
                        {
                            VectorLayer vl = l as VectorLayer;
                            QueryDef query = new QueryDef();
                            // Queries just the one feature by its ID.
                            query.Type = QueryType.IDs;
                            query.IDs = new int[1] { id };
                            DataCursor cusor = vl.Query(query);
                            if (cusor != null && cusor.RecordCount > 0)
                            {
                                Feature f = cusor.GetFeature();
                                Geometry g = f.GetGeometry();
                                if (g != null)
                                {
                                    // Centres the map on a point inside the geometry and redraws.
                                    Point2D p = g.InnerPoint;
                                    SysMana.MapViewManager.MapCenter = p;
                                    SysMana.MapViewManager.Refresh();
                                }
                                // Replaces the map selection with the located feature, even when
                                // it has no geometry to centre on.
                                SysMana.ProjectManager.Map.Selection.RemoveAll();
                                SysMana.ProjectManager.Map.Selection.FromCursor(cusor);
                            }
                        }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();

        }

        /// <summary>
        /// 计算地块上报数据
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeats the layer-name check from Load, so the handler does nothing for other
                // layers.
                if (_layername.IndexOf("税源地块") != -1)
                {
                    Layer l = SysMana.ProjectManager.Map.GetLayer(_layername);
                    if (l != null)
                    {
                        VectorLayer vl = l as VectorLayer;
                        DataCursor dc = vl.Query(new QueryDef());
                        if (dc != null && dc.RecordCount > 0)
                        {
                            // Each flag records whether a field exists; each of the three
                            // calculation steps runs only when the fields it reads and writes all
                            // exist.
                            bool b_ysmj = false;
                            bool b_dwse = false;
                            bool b_ynse = false;
                            bool b_yjse = false;
                            bool b_bqse = false;
                            if (vl.GetFieldIndexbyName("应税面积") != -1) b_ysmj = true;
                            if (vl.GetFieldIndexbyName("单位税额") != -1) b_dwse = true;
                            if (vl.GetFieldIndexbyName("应纳税额") != -1) b_ynse = true;
                            if (vl.GetFieldIndexbyName("已缴税额") != -1) b_yjse = true;
                            if (vl.GetFieldIndexbyName("补退税额") != -1) b_bqse = true;
                            dc.MoveFirst();
                            while (!dc.IsEOF)
                            {
                                Feature f = dc.GetFeature();
                                if (b_ysmj)
                                {
                                    Geometry g = f.GetGeometry();
                                    // Area is only computed for the three region geometry types,
                                    // measured in the layer's coordinate system and stored with 3
                                    // decimals; other geometries keep their existing 应税面积.
                                    if (g.Type == GeometryType.GeoRegion3D)
                                    {
                                        GeoRegion3D gr3d = g as GeoRegion3D;
                                        double ysmj = gr3d.GetArea(l.CoordSys);
                                        f.SetFieldValue("应税面积", ysmj.ToString("F3"));
                                    }
                                    else if (g.Type == GeometryType.GeoRegion6D)
                                    {
                                        GeoRegion6D gr6d = g as GeoRegion6D;
                                        double ysmj = gr6d.GetArea(l.CoordSys);
                                        f.SetFieldValue("应税面积", ysmj.ToString("F3"));
                                    }
                                    else if (g.Type == GeometryType.GeoRegion)
                                    {
                                        GeoRegion gr = g as GeoRegion;
                                        double ysmj = gr.GetArea(l.CoordSys);
                                        f.SetFieldValue("应税面积", ysmj.ToString("F3"));
                                    }
                                }
                                // Runs after the area step, so it reads the area just written:
                                // e.g. 120.500 × 4 gives 应纳税额 "482.00". When either value is 0,
                                // the old 应纳税额 is left unchanged.
                                if (b_ysmj && b_dwse != false && b_ynse)
                                {
                                    object yszmj = f.GetFieldValue("应税面积");
                                    object dwse = f.GetFieldValue("单位税额");
                                    if (yszmj != null && dwse != null)
                                    {
                                        double d_ysmj = Convert.ToDouble(yszmj);
                                        double d_dwse = Convert.ToDouble(dwse);
                                        if (d_ysmj != 0 && d_dwse != 0)
                                        {
                                            double d_ynse = d_ysmj * d_dwse;
                                            f.SetFieldValue("应纳税额", d_ynse.ToString("F2"));
                                        }
                                    }
                                }
                                // Runs after the tax step: 482.00 − 300 gives 补退税额 "182.00". It is
                                // skipped when 应纳税额 is 0, while an 已缴税额 of 0 still yields a
                                // result.
                                if (b_ynse && b_yjse != false && b_bqse)
                                {
                                    object yjse = f.GetFieldValue("已缴税额");
                                    object ynse = f.GetFieldValue("应纳税额");
                                    if (yjse != null && ynse != null)
                                    {
                                        double d_ynse = Convert.ToDouble(ynse);
                                        double d_yjse = Convert.ToDouble(yjse);
                                        if (d_ynse != 0)
                                        {
                                            double d_bqse = d_ynse - d_yjse;
                                            f.SetFieldValue("补退税额", d_bqse.ToString("F2"));
                                        }
                                    }
                                }
                                // Writes the changed feature back to the layer at the cursor
                                // position before advancing.
                                dc.SetFeature(f);
                                dc.MoveNext();
                            }
                            // Reloads the grid from the layer so the rewritten values show.
                            UpDataTable();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed numeric conversion, ends the loop; features
                // already written by SetFeature keep their new values.
                MessageBox.Show("计算数据发生异常错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void UpDataTable()
        {
            Layer l = SysMana.ProjectManager.Map.GetLayer(_layername);
            if (l != null)
            {
                VectorLayer vl = l as VectorLayer;
                // Re-queries so the cached table reflects values written by the calculation;
                // FillTempTable resets the view to page 1.
                _dc = vl.Query(new QueryDef());
                if (_dc != null && _dc.RecordCount > 0)
                {
                    FillTempTable();
                    FillControlTable();
                    btnUp.Enabled = false;
                    // Up stays off on page 1, and Next is available only when there is a second
                    // page.
                    btnNext.Enabled = _maxPage > 1;
                    labInfo.Text = _res.GetLangString("3401") + _nPage.ToString() + "/" + _maxPage.ToString();
                }
            }
        }

        /// <summary>
        /// 设置图层可见性
        /// </summary>
        /// <param name="visable"></param>
        private void SetLayerVisable(bool visable)
        {
            if (SysMana.ProjectManager.IsOpen)
            {
                for (var i = 0; i < SysMana.ProjectManager.Map.LayerCount; i++)
                {
                    // Toggles every layer except the one named 注记. Showing them again makes each
                    // of those layers visible, whatever its state was before hiding.
                    if (SysMana.ProjectManager.Map.GetLayer(i).Name != "注记")
                    {
                        SysMana.ProjectManager.Map.GetLayer(i).IsVisible = visable;
                    }
                }
                SysMana.MapViewManager.Refresh();
            }
        }

        /// <summary>
        /// 转换为城镇土地使用税Excle文件
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool ConvertToExcel(DataCursor dc, string path)
        {
            try
            {
                // Uses the feature at the cursor's current position; for the single-ID query from
                // btnExport, that is the requested feature.
                Feature feature = dc.GetFeature();

                // The template ExcelTemple.xls next to the executable is copied over the target
                // path, overwriting any existing file.
                string xlsPath = Application.StartupPath + "\\ExcelTemple.xls";
                System.IO.File.Copy(xlsPath, path, true);
                FileStream fileStreamRead = new FileStream(path, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fileStreamRead);
                if (hssfworkbook != null)
                {
                    ISheet sheet = hssfworkbook.GetSheetAt(0);
                    if (sheet != null)
                    {
                        // Starts as the map bounds and is replaced by the feature's own bounds for
                        // the three region types.
                        Rectangle2D rect = SysMana.ProjectManager.Map.Bounds;
                        List<Point3D> l = new List<Point3D>();
                        Geometry p = feature.GetGeometry();
                        // Collects vertices as 3D points, with Z set to 0 for plain regions; other
                        // geometry types leave the list empty.
                        switch (p.Type)
                        {
                            case GeometryType.GeoRegion:
                                GeoRegion region = p as GeoRegion;
                                foreach (var p1 in region.Points)
                                {
                                    Point3D pointGeometry = new Point3D(p1.X, p1.Y, 0);
                                    l.Add(pointGeometry);
                                }
                                rect = region.Bounds;
                                break;
                            case GeometryType.GeoRegion3D:
                                GeoRegion3D region3d = p as GeoRegion3D;
                                foreach (var p1 in region3d.Points3D)
                                {
                                    Point3D pointGeometry = new Point3D(p1.X, p1.Y, p1.Z);
                                    l.Add(pointGeometry);
                                }
                                rect = region3d.Bounds;
                                break;
                            case GeometryType.GeoRegion6D:
                                GeoRegion6D region6d = p as GeoRegion6D;
                                foreach (var p1 in region6d.Points6D)
                                {
                                    Point3D pointGeometry = new Point3D(p1.X, p1.Y, p1.Z);
                                    l.Add(pointGeometry);
                                }
                                rect = region6d.Bounds;
                                break;
                        }

                        // Writes at most 27 coordinates into rows 7 to 33, cell 4, and never the
                        // last point in the list; e.g. 5 points fill rows 7 to 10 as "(x,y)" with
                        // six decimals.
                        for (int i = 0; i < l.Count - 1 && i < 27; i++)
                        {
                            string corrd = "(" + l[i].X.ToString("f6") + "," + l[i].Y.ToString("f6") + ")";
                            sheet.GetRow(7 + i).Cells[4].SetCellValue(corrd);
                        }

                        //识别号
                        string shi_bie_hao = feature.GetFieldStringValue("识别号");
                        //纳税人名称
                        string naShui_ren_ming_cheng = feature.GetFieldStringValue("纳税人名称");
                        //法人代表
                        string fa_ren_dai_biao = feature.GetFieldStringValue("法人代表");
                        // Rows 2 to 6 hold header fields at cell positions 1, 3 and 5, following
                        // the template's fixed layout.
                        sheet.GetRow(2).Cells[1].SetCellValue(shi_bie_hao);
                        sheet.GetRow(2).Cells[3].SetCellValue(naShui_ren_ming_cheng);
                        sheet.GetRow(2).Cells[5].SetCellValue(fa_ren_dai_biao);

                        //行业门类
                        string hang_ye = feature.GetFieldStringValue("行业门类");
                        //土地位置
                        string tu_di_wei_zhi = feature.GetFieldStringValue("土地位置");
                        //使用权证号
                        string quan_zhen_hao = feature.GetFieldStringValue("使用权证号");
                        sheet.GetRow(3).Cells[1].SetCellValue(hang_ye);
                        sheet.GetRow(3).Cells[3].SetCellValue(tu_di_wei_zhi);
                        sheet.GetRow(3).Cells[5].SetCellValue(quan_zhen_hao);

                        //土地性质
                        string tu_di_xing_zhi = feature.GetFieldStringValue("土地性质");
                        //取得方式
                        string qu_de_fang_shi = feature.GetFieldStringValue("取得方式");
                        //取得时间
                        string qu_de_shi_jian = feature.GetFieldStringValue("取得时间");
                        sheet.GetRow(4).Cells[1].SetCellValue(tu_di_xing_zhi);
                        sheet.GetRow(4).Cells[3].SetCellValue(qu_de_fang_shi);
                        sheet.GetRow(4).Cells[5].SetCellValue(qu_de_shi_jian);

                        //土地类型 + 土地等级
                        string tu_di_lei_xin_and_tu_di_deng_ji = feature.GetFieldStringValue("土地类型") + "\r\n";
                        tu_di_lei_xin_and_tu_di_deng_ji += feature.GetFieldStringValue("土地等级");
                        //单位税额
                        string dan_wei_she_e = feature.GetFieldStringValue("单位税额");
                        //应税面积
                        string ying_she_mian_ji = feature.GetFieldStringValue("应税面积");
                        sheet.GetRow(5).Cells[1].SetCellValue(tu_di_lei_xin_and_tu_di_deng_ji);
                        sheet.GetRow(5).Cells[3].SetCellValue(dan_wei_she_e);


                        // Reformats the area to 3 decimals when it parses with the current
                        // culture; otherwise the raw text is written unchanged.
                        try
                        {
                            double ysmj = double.Parse(ying_she_mian_ji);
                            ying_she_mian_ji = string.Format("{0:F3}", ysmj);
                        }
                        catch 
                        {

                        }
                        sheet.GetRow(5).Cells[5].SetCellValue(ying_she_mian_ji);

                        //免税面积
                        string mian_she_mian_ji = feature.GetFieldStringValue("免税面积");
                        //应免税额
                        string ying_mian_she_e = feature.GetFieldStringValue("应免税额");
                        //应纳税额
                        string ying_na_she_e = feature.GetFieldStringValue("应纳税额");
                        sheet.GetRow(6).Cells[1].SetCellValue(mian_she_mian_ji);
                        sheet.GetRow(6).Cells[3].SetCellValue(ying_mian_she_e);


                        // Same as the area, but to 2 decimals; unparsable text passes through.
                        try
                        {
                            double yns = double.Parse(ying_na_she_e);
                            ying_na_she_e = string.Format("{0:F2}", yns);
                        }
                        catch
                        {

                        }

                        sheet.GetRow(6).Cells[5].SetCellValue(ying_na_she_e);

                        //采集日期
                        string cai_ji_ri_qi = feature.GetFieldStringValue("记录时间");
                        // Row 34, cell 3 gets the 记录时间 value after a fixed label.
                        sheet.GetRow(34).Cells[3].SetCellValue("采集时间：" + cai_ji_ri_qi);

                        //处理图片
                        rect.Inflate(rect.Width * 0.1, rect.Height * 0.1);
                        SysMana.MapViewManager.ViewByBounds(rect);
                        SysMana.MapViewManager.Refresh();
                        // Must follow ViewByBounds and Refresh, because DrawImage captures
                        // whatever the map view currently shows.
                        System.Drawing.Bitmap bmp = DrawImage(dc, l);
                        if (bmp != null)
                        {
                            var bytes = Bitmap2Byte(bmp);
                            var pictureIdx = hssfworkbook.AddPicture(bytes, PictureType.JPEG);
                            IDrawing patriarch = sheet.CreateDrawingPatriarch();
                            // Places the picture from column 0, row 13 to column 4, row 28, with a
                            // 20-unit offset inside the first cell.
                            HSSFClientAnchor anchor = new HSSFClientAnchor(20, 0, 0, 0, 0, 13, 4, 28);
                            IPicture pict = patriarch.CreatePicture(anchor, pictureIdx);
                        }
                    }

                    // Overwrites the copied template with the filled workbook.
                    FileStream fs = new FileStream(path, FileMode.Create);
                    hssfworkbook.Write(fs);
                    fs.Close();
                    fileStreamRead.Close();
                    GC.Collect();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any failure returns false; btnExport ignores the result, so a failed file
                // produces no message of its own.
                return false;
            }
        }

        public System.Drawing.Bitmap DrawImage(DataCursor dataCursor, List<Point3D> points)
        {
            try
            {
                // Sets the map selection to the cursor's records before capturing.
                SysMana.ProjectManager.Map.Selection.RemoveAll();
                SysMana.ProjectManager.Map.Selection.FromCursor(dataCursor);
                // The 注记 layer temporarily receives one point feature per polygon edge, labelled
                // with that edge's length.
                Layer l_z = SysMana.ProjectManager.Map.GetLayer("注记");
                //创建长度注记
                if (l_z != null)
                {
                    CoordSys sys = dataCursor.Layer.CoordSys;
                    VectorLayer vl_z = l_z as VectorLayer;
                    DataCursor dc_z = vl_z.Query(new QueryDef());
                    // Each consecutive pair of points is one edge, so n points give n − 1 labels.
                    // Length is measured in the layer's coordinate system to 2 decimals and placed
                    // at the segment's inner point with Z 0.
                    for (int i = 0; i < points.Count - 1; i++)
                    {
                        Point3D[] pts = new Point3D[] { points[i], points[i + 1] };
                        GeoLine3D geoLine = new GeoLine3D();
                        geoLine.Create(pts);
                        string len = geoLine.GetLength(sys).ToString("f2");
                        Point2D mid = geoLine.InnerPoint;
                        Point3D mid1 = new Point3D(mid.X, mid.Y, 0);
                        GeoPoint3D mid2 = new GeoPoint3D();
                        mid2.Point = mid1;
                        Feature f = new Feature();
                        // Gives the new feature the 注记 cursor's fields, so 长度 can be set.
                        f.PrepareField(dc_z);
                        f.SetGeometry(mid2);
                        f.SetFieldStringValue("长度", len);
                        dc_z.AddFeature(f);
                    }

                    // A label theme on 长度 replaces every theme the 注记 layer had.
                    ThemeLabel tl1 = new ThemeLabel();
                    tl1.FieldName = "长度";
                    vl_z.RemoveAllTheme();
                    vl_z.AddTheme(tl1);
                    SysMana.MapViewManager.Refresh();
                }
                // The bitmap matches the map view's current pixel size and receives the view's
                // rendering.
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(SysMana.MapViewManager.Size.Width,
                                           SysMana.MapViewManager.Size.Height);
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, SysMana.MapViewManager.Size.Width, SysMana.MapViewManager.Size.Height);
                SysMana.MapViewManager.DrawToBitmap(bmp, rect);
                //删除长度注记
                if (l_z != null)
                {
                    VectorLayer vl_z = l_z as VectorLayer;
                    DataCursor dc_z = vl_z.Query(new QueryDef());
                    dc_z.DeleteAllFeature();
                    vl_z.RemoveAllTheme();
                }
                return bmp;
            }
            catch (Exception)
            {
                // A null result makes ConvertToExcel skip the picture and still write the
                // workbook.
                return null;
            }
        }

        public static byte[] Bitmap2Byte(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // Encodes as JPEG to match PictureType.JPEG in ConvertToExcel, then rewinds the
                // stream before copying its bytes out.
                bitmap.Save(stream, ImageFormat.Jpeg);
                byte[] data = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(data, 0, Convert.ToInt32(stream.Length));
                return data;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Requires at least one checked row among the grid rows, which hold only the current
            // page.
            if (!IsSelected())
            {
                MessageBox.Show("请先选择要导出的地块信息");
                return;
            }
            // Layers are hidden before the dialog and shown again afterwards, even when the dialog
            // is cancelled.
            SetLayerVisable(false);
            FolderBrowserDialog fileDig = new FolderBrowserDialog();
            if (fileDig.ShowDialog() == DialogResult.OK)
            {
                string fileP = fileDig.SelectedPath;
                VectorLayer vl = SysMana.ProjectManager.Map.GetLayer(_layername) as VectorLayer;
                // Visits only the rows bound to the grid, i.e. the current page.
                int rowCount = dgvAttributes.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    if (Convert.ToBoolean(dgvAttributes.Rows[i].Cells[0].Value))
                    {
                        // Hidden ID column 2 holds the feature ID used for the query.
                        int index = Convert.ToInt32(dgvAttributes.Rows[i].Cells[2].Value);
                        QueryDef querydef = new QueryDef();
                        querydef.Type = QueryType.IDs;
                        querydef.IDs = new int[1] { index };
                        DataCursor dc = vl.Query(querydef);
                        if (dc != null && dc.RecordCount > 0)
                        {
                            Feature f = dc.GetFeature();
                            // The file is named after the feature ID, e.g. ID 37 becomes "37.xls"
                            // in the chosen folder.
                            string fileName = fileP + "\\" + dc.GetID().ToString() + ".xls";
                            ConvertToExcel(dc, fileName);
                        }
                    }
                }
                // Shown after the loop whatever each ConvertToExcel call returned.
                MessageBox.Show("导出完成！");
            }
            SetLayerVisable(true);
        }

        private bool IsSelected()
        {
            try
            {
                int rowCount = dgvAttributes.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    // A null cell converts to false, and any conversion exception is caught and
                    // counted as nothing checked.
                    if (Convert.ToBoolean(dgvAttributes.Rows[i].Cells[0].Value))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
