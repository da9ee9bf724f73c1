/*
 * Edits a unique-value theme for one vector layer: each distinct value of a chosen field gets its
 * own Style, coloured from a two-colour ramp and adjustable one value at a time. On load the form
 * takes the layer's existing unique theme, or starts a new one, and fills the field list, the
 * value list and m_listStyle, whose entries line up by index with the items of lsvFieldValue.
 * Picking a field rebuilds those styles and picking a ramp recolours them, while the size, angle,
 * colour and preview controls edit the style of the focused value. Apply and OK write the field,
 * values and styles into the theme, replace the layer's unique theme with it and save the layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JalvoVik.Objects;

namespace MilaVo
{
    public partial class FrmThemeUnqiue : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Backing delegate for SelectColorChanged, raised after a ramp is picked and its two end
        /// colours are stored.
        /// </summary>
        private EventHandler m_selectColorChanged;

        /// <summary>
        /// Start of the current ramp; it stays at the default Color until an item of cmbColors is
        /// selected.
        /// </summary>
        private Color m_StartColor;

        public Color StartColor
        {
            get { return m_StartColor; }
            set { m_StartColor = value; }
        }

        private Color m_EndColor;

        public Color EndColor
        {
            get { return m_EndColor; }
            set { m_EndColor = value; }
        }

        /// <summary>
        /// Each entry is a start and end colour name joined by '|', read back with Color.FromName
        /// when the item is drawn and when it is selected.
        /// </summary>
        private static string[] colorList = new string[]{ 
         "Red|Blue", "Green|Red", "Red|Green", "AliceBlue|Green", "Aqua|Aquamarine", "Red|SkyGreen", "Bisque|Black", "BlanchedAlmond|Blue", "BlueViolet|Brown", "BurlyWood|CadetBlue", "Chartreuse|Chocolate", "CornflowerBlue|Cornsilk", "Crimson|Cyan", "DarkBlue|DarkCyan", "DarkGoldenrod|DarkGray", "DarkGreen|DarkKhaki", "DarkMagenta|DarkOliveGreen", "DarkOrange|DarkOrchid"
        };

        /// <summary>
        /// The layer is kept before the designer code runs, and PersonalizeComponent fills the ramp
        /// list after it, so the combo has items before the form loads.
        /// </summary>
        public FrmThemeUnqiue(VectorLayer vLayer)
        {
            m_vLayer = vLayer;
            InitializeComponent();
            PersonalizeComponent();
        }

        private void FrmThemeUnqiue_Load(object sender, EventArgs e)
        {
            InitializationFrm();
        }
        #region 属性设置
        /// <summary>
        /// 数据工程
        /// </summary>
        private Project project;

        /// <summary>
        /// Must be assigned before a value with a nonzero symbol ID is previewed or a style dialog
        /// is opened, since both read symbols from its Resource.
        /// </summary>
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        /// <summary>
        /// Must be assigned before Apply is pressed, since Apply refreshes it.
        /// </summary>
        public MapView MapView
        {
            get { return m_mapView; }
            set { m_mapView = value; }
        }

        /// <summary>
        /// The theme being edited; it is null until the form has loaded.
        /// </summary>
        public ThemeUnique ThemeUnique
        {
            get { return m_themeUnique; }
        }
        #endregion

        #region 成员变量
        private VectorLayer m_vLayer;
        private MapView m_mapView;
        private ThemeUnique m_themeUnique;
        
        /// <summary>
        /// One style per item of lsvFieldValue, at the same index; the edit handlers index into it
        /// with the position of the focused item.
        /// </summary>
        private List<Style> m_listStyle = new List<Style>();

        /// <summary>
        /// Count of unique values last computed from the layer; the ramp handler recolours this
        /// many entries of m_listStyle.
        /// </summary>
        private int m_nCount;
        #endregion

        #region 自定义函数
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializationFrm()
        {
            try
            {
                // Points use both size and angle, lines only size (as width), and every other
                // geometry neither, since polygons are edited by colour alone.
                if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D)
                {
                    numSize.Enabled = true;
                    dnumAngle.Enabled = true;
                }
                else if (m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                {
                    numSize.Enabled = true;
                    dnumAngle.Enabled = false ;
                }
                else
                {
                    numSize.Enabled = false;
                    dnumAngle.Enabled = false;
                }

                string[] fieldNames = m_vLayer.FieldNames;
                foreach (string fieldName in fieldNames)
                {
                    cmbField.Items.Add(fieldName);
                }
                // 获得专题图位置
                int nPos = GetThemeUniquePos(m_vLayer);
                // With no unique theme on the layer a new one is started, and it is added to the
                // layer only when settings are applied.
                if (nPos == -1)
                {
                    m_themeUnique = new ThemeUnique();
                }
                else
                {
                    m_themeUnique = m_vLayer.GetThemeAt(nPos) as ThemeUnique;
                }
                cmbField.Text = m_themeUnique.FieldName;

                // 计算字段值
                string[] fieldValues = m_vLayer.CalculateUniqueValues(m_themeUnique.FieldName);
                if (fieldValues != null)
                {
                    m_nCount = fieldValues.Length;
                    Style[] styles = new Style[m_nCount];

                    // The theme's stored values and styles replace both arrays allocated above, so
                    // the list shows what the theme holds, while m_nCount keeps the count computed
                    // from the layer.
                    m_themeUnique.GetStyle(out fieldValues, out styles);

                    lsvFieldValue.Items.Clear();
                    foreach (string fieldValue in fieldValues)
                    {
                        lsvFieldValue.Items.Add(fieldValue);
                    }
                    // 保存风格
                    m_listStyle.Clear();
                    foreach (Style style in styles)
                    {
                        m_listStyle.Add(style);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获得唯一值专题图位置
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private int GetThemeUniquePos(VectorLayer layer)
        {
            // Every theme is checked and the index is overwritten on each match, so with several
            // unique themes the last one wins; -1 means none.
            int nRet = -1;
            int nThemeCount = layer.ThemeCount;
            for (int i = 0; i < nThemeCount; i++)
            {
                Theme theme = m_vLayer.GetThemeAt(i);
                if (theme.Type == ThemeType.ttUnique)
                {
                    nRet = i;
                }
            }
            return nRet;
        }


        #endregion
       

        private void PersonalizeComponent()
        {
            // Owner drawing lets each item show its ramp as a gradient instead of its text, and
            // DropDownList keeps the user from typing a pair that could not be split.
            this.cmbColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColors.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbColors.ItemHeight = 17;
            this.cmbColors.BeginUpdate();

            this.cmbColors.Items.Clear();
            foreach (string colorPair in colorList)
            {
                this.cmbColors.Items.Add(colorPair);
            }
            this.cmbColors.EndUpdate();
        }

        private void cmbColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index comes when there is no item to draw, such as the empty box before
            // any selection.
            if (e.Index < 0)
            {
                return;
            }
            Rectangle rect = e.Bounds;
            string str = this.cmbColors.Items[e.Index].ToString();
            string startName = str.Split(new char[]
      {
        '|'
      })[0];
            string str2 = this.cmbColors.Items[e.Index].ToString();
            string name = str2.Split(new char[]
      {
        '|'
      })[1];
            // Angle 0 makes the gradient run left to right across the item, from the first colour
            // name to the second.
            System.Drawing.Drawing2D.LinearGradientBrush solidBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromName(startName), Color.FromName(name), 0f, false);
            // Shrinking by one pixel on each side keeps the black outline inside the item's
            // bounds.
            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(solidBrush, rect);
            e.Graphics.DrawRectangle(Pens.Black, rect);
        }

        public event EventHandler SelectColorChanged
        {
            // Each add and remove retries until no other thread has swapped the delegate between
            // reading it and writing the combined one, so concurrent subscribers are not lost.
            add
            {
                EventHandler handler2;
                EventHandler current = this.m_selectColorChanged;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.m_selectColorChanged, handler3, handler2);
                }
                while (current != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler current = this.m_selectColorChanged;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.m_selectColorChanged, handler3, handler2);
                }
                while (current != handler2);
            }
        }

        private void cmbColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The ramp is the selected item's pair, not the last item drawn.
                string[] pair = cmbColors.SelectedItem.ToString().Split('|');
                // Both ends are stored before the event is raised, so a subscriber reading
                // StartColor and EndColor sees the new pair.
                m_StartColor = Color.FromName(pair[0]);
                m_EndColor = Color.FromName(pair[1]);
                if (this.m_selectColorChanged != null)
                {
                    this.m_selectColorChanged(this, e);
                }
                // Recolouring needs a field chosen and at least one value; each stored style then
                // gets the ramp colour as both line and fill, whatever the geometry.
                if (cmbField.SelectedIndex != -1)
                {
                    if (m_nCount > 0)
                    {
                        Color[] colors = GetColors(m_StartColor, m_EndColor, m_nCount);
                        for (int i = 0; i < m_nCount; i++)
                        {
                            // Style is changed in place here, so the entries of m_listStyle are
                            // objects shared with anyone holding them, including the style
                            // dialogs.
                            m_listStyle[i].clrFillFore = colors[i];
                            m_listStyle[i].clrLine = colors[i];
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }           
        }

        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lsvFieldValue.Items.Clear();
                // 计算并显示字段值

                string[] fieldValues = m_vLayer.CalculateUniqueValues(cmbField.Text);
                // With no values the list is cleared while m_listStyle and m_nCount keep their
                // previous contents.
                if (fieldValues != null && fieldValues.Length > 0)
                {
                    m_listStyle.Clear();
                    m_nCount = fieldValues.Length;
                    Color[] colors;
                    int nBegin = cmbColors.SelectedIndex;
                    // Without a ramp chosen the colours run from red towards white.
                    if (nBegin > -1)
                    {
                        colors = GetColors(m_StartColor, m_EndColor, m_nCount);
                    }
                    else
                    {
                        colors = GetColors(Color.FromName("Red"), Color.FromArgb(255, 255, 255), m_nCount);
                    }
                    for (int i = 0; i < m_nCount; i++)
                    {
                        lsvFieldValue.Items.Add(fieldValues[i]);
                        // 产生颜色
                        Style style = m_vLayer.Style;
                        // Points and lines are drawn with their line colour and everything else
                        // with its fill colour, so only the colour that shows is set from the
                        // ramp.
                        if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D ||
                            m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                        {
                            style.clrLine = colors[i];
                        }
                        else
                        {
                            style.clrFillFore = colors[i];
                        }                        
                        m_listStyle.Add(style);
                    }               
                }
            }
            catch (Exception)
            {

                throw;
            }                       
        }
        
        private Color[] GetColors(Color start, Color end, int nCount)
        {
            Color[] colors = new Color[nCount];

            // Each channel steps by a fraction of the gap divided by nCount, and i stops at nCount
            // - 1, so the end colour itself is never reached. Example: red (255, 0, 0) to white
            // with nCount 4 gives a green and blue step of 63.75, hence channels 0, 63, 127 and
            // 191 after truncation, with red fixed at 255.
            double deltaR = 1.0 * (end.R - start.R) / nCount;
            double deltaG = 1.0 * (end.G - start.G) / nCount;
            double deltaB = 1.0 * (end.B - start.B) / nCount;

            for (int i = 0; i < nCount; i++)
            {
                // The three-argument FromArgb gives full alpha; with nCount 0 the steps are
                // infinite or NaN, but the loop never runs and an empty array is returned.
                colors[i] = Color.FromArgb((int)(start.R + deltaR * i), (int)(start.G + deltaG * i), (int)(start.B + deltaB * i));
            }
            return colors;
        }      

        private void lsvFieldValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The focused item, not the selection, picks the style; IndexOf gives -1 when
                // nothing is focused, and then nothing is shown.
                int nPos = lsvFieldValue.Items.IndexOf(lsvFieldValue.FocusedItem);
                if (nPos > -1)
                {
                    Style style = m_listStyle[nPos];
                    // 更新风格
                    UpDataStyle(style);
                }
            }
            catch (Exception)
            {

                throw;
            }            
        }

        private void UpDataStyle(Style style)
        {
            try
            {
                int markerSymbolIndex;
                if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D)
                {
                    // Setting numSize and dnumAngle raises their ValueChanged handlers, which
                    // write the values back into the focused entry of m_listStyle, so for a point
                    // layer the marker size is also copied into nLineWidth.
                    this.labColor.BackColor = style.clrLine;
                    // numSize.Value must lie within the control's Minimum and Maximum, or the
                    // setter throws.
                    this.numSize.Value = style.nMarkerSize;
                    this.dnumAngle.Value = style.dMarkerAngle;
                    markerSymbolIndex = style.nMarkerStyle;
                    // Symbol ID 0 stands for the plain marker, drawn here as a 6 by 6 square from
                    // 17 to 23, centred in the 40 by 40 preview.
                    if (markerSymbolIndex != 0)
                    {
                        Symbol pSymbol = project.Resource.MarkerSymbolLib.GetSymbolByID(markerSymbolIndex);
                        picView.Image = pSymbol.GetBitmap(40, 40, style.clrLine);
                    }
                    else
                    {
                        Bitmap bitmap = new Bitmap(40, 40);
                        System.Drawing.Graphics graph = Graphics.FromImage(bitmap);
                        System.Drawing.Brush brush = new SolidBrush(style.clrLine);
                        graph.FillRectangle(brush, 17, 17, 6, 6);  
                        picView.Image = bitmap;
                    }

                }
                else if (m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                {
                    this.labColor.BackColor = style.clrLine;
                    this.numSize.Value = style.nLineWidth;
                    markerSymbolIndex = style.nLineStyle;
                    // Line symbol ID 0 is the plain line, drawn as a horizontal stroke across the
                    // middle of the 80 by 40 preview, at y 20.
                    if (markerSymbolIndex != 0)
                    {
                        Symbol pSymbol = project.Resource.LineSymbolLib.GetSymbolByID(markerSymbolIndex);
                        picView.Image = pSymbol.GetBitmap(80, 40, style.clrLine);
                    }
                    else
                    {
                        Bitmap bitmap = new Bitmap(80, 40);
                        System.Drawing.Graphics graph = Graphics.FromImage(bitmap);
                        System.Drawing.Pen pen = new Pen(style.clrLine);
                        graph.DrawLine(pen, 0, 20, 80, 20);
                        picView.Image = bitmap;
                    }
                }
                else
                {
                    // Polygon styles have no symbol preview, only their fill colour.
                    this.labColor.BackColor = style.clrFillFore;
                }                
            }
            catch (Exception)
            {

                throw;
            }            
        }

        private void ApplySettings()
        {
            try
            {
                m_themeUnique.FieldName = cmbField.Text;
                int nCount = lsvFieldValue.Items.Count;
                string[] fieldValues = new string[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    // SubItems[0] holds the item's own text, so each value is the text shown in
                    // the list, in list order to match m_listStyle.
                    if (lsvFieldValue.Items[i] != null && lsvFieldValue.Items[i].SubItems[0] != null)
                    {
                        fieldValues[i] = lsvFieldValue.Items[i].SubItems[0].Text;
                    }
                    else
                    {
                        fieldValues[i] = "";
                    }
                }
                m_themeUnique.SetStyle(fieldValues, m_listStyle.ToArray());

                int nPos = GetThemeUniquePos(m_vLayer);
                // The old unique theme is removed before the new one is added, so applying twice
                // does not stack a second unique theme on the layer.
                if (nPos != -1)
                {
                    m_vLayer.RemoveThemeAt(nPos);
                }
                m_vLayer.AddTheme(m_themeUnique);
                m_vLayer.Save();
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void labColor_Click(object sender, EventArgs e)
        {
            try
            {
                int nPos = lsvFieldValue.Items.IndexOf(lsvFieldValue.FocusedItem);
                if (nPos > -1)
                {
                    ColorDialog colorDialog = new ColorDialog();
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.labColor.BackColor = colorDialog.Color;

                        // Line and fill both take the picked colour, so the colour shows whichever
                        // one the geometry draws with.
                        m_listStyle[nPos].clrLine = colorDialog.Color;
                        m_listStyle[nPos].clrFillFore = colorDialog.Color;
                        UpDataStyle(m_listStyle[nPos]);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }           
        }

        private void numSize_ValueChanged(object sender, EventArgs e)
        {
            int nPos = lsvFieldValue.Items.IndexOf(lsvFieldValue.FocusedItem);
            if (nPos > -1)
            {
                // One control serves as marker size for points and line width for lines, so both
                // fields take its value.
                m_listStyle[nPos].nMarkerSize = (int)numSize.Value;
                m_listStyle[nPos].nLineWidth = (int)numSize.Value;
            }
        }

        private void picView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int nPos = lsvFieldValue.Items.IndexOf(lsvFieldValue.FocusedItem);
                if (nPos > -1)
                {
                    Style tempStyle;
                    if (m_vLayer.GeometryType == GeometryType.GeoPoint || m_vLayer.GeometryType == GeometryType.GeoPoint3D || m_vLayer.GeometryType == GeometryType.GeoPoint6D)
                    {
                        // tempStyle refers to the same object as the list entry; FrmPointStyle
                        // writes into it only when OK is pressed, so Cancel leaves the entry
                        // unchanged, and the preview is redrawn either way.
                        tempStyle = m_listStyle[nPos];
                        FrmPointStyle frmsetpoint = new FrmPointStyle(ref tempStyle);
                        frmsetpoint.Project = project;
                        frmsetpoint.ShowDialog();

                        UpDataStyle(tempStyle);
                    }
                    if (m_vLayer.GeometryType == GeometryType.GeoLine || m_vLayer.GeometryType == GeometryType.GeoLine3D || m_vLayer.GeometryType == GeometryType.GeoLine6D)
                    {
                        tempStyle = m_listStyle[nPos];
                        FrmLineStyle frmSetLine = new FrmLineStyle(ref tempStyle);
                        frmSetLine.Project = project;
                        frmSetLine.ShowDialog();

                        UpDataStyle(tempStyle);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplySettings();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The angle control is enabled only for point layers, so only their marker angle is edited
        /// here.
        /// </summary>
        private void dnumAngle_ValueChanged(object sender, EventArgs e)
        {
            int nPos = lsvFieldValue.Items.IndexOf(lsvFieldValue.FocusedItem);
            if (nPos > -1)
            {
                m_listStyle[nPos].dMarkerAngle = this.dnumAngle.Value;
            }
            
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Unlike OK, Apply keeps the form open and redraws the map so the theme can be
            // checked.
            ApplySettings();
            m_mapView.Refresh();
        }

        private void FrmThemeUnqiue_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            int nPos = GetThemeUniquePos(m_vLayer);
            if (nPos > -1)
            {
                m_vLayer.RemoveThemeAt(nPos);
            }
        }
    }
}
