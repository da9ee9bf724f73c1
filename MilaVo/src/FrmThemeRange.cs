/*
 * Edits a range theme for one vector layer. The user picks a numeric field, a class count from 2
 * to 10 and a two-color ramp, and the form splits the field's minimum-to-maximum span into equal
 * classes, shown as grid rows of lower and upper bound. m_listStyles holds one Style per grid row
 * at the same index: the combo handlers rebuild it from the ramp, and the style panel (color
 * label, size box, preview picture) edits the entry for the current row. On load the layer's first
 * range theme, if any, is read back into the controls. ApplySetting writes each row's upper bound
 * and style into m_themeRange and swaps it in for the layer's range theme, and closing the form
 * removes the first range theme again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using JalvoVik.Objects;



namespace MilaVo
{
    /// <summary>
    /// The layer is fixed at construction, while Project and MapView are assigned by the caller:
    /// Project before any row whose style has a nonzero symbol ID is shown, and MapView before
    /// Apply is clicked.
    /// </summary>
    public class FrmThemeRange : FrmTemplete
    {    
        /// <summary>
        /// Either the layer's existing range theme found on load or a new one; ApplySetting fills
        /// it and adds it to the layer.
        /// </summary>
        private ThemeRange m_themeRange = null;
        private MapView m_mapView = null;
        private Project project;
        private VectorLayer m_vLayer = null;
        private Color m_StartColor;
        private Color m_EndColor;
        /// <summary>
        /// One Style per grid row, at the same index as the row; ApplySetting, the selection
        /// handler and the style editors all index it by row, so it must be at least as long as the
        /// grid.
        /// </summary>
        private List<Style> m_listStyles = new List<Style>();

        private IContainer components = null;

        private GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ComboBox cmbColors;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRange;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbField;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private DevComponents.DotNetBar.LabelX labColor;
        private NumericUpDown numSize;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private GroupBox groupBox4;
        private PictureBox picView;
        private Button btnOk;
        private Button btnCancel;
        private DataGridView dgvRange;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button btnApply;

        public ThemeRange ThemeRange
        {
            get { return m_themeRange; }
            set { m_themeRange = value; }
        }
        
        public MapView MapView
        {
            get { return m_mapView; }
            set { m_mapView = value; }
        }
        
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        /// <summary>
        /// PersonalizeComponent runs after InitializeComponent because it configures cmbColors,
        /// which exists only once the designer code has created it; field, count and grid contents
        /// are filled later, on Load.
        /// </summary>
        public FrmThemeRange(VectorLayer layer)
        {
            m_vLayer = layer;
            InitializeComponent();
            PersonalizeComponent();
        }

        private void FrmThemeRange_Load(object sender, EventArgs e)
        {
            InitializeFrm();
        }

        #region --------公有方法--------
		
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeFrm()
        {
            try
            {
                //1 添加区间值
                int FieldCount = m_vLayer.FieldCount;
                // Only integer and floating-point fields are offered, since classes are built from
                // a numeric minimum and maximum.
                for (int i = 0; i < FieldCount; i++)
                {
                    FieldInfo info = m_vLayer.GetFieldInfoAt(i);
                    if (info.nType == FieldType.INT32 ||
                        info.nType == FieldType.INT16 ||
                        info.nType == FieldType.INT64 ||
                        info.nType == FieldType.Double ||
                        info.nType == FieldType.Float)
                    {
                        string strFieldName = info.strName;
                        cmbField.Items.Add(strFieldName);
                    }
                }

                // Class counts 2 through 10, so combo index 1 means 3 classes.
                for (int i = 2; i <= 10; i++)
                {
                    cmbRange.Items.Add(i.ToString());
                }

                //2 读取区间专题图
                int nPos = GetThemeRangePos(m_vLayer);
                if (nPos != -1)
                {
                    m_themeRange = m_vLayer.GetThemeAt(nPos) as ThemeRange;
                    // Setting Text to a listed item selects it and can raise the
                    // SelectedIndexChanged handlers; cmbField's handler does nothing while
                    // cmbRange is still empty, and setting cmbRange.Text then rebuilds the grid
                    // with equal steps.
                    cmbField.Text = m_themeRange.FieldName;

                    Style[] styles = m_themeRange.GetStyle();
                    int nRange = styles.Length;
                    cmbRange.Text = nRange.ToString();
                    // The stored breaks, each a row's upper bound, replace the equal steps; the
                    // first lower bound stays the field minimum.
                    double[] dBreaks = m_themeRange.GetValue();
                    if (dBreaks.Length > 0 && dgvRange.RowCount == dBreaks.Length)
                    {
                        // Example: with the grid's first lower bound 0 and stored breaks {10, 40,
                        // 100}, the grid becomes [0,10], [10,40], [40,100]. The row-count check
                        // skips this when the stored class count does not match the grid.
                        FillListView(new[] { Convert.ToDouble(dgvRange[0, 0].Value) }.Concat(dBreaks).ToArray());
                    }
                    // The stored styles replace the ramp built by the combo handlers, so saved
                    // colors and symbols are kept.
                    m_listStyles.Clear();
                    foreach (Style style in styles)
                    {
                        m_listStyles.Add(style);
                    }
                }
                else
                {
                    m_themeRange = new ThemeRange();
                    // The field is chosen before the count so cmbRange's handler finds a field
                    // name and builds both styles and grid; with no numeric field, SelectedIndex 0
                    // throws.
                    cmbField.SelectedIndex = 0;
                    cmbRange.SelectedIndex = 1;
                    UpDataListStyle();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion


        #region --------事件处理--------

        /// <summary>
        /// 自绘风格
        /// </summary>
        private void PersonalizeComponent()
        {
            try
            {
                // Owner-draw lets cmbColors_DrawItem paint each entry as a gradient; DropDownList
                // limits the text to the listed pairs, which UpDataListStyle splits on '|'.
                cmbColors.DrawMode = DrawMode.OwnerDrawFixed;
                cmbColors.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbColors.ItemHeight = 17;

                cmbColors.BeginUpdate();
                cmbColors.Items.Clear();
                foreach (string color in colorList)
                {
                    cmbColors.Items.Add(color);
                }
                cmbColors.EndUpdate();  
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 绘制颜色
        /// </summary>
        private void cmbColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 comes when the combo has no selection; there is nothing to paint then.
            if (e.Index < 0) return;
            Rectangle rect = e.Bounds;
            string colorStr = cmbColors.Items[e.Index].ToString();
            // Each entry is "Start|End": the first name is the ramp's start color, the second its
            // end, whatever the variables are called.
            string strBlue = colorStr.Split('|')[0];
            string strRed = colorStr.Split('|')[1];
            // Drawing stores the pair in m_StartColor and m_EndColor. UpDataListStyle builds its
            // ramp from the selected item's text, not from these fields.
            m_StartColor = Color.FromName(strBlue);
            m_EndColor = Color.FromName(strRed);

            System.Drawing.Drawing2D.LinearGradientBrush lgBrush
                    = new System.Drawing.Drawing2D.LinearGradientBrush(
                    rect, m_StartColor, m_EndColor, (float)0.0, false);
            // The brush is made from the full bounds before shrinking, so the gradient spans the
            // whole item while the fill and black border sit 1 pixel inside.
            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(lgBrush, rect);
            e.Graphics.DrawRectangle(Pens.Black, rect);
        }

        public event EventHandler SelectColorChanged;
        /// <summary>
        /// Listeners get the event before the styles are rebuilt, so any that read m_listStyles
        /// then still see the previous ramp.
        /// </summary>
        private void cmbColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectColorChanged != null)
            {
                SelectColorChanged(this, e);
            }
            UpDataListStyle();
        }

        /// <summary>
        /// 获得区间专题图序号
        /// </summary>
        public int GetThemeRangePos(VectorLayer vLayer)
        {
            // Returns the index of the first theme of type ttRange, or -1 if the layer has none;
            // ApplySetting and the closing handler use it to replace or remove that theme.
            int nPos = -1;
            int nCount = vLayer.ThemeCount;
            for (int i = 0; i < nCount; i++)
            {
                Theme theme = vLayer.GetThemeAt(i);
                if (theme.Type == ThemeType.ttRange)
                {
                    nPos = i;
                    break;
                }
            }
            return nPos;
        }

        /// <summary>
        /// 动态更新区间专题图
        /// </summary>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex;
            string strFieldName;
            double dMax = 0, dMin = 0;
            try
            {
                nIndex = cmbField.SelectedIndex;  //所选属性字段索引号
                if (nIndex > -1)
                {
                    strFieldName = cmbField.Text;
                    // CalculateExtremum fills dMin and dMax through ref; both start at 0.
                    m_vLayer.CalculateExtremum(strFieldName, ref dMin, ref dMax);
                    //动态显示值
                    if (cmbRange.Text != "")
                    {
                        int nRange = int.Parse(cmbRange.Text); //区间数
                        double[] dValue = GetValues(dMax, dMin, nRange);
                        // The class count is unchanged, so grid and styles line up in either
                        // order; per-row color and symbol edits are discarded.
                        FillListView(dValue);
                        UpDataListStyle();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 动态更新区间专题图
        /// </summary>
        private void cmbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex;
            string strFieldName;
            double dMax = 0, dMin = 0;
            try
            {
                nIndex = cmbRange.SelectedIndex;  //所选区间数索引号
                if (nIndex > -1)
                {
                    //动态更新区间专题图
                    strFieldName = cmbField.Text;
                    if (strFieldName != "")
                    {
                        // Styles are rebuilt first so m_listStyles already has the new count when
                        // the grid rows are re-added.
                        UpDataListStyle();

                        m_vLayer.CalculateExtremum(strFieldName, ref dMin, ref dMax);
                        int nRange = int.Parse(cmbRange.Text); //区间数
                        double[] dValue = GetValues(dMax, dMin, nRange);
                        FillListView(dValue);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获得最大值与最小值之间区间数对应的相应值
        /// </summary>
        private double[] GetValues(double dMax, double dMin, int nCount)
        {
            // A zero or negative count gives null, which FillListView ignores, leaving the grid as
            // it was.
            if (nCount <= 0)
                return null;
            // Example: min 0, max 100, count 4 gives step 25 and bounds 0, 25, 50, 75, 100, that
            // is count+1 bounds for count classes. If max equals min, every bound is the same.
            double dSteep = (dMax - dMin) / nCount;
            double[] dValues = new double[nCount + 1];
            dValues[0] = dMin;
            for (int i = 1; i <= nCount; i++)
            {
                dValues[i] = dMin + i * dSteep;
            }
            return dValues;
        }

        /// <summary>
        /// 获取区间颜色
        /// </summary>
        private Color[] GetColors(Color start, Color end, int nCount)
        {
            Color[] colors = new Color[nCount];
            // Each channel moves linearly, and since i stops at nCount-1 the last class is one
            // step short of the end color. Example: R from 255 to 0 over 3 classes steps by -85,
            // giving 255, 170, 85. The int cast truncates; alpha is always 255.
            double stepR = (end.R - start.R) * 1.0 / nCount;
            double stepG = (end.G - start.G) * 1.0 / nCount;
            double stepB = (end.B - start.B) * 1.0 / nCount;
            for (int i = 0; i < nCount; i++)
            {
                colors[i] = Color.FromArgb((int)(start.R + stepR * i),
                    (int)(start.G + stepG * i), (int)(start.B + stepB * i))
                    ;
            }
            return colors;
        }

        /// <summary>
        /// 填充DataGridView
        /// </summary>
        private void FillListView(double[] dValues)
        {
            try
            {
                if (dValues != null)
                {
                    // n bounds make n-1 rows, row i spanning bounds i and i+1.
                    int nRange = dValues.Length;
                    dgvRange.Rows.Clear();

                    // Column 0 is unlocked only while rows are filled and locked again after, so
                    // lower bounds change only through CellEndEdit.
                    dgvRange.Columns[0].ReadOnly = false;
                    for (int i = 0; i < nRange - 1; i++)
                    {
                        DataGridViewRow item = new DataGridViewRow();
                        item.CreateCells(dgvRange);
                        item.Cells[0].Value = dValues[i];
                        item.Cells[1].Value = dValues[i + 1];
                        dgvRange.Rows.Add(item);
                    }
                    // The last row is locked whole so its upper bound, the field maximum, stays
                    // fixed; CellEndEdit compares other edits against it. This needs at least two
                    // bounds, otherwise the index is -1.
                    dgvRange.Rows[nRange - 2].ReadOnly = true;
                    dgvRange.Columns[0].ReadOnly = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 刷新样式
        /// </summary>
        private void UpDataStyle(Style style)
        {
            try
            {
                // Point layers show color, marker size and a 40x40 preview; style 0 has no library
                // symbol, so a 6x6 square is drawn in the center instead.
                if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D)
                {
                    labColor.BackColor = style.clrLine;
                    // Setting numSize raises numSize_ValueChanged when the value changes, which
                    // writes this size into both nMarkerSize and nLineWidth of the current row; a
                    // value outside the control's Minimum or Maximum throws.
                    numSize.Value = style.nMarkerSize;
                    int nStyle = style.nMarkerStyle;
                    if (nStyle != 0)
                    {
                        // project must be set before a style with a nonzero symbol ID is shown.
                        MarkerSymbolLib markerLib = project.Resource.MarkerSymbolLib;
                        Symbol markerSym = markerLib.GetSymbolByID(nStyle);

                        Bitmap bmp = markerSym.GetBitmap(40, 40, style.clrLine);
                        picView.Image = bmp;
                    }
                    else
                    {
                        Bitmap bmp = new Bitmap(40, 40);
                        Graphics graphic = Graphics.FromImage(bmp);
                        Brush brush = new SolidBrush(style.clrLine);
                        graphic.FillRectangle(brush, 17, 17, 6, 6);
                        picView.Image = bmp;
                    }
                }
                else if (m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                {
                    // Line layers put the line width into numSize and use an 80x40 preview, with a
                    // plain horizontal line through the middle when no symbol is set.
                    labColor.BackColor = style.clrLine;
                    numSize.Value = style.nLineWidth;
                    int nStyle = style.nLineStyle;
                    if (nStyle != 0)
                    {
                        LineSymbolLib lineLib = project.Resource.LineSymbolLib;
                        Symbol lineSym = lineLib.GetSymbolByID(nStyle);

                        Bitmap bmp = lineSym.GetBitmap(80, 40, style.clrLine);
                        picView.Image = bmp;
                    }
                    else
                    {
                        Bitmap bmp = new Bitmap(80, 40);
                        Graphics graphic = Graphics.FromImage(bmp);
                        Pen pen = new Pen(style.clrLine);
                        graphic.DrawLine(pen, 0, 20, 80, 20);
                        picView.Image = bmp;
                    }
                }
                else
                {
                    // Any other geometry shows only the fill color; size and preview keep what
                    // they showed before.
                    labColor.BackColor = style.clrFillFore;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 更新区间样式
        /// </summary>
        private void UpDataListStyle() 
        {
            try
            {
                // Returns with m_listStyles untouched until both a field and a class count are
                // chosen.
                if (cmbField.Text == "")
                {
                    return;
                }
                if (cmbRange.Text == "")
                {
                    return;
                }
                int nRange = int.Parse(cmbRange.Text);
                Color[] colors;
                if (cmbColors.SelectedIndex > -1)
                {
                    // The selected ramp is used, or red to white when no ramp is chosen.
                    string[] pair = cmbColors.SelectedItem.ToString().Split('|');
                    colors = GetColors(Color.FromName(pair[0]), Color.FromName(pair[1]), nRange);
                }
                else
                {
                    colors = GetColors(Color.FromArgb(255, 0, 0),
                        Color.FromArgb(255, 255, 255), nRange);
                }
                // Every row's style is replaced by a new Style holding only its ramp color for
                // fill and line, so symbols, sizes and colors set per row are lost.
                m_listStyles.Clear();

                for (int i = 0; i < nRange; i++)
                {
                    Style style = new Style();
                    style.clrFillFore = colors[i];
                    style.clrLine = colors[i];
                    m_listStyles.Add(style);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 应用区间专题图
        /// </summary>
        private void ApplySetting()
        {
            try
            {
                // One class per grid row; each class is stored by its upper bound from column 1,
                // and on reload the lower bounds come from the field minimum and the previous
                // upper bound.
                int nRange = dgvRange.RowCount;

                double[] dValues = new double[nRange];
                Style[] styles = new Style[nRange];
                for (int i = 0; i < nRange; i++)
                {
                    dValues[i] = double.Parse(dgvRange[1, i].Value.ToString());
                    // Styles pair with rows by index, so m_listStyles needs an entry for each row.
                    styles[i] = m_listStyles[i];
                }
                int nPos = GetThemeRangePos(m_vLayer);
                m_themeRange.SetStyle(styles);
                m_themeRange.SetValue(dValues);
                m_themeRange.FieldName = cmbField.Text;

                // The first existing range theme is removed before m_themeRange is added, so
                // repeated Apply replaces it rather than stacking copies.
                if (nPos != -1)
                {
                    m_vLayer.RemoveThemeAt(nPos);
                }
                m_vLayer.AddTheme(m_themeRange);
            }
            catch (Exception)
            {
                throw;
            }
        }

		 /// <summary>
        /// 更改当前选择样式的值
        /// </summary>
        private void dgvRange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int nRowIndex = e.RowIndex;
                // The last row's upper bound is locked, and it has no following row to update.
                if (nRowIndex < dgvRange.RowCount - 1)
                {
                    dgvRange.Columns[0].ReadOnly = false;
                    // An upper bound above the last row's upper bound is put back to the next
                    // row's lower bound, which still holds the old value; otherwise the next row's
                    // lower bound follows the edit. Example: rows [0,25], [25,50], [50,100];
                    // changing 25 to 30 makes the second row [30,50], while changing it to 120
                    // restores 25.
                    if (double.Parse(dgvRange[1, nRowIndex].Value.ToString()) >
                        double.Parse(dgvRange[1, dgvRange.RowCount - 1].Value.ToString()))
                    {
                        dgvRange[1, nRowIndex].Value = dgvRange[0, nRowIndex + 1].Value;
                    }
                    else
                    {
                        dgvRange[0, nRowIndex + 1].Value = dgvRange[1, nRowIndex].Value;
                    }
                    dgvRange.Columns[0].ReadOnly = true;
                }
            }
            catch (Exception)
            {
                throw;
            }            
        }

        private void dgvRange_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty, for example during Rows.Clear.
            if (dgvRange.CurrentRow == null) return;
            int nRowIndex = dgvRange.CurrentRow.Index;
            if (nRowIndex > -1)
            {
                Style style = m_listStyles[nRowIndex];
                UpDataStyle(style);
            }
        }

        /// <summary>
        /// 设置符号
        /// </summary>
        private void picView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int nRowIndex = dgvRange.CurrentRow.Index;
                if (nRowIndex > -1)
                {
                    // Only point and line layers open a symbol editor here.
                    // Other geometry types ignore the double-click.
                    Style style;
                    if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D)
                    {
                        style = m_listStyles[nRowIndex];
                        // The dialog gets the row's Style by ref; the panel is redrawn from style
                        // after it closes, whatever result it returns.
                        FrmPointStyle setFrm = new FrmPointStyle(ref style);
                        setFrm.Project = project;
                        setFrm.ShowDialog();

                        UpDataStyle(style);
                    }
                    if (m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                    {
                        style = m_listStyles[nRowIndex];
                        FrmLineStyle setFrm = new FrmLineStyle(ref style);
                        setFrm.Project = project;
                        setFrm.ShowDialog();

                        UpDataStyle(style);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void labColor_Click(object sender, EventArgs e)
        {
            try
            {
                int nRowIndex = dgvRange.CurrentRow.Index;
                if (nRowIndex > -1)
                {
                    ColorDialog colorDlg = new ColorDialog();
                    if (colorDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen color becomes both the line and fill color of the current
                        // row's style, and the preview is redrawn with it.
                        labColor.BackColor = colorDlg.Color;
                        m_listStyles[nRowIndex].clrLine = colorDlg.Color;
                        m_listStyles[nRowIndex].clrFillFore = colorDlg.Color;
                        UpDataStyle(m_listStyles[nRowIndex]);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 设置符号大小、线宽
        /// </summary>
        private void numSize_ValueChanged(object sender, EventArgs e)
        {
            // The single numeric box serves both point and line layers, so the value goes into
            // marker size and line width alike.
            int nRowIndex = dgvRange.CurrentRow.Index;
            if (nRowIndex > -1)
            {
                m_listStyles[nRowIndex].nMarkerSize = (int)numSize.Value;
                m_listStyles[nRowIndex].nLineWidth = (int)numSize.Value;
            }
        }

        #region --------按钮事件--------

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Settings are applied before Close, since closing raises FrmThemeRange_FormClosing.
            ApplySetting(); //应用
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without ApplySetting; earlier Apply clicks have already changed the layer.
            Close();    //取消
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // MapView must be set by the caller; the map redraws with the new theme while the form
            // stays open.
            ApplySetting(); //应用

            //刷新       
           m_mapView.Refresh();
        }

        #endregion

        /// <summary>
        /// Runs on every close, OK included, and removes the first range theme the layer holds, if
        /// any.
        /// </summary>
        private void FrmThemeRange_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭之前移除
            int nPos = GetThemeRangePos(m_vLayer);
            if (nPos > -1)
            {
                m_vLayer.RemoveThemeAt(nPos);
            }
        }

        #endregion

        #region --------析构函数--------

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region --------Windows 窗体设计器生成的代码--------
        /// <summary>
        /// 预定义色彩表
        /// </summary>
        private static string[] colorList = new string[]{
            "Red|Blue", "Green|Red", "Red|Green", "AliceBlue|Green",
            "Aqua|Aquamarine", "Red|SkyGreen", "Bisque|Black", "BlanchedAlmond|Blue",
            "BlueViolet|Brown", "BurlyWood|CadetBlue", "Chartreuse|Chocolate",
            "CornflowerBlue|Cornsilk", "Crimson|Cyan", "DarkBlue|DarkCyan",
            "DarkGoldenrod|DarkGray", "DarkGreen|DarkKhaki", "DarkMagenta|DarkOliveGreen",
            "DarkOrange|DarkOrchid"};

        /// <summary>
        /// Builds the controls, taking sizes, positions and texts from the form's resources, and
        /// wires the combo, grid, panel, button, Load and FormClosing handlers this class depends
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThemeRange));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbColors = new System.Windows.Forms.ComboBox();
            this.cmbRange = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbField = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvRange = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labColor = new DevComponents.DotNetBar.LabelX();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.picView = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRange)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbColors);
            this.groupBox1.Controls.Add(this.cmbRange);
            this.groupBox1.Controls.Add(this.cmbField);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbColors
            // 
            this.cmbColors.FormattingEnabled = true;
            resources.ApplyResources(this.cmbColors, "cmbColors");
            this.cmbColors.Name = "cmbColors";
            this.cmbColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColors_DrawItem);
            this.cmbColors.SelectedIndexChanged += new System.EventHandler(this.cmbColors_SelectedIndexChanged);
            // 
            // cmbRange
            // 
            this.cmbRange.DisplayMember = "Text";
            this.cmbRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            // 
            // cmbField
            // 
            this.cmbField.DisplayMember = "Text";
            this.cmbField.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbField.FormattingEnabled = true;
            resources.ApplyResources(this.cmbField, "cmbField");
            this.cmbField.Name = "cmbField";
            this.cmbField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvRange);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dgvRange
            // 
            this.dgvRange.AllowUserToAddRows = false;
            this.dgvRange.AllowUserToResizeColumns = false;
            this.dgvRange.AllowUserToResizeRows = false;
            this.dgvRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            resources.ApplyResources(this.dgvRange, "dgvRange");
            this.dgvRange.MultiSelect = false;
            this.dgvRange.Name = "dgvRange";
            this.dgvRange.RowHeadersVisible = false;
            this.dgvRange.RowTemplate.Height = 23;
            this.dgvRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRange.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRange_CellEndEdit);
            this.dgvRange.SelectionChanged += new System.EventHandler(this.dgvRange_SelectionChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labColor);
            this.groupBox3.Controls.Add(this.numSize);
            this.groupBox3.Controls.Add(this.labelX5);
            this.groupBox3.Controls.Add(this.labelX4);
            this.groupBox3.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labColor
            // 
            this.labColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labColor, "labColor");
            this.labColor.Name = "labColor";
            this.labColor.Click += new System.EventHandler(this.labColor_Click);
            // 
            // numSize
            // 
            resources.ApplyResources(this.numSize, "numSize");
            this.numSize.Name = "numSize";
            this.numSize.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.picView);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // picView
            // 
            resources.ApplyResources(this.picView, "picView");
            this.picView.Name = "picView";
            this.picView.TabStop = false;
            this.picView.DoubleClick += new System.EventHandler(this.picView_DoubleClick);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmThemeRange
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeRange";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmThemeRange_FormClosing);
            this.Load += new System.EventHandler(this.FrmThemeRange_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRange)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
