/*
 * Shows one record of a vector layer's data cursor as a grid of field names and values, and writes
 * edits back to that record. SetObject takes over the cursor, closing any earlier one, moves it to
 * the first record and calls ShowAttribute, which fills in the layer name, the record ID, a length
 * or area summary and the grid. Edits reach the record in three ways: typing in a value cell,
 * which CellEndEdit saves, or choosing from a date picker or combo box that CellMouseDown lays
 * over the clicked cell. The picker handlers write to the last left-clicked cell, kept in nRow and
 * nColumn, so a click must come before their events.
 */
using System;
using System.Windows.Forms;
using JalvoVik.Objects;
using DevComponents.DotNetBar;
using System.IO;

namespace MilaVo
{
    /// <summary>
    /// 编辑属性
    /// </summary>
    public partial class FrmEditAttribute : FrmTemplete
    {
        /// <summary>
        /// Cursor behind the form. Only SetObject sets it or closes it, and every handler reads the
        /// record it currently stands on.
        /// </summary>
        private DataCursor m_dataCursor;					//游标
        /// <summary>
        /// Row and column of the last left-click in the grid, with -1 for a header. The combo box
        /// and the date picker write their value to this cell.
        /// </summary>
        private int nRow = 0;								//行
        private int nColumn = 0;							//列
        /// <summary>
        /// Source of the localized strings. They serve as label texts, and they are also compared
        /// with field descriptions to decide how each field is edited.
        /// </summary>
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmEditAttribute));

        public FrmEditAttribute()
        {
            InitializeComponent();
        }

        private void FrmEditAttribute_Load(object sender, EventArgs e)
        {
            // Both overlay editors stay hidden until a click on a matching value cell shows one of
            // them.
            this.cmbSelect.Visible = false;
            this.datTime.Visible = false;
        }

        /// <summary>
        /// 重新初始化dataGird
        /// </summary>
        /// <param name="nCount"></param>
        private void InitializeDataGrid(int nCount)
        {
            try
            {
                this.dgvAttribute.Rows.Clear();
                // The grid always gets at least ten rows, and rows past nCount are padding and
                // read-only. For nCount 3, ten rows are added and rows 3 to 9 are locked; for
                // nCount 12, twelve editable rows are added.
                if (nCount >= 10)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(this.dgvAttribute);
                        this.dgvAttribute.Rows.Add(row);
                    }
                }
                else
                {
                    for (int i = 0; i < 10; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(this.dgvAttribute);
                        if (i >= nCount)
                        {
                            row.ReadOnly = true;
                        }
                        this.dgvAttribute.Rows.Add(row);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 设置编辑属性记录集
        /// </summary>
        /// <param name="dataCursor">游标</param>
        public void SetObject(DataCursor dataCursor)
        {
            try
            {
                if (m_dataCursor != null)
                {
                    // Ending the edit first raises CellEndEdit for any pending change, which saves
                    // it to the old record while its cursor is still open.
                    this.dgvAttribute.EndEdit();
                    m_dataCursor.Close();
                    m_dataCursor = null;
                    // With a count of zero this leaves ten blank read-only rows.
                    InitializeDataGrid(0);
                }
                // A null cursor closes the previous one and leaves the grid blank.
                if (dataCursor != null)
                {
                    m_dataCursor = dataCursor;
                    // Only the first record is shown, because ShowAttribute reads whichever record
                    // the cursor stands on.
                    m_dataCursor.MoveFirst();
                    ShowAttribute();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 显示属性
        /// </summary>
        private void ShowAttribute()
        {
            try
            {
                // The cursor's layer is expected to be a VectorLayer. Its name, geometry type and
                // coordinate system drive the header and the summary below.
                VectorLayer pVectorLayer = m_dataCursor.Layer as VectorLayer;
                this.txtLyrName.Text = pVectorLayer.Name;
                this.txtId.Text = m_dataCursor.GetID().ToString();

                Feature pFeature = m_dataCursor.GetFeature();
                // A record without a feature has no geometry, so it takes the final layout branch
                // and its grid rows stay empty.
                Geometry pGeo = pFeature == null ? null : pFeature.GetGeometry();
                // Lines show their length alone; polygons show area and perimeter and push the
                // grid lower to make room for the second info row; other types, and a record
                // without geometry, hide both and give the grid the full height.
                if (pGeo != null && (pVectorLayer.GeometryType == GeometryType.GeoLine || pVectorLayer.GeometryType == GeometryType.GeoLine3D || pVectorLayer.GeometryType == GeometryType.GeoLine6D))
                {
                    this.dgvAttribute.Location = new System.Drawing.Point(10, 113);
                    this.dgvAttribute.Size = new System.Drawing.Size(349, 265);
                    this.labInfo.Visible = true;
                    this.txtInfo.Visible = true;

                    this.labInfo2.Visible = false;
                    this.txtInfo2.Visible = false;

                    this.labInfo.Text = _resource.GetLangString("0901");
                    // Length is measured in the layer's coordinate system, then converted to the
                    // unit in CGlobalVariables.strLengUnit and shown with that unit appended.
                    double dLength = pGeo.GetLength(pVectorLayer.CoordSys);
                    // The box is writable only while its text is set and ends read-only, so the
                    // figure cannot be typed over.
                    this.txtInfo.ReadOnly = false;
                    this.txtInfo.Text = CTypeConver.ChangeLengthUnit(dLength, CGlobalVariables.strLengUnit) + CGlobalVariables.strLengUnit;
                    this.txtInfo.ReadOnly = true;
                }
                else if (pGeo != null && (pVectorLayer.GeometryType == GeometryType.GeoRegion || pVectorLayer.GeometryType == GeometryType.GeoRegion3D || pVectorLayer.GeometryType == GeometryType.GeoRegion6D))
                {
                    this.dgvAttribute.Location = new System.Drawing.Point(10, 138);
                    this.dgvAttribute.Size = new System.Drawing.Size(352, 241);
                    this.labInfo.Visible = true;
                    this.txtInfo.Visible = true;
                    this.labInfo2.Visible = true;
                    this.txtInfo2.Visible = true;

                    this.labInfo.Text = _resource.GetLangString("0902");
                    // Area is converted to the global area unit and the perimeter to the length
                    // unit, and each gets its unit appended as in the line case.
                    double dArea = pGeo.GetArea(pVectorLayer.CoordSys);

                    this.labInfo2.Text = _resource.GetLangString("0903");
                    double dLength = pGeo.GetLength(pVectorLayer.CoordSys);

                    this.txtInfo2.ReadOnly = false;
                    this.txtInfo.ReadOnly = false;
                    this.txtInfo2.Text = CTypeConver.ChangeLengthUnit(dLength, CGlobalVariables.strLengUnit) + CGlobalVariables.strLengUnit;
                    this.txtInfo.Text = CTypeConver.ChangeAreaUnit(dArea, CGlobalVariables.strAreaUnit) + CGlobalVariables.strAreaUnit;
                    this.txtInfo.ReadOnly = true;
                    this.txtInfo2.ReadOnly = true;
                }
                else
                {
                    this.dgvAttribute.Location = new System.Drawing.Point(10, 83);
                    this.dgvAttribute.Size = new System.Drawing.Size(349, 291);
                    this.labInfo.Visible = false;
                    this.txtInfo.Visible = false;
                    this.labInfo2.Visible = false;
                    this.txtInfo2.Visible = false;

                }
                // Grid row i holds field i. CellEndEdit relies on this match when it writes row
                // e.RowIndex back as field e.RowIndex.
                int nCount = m_dataCursor.FieldCount;
                InitializeDataGrid(nCount);
                for (int i = 0; i < nCount; i++)
                {
                    if (pFeature != null)
                    {
                        FieldInfo fieldinfo = m_dataCursor.GetFieldInfoAt(i);
                        string strFieldName = pFeature.GetFieldNameAt(i);
                        string strvalue = pFeature.GetFieldStringValueAt(i);
                        this.dgvAttribute[0, i].Value = strFieldName;
                        this.dgvAttribute[1, i].Value = strvalue;
                        string DescribeInfo = fieldinfo.strDescription.Trim();
                        // A field whose trimmed description equals any of these three resource
                        // strings is shown but locked against editing.
                        if (DescribeInfo == _resource.GetLangString("0904") || DescribeInfo == _resource.GetLangString("0905") || DescribeInfo == _resource.GetLangString("0906"))
                        {
                            this.dgvAttribute.Rows[i].ReadOnly = true;
                        }
                    }
                }
                // The name column must stay locked because the click and picker handlers find a
                // field by the name in column 0.
                this.dgvAttribute.Columns[0].ReadOnly = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void dgvAttribute_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // e.RowIndex serves as the field index, matching the order set in ShowAttribute.
                // The value is always read from column 1, the only editable column.
                if (m_dataCursor != null)
                {
                    Feature pFeature = m_dataCursor.GetFeature();
                    if ((pFeature != null))
                    {
                        string strValue = "";
                        // An emptied cell is saved as an empty string rather than null.
                        if (dgvAttribute[1, e.RowIndex].Value != null)
                        {
                            strValue = dgvAttribute[1, e.RowIndex].Value.ToString();
                        }
                        // The record goes back to the cursor only when the feature accepts the
                        // string. A rejected value stays in the cell but does not reach the data.
                        if (pFeature.SetFieldStringValueAt(e.RowIndex, strValue))
                        {
                            m_dataCursor.SetFeature(pFeature);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void dgvAttribute_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    nRow = e.RowIndex;
                    nColumn = e.ColumnIndex;

                    // Every left-click first hides both overlays, so at most one editor is ever
                    // shown, and only over the cell just clicked.
                    this.cmbSelect.Visible = false;
                    this.datTime.Visible = false;
                    // Header clicks give -1 and the name column is index 0; these clicks only hide
                    // the overlays.
                    if (nRow != -1 && nColumn != -1 && nColumn != 0)
                    {
                        if (dgvAttribute[0, nRow].Value != null)
                        {
                            string strName = dgvAttribute[0, nRow].Value.ToString();
                            // The field is found by its displayed name rather than by its row
                            // index.
                            int nIndex = m_dataCursor.GetFieldIndexbyName(strName);
                            FieldInfo fieldinfo = m_dataCursor.GetFieldInfoAt(nIndex);
                            // A date field, known by its type or its description, gets the date
                            // picker laid over the cell. The cell rectangle is relative to the
                            // grid, so the grid's location is added to place the picker on the
                            // form.
                            if ((fieldinfo.strDescription == _resource.GetLangString("0907") || fieldinfo.nType == FieldType.Date))
                            {
                                System.Drawing.Rectangle rect = dgvAttribute.GetCellDisplayRectangle(nColumn, nRow, false);
                                this.datTime.Left = rect.Left + dgvAttribute.Location.X;
                                this.datTime.Top = rect.Top + dgvAttribute.Location.Y;
                                this.datTime.Width = rect.Width;
                                this.datTime.Height = rect.Height;
                                // ValueChanged is detached while the Value is set, so only a date
                                // the user picks is written back into the cell and the feature.
                                this.datTime.Visible = true;
                                this.datTime.ValueChanged -= this.datTime_ValueChanged;
                                DateTime dtCell;
                                if (dgvAttribute[nColumn, nRow].Value != null && dgvAttribute[nColumn, nRow].Value.ToString() != "")
                                {
                                    // Dates are parsed with en-US rules, matching the
                                    // culture-independent "yyyy-MM-dd HH:mm" text written back by
                                    // datTime_ValueChanged; a cell value that cannot be parsed
                                    // shows the current time.
                                    System.Globalization.CultureInfo tCulture = new System.Globalization.CultureInfo("en-US");
                                    datTime.Value = DateTime.TryParse(dgvAttribute[nColumn, nRow].Value.ToString(), tCulture, System.Globalization.DateTimeStyles.None, out dtCell) ? dtCell : DateTime.Now;
                                }
                                else
                                {
                                    datTime.Value = DateTime.Now;
                                }
                                this.datTime.ValueChanged += this.datTime_ValueChanged;
                            }
                            if ((fieldinfo.strDescription == _resource.GetLangString("0908")))
                            {
                                if (fieldinfo.strSelections != "")
                                {
                                    // The field's choices are a comma-separated list: "A,B,C"
                                    // gives three items, and a doubled comma adds an empty item.
                                    string[] strArr = fieldinfo.strSelections.Split(',');
                                    this.cmbSelect.Enabled = false;
                                    // Clearing the items can raise SelectedIndexChanged with index
                                    // -1, which the handler ignores.
                                    cmbSelect.Items.Clear();
                                    foreach (string item in strArr)
                                    {
                                        cmbSelect.Items.Add(item);
                                    }
                                    this.cmbSelect.Enabled = true;
                                    System.Drawing.Rectangle rect = dgvAttribute.GetCellDisplayRectangle(nColumn, nRow, false);
                                    this.cmbSelect.Top = rect.Top + dgvAttribute.Location.Y;
                                    this.cmbSelect.Left = rect.Left + dgvAttribute.Location.X;
                                    this.cmbSelect.Width = rect.Width;
                                    this.cmbSelect.Height = rect.Height;
                                    this.cmbSelect.Visible = true;
                                    if (dgvAttribute[nColumn, nRow].Value != null && dgvAttribute[nColumn, nRow].Value.ToString() != "")
                                    {
                                        this.cmbSelect.Text = dgvAttribute[nColumn, nRow].Value.ToString();
                                    }
                                    else
                                    {
                                        this.cmbSelect.Text = "";
                                    }
                                }
                            }
                            // The value is a ';'-separated list of file names. They sit in a
                            // folder next to the layer's path, and that folder is named by the
                            // same resource string.
                            if ((fieldinfo.strDescription.Trim() == _resource.GetLangString("0904")))
                            {
                                if (dgvAttribute[1, nRow].Value != null)
                                {
                                    string strValue = dgvAttribute[1, nRow].Value.ToString();
                                    string[] strPicPath = strValue.Split(';');
                                    string strPath = m_dataCursor.Layer.Path;
                                    // The folder path is the layer path up to and including its
                                    // last '/'. For "data/maps/roads" that gives "data/maps/" plus
                                    // the folder name; a path with no '/' gives -1, so Remove(0)
                                    // leaves just the folder name.
                                    int nIndex2 = strPath.LastIndexOf('/');
                                    string strDetailPath = strPath.Remove(nIndex2 + 1) + _resource.GetLangString("0904");
                                    string strPic = strDetailPath + strPicPath[0];
                                    // The viewer opens modally only when the first listed file
                                    // exists, and it receives the full list.
                                    if (File.Exists(strPic))
                                    {
                                        FrmShowPicture p = new FrmShowPicture(strDetailPath, strPicPath);
                                        p.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.datTime.Visible = false;
                        this.cmbSelect.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void cmbSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nrow = this.cmbSelect.SelectedIndex;
            // Index -1 means nothing is selected, as happens after the items are cleared, and then
            // nothing is written.
            if (nrow != -1)
            {
                // The choice goes into the last clicked cell and then into the record's field of
                // the same name, and the record is stored back to the cursor.
                dgvAttribute[nColumn, nRow].Value = this.cmbSelect.SelectedItem.ToString();
                string strName = dgvAttribute[0, nRow].Value.ToString();
                int nIndex = m_dataCursor.GetFieldIndexbyName(strName);
                if (nIndex != -1)
                {
                    Feature pFeature = m_dataCursor.GetFeature();
                    FieldInfo fieldinfo = m_dataCursor.GetFieldInfoAt(nIndex);
                    pFeature.SetFieldValue(strName, dgvAttribute[nColumn, nRow].Value);
                    m_dataCursor.SetFeature(pFeature);
                }
            }
        }

        private void datTime_ValueChanged(object sender, EventArgs e)
        {
            DateTime dTime = datTime.Value;
            DataGridViewCell cell = dgvAttribute[nColumn, nRow];
            // The date is stored as text without seconds, so a time of 16:20:59 is written as
            // 16:20.
            cell.Value = dTime.ToString("yyyy-MM-dd HH:mm");
            string strName = dgvAttribute[0, nRow].Value.ToString();
            // As with the combo box, the write goes by field name, and nothing is stored if the
            // name is not found.
            int nIndex = m_dataCursor.GetFieldIndexbyName(strName);
            if (nIndex != -1)
            {
                Feature pFeature = m_dataCursor.GetFeature();
                FieldInfo fieldinfo = m_dataCursor.GetFieldInfoAt(nIndex);
                pFeature.SetFieldValue(strName, dgvAttribute[nColumn, nRow].Value);
                m_dataCursor.SetFeature(pFeature);
            }
        }
    }
}
