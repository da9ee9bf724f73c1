/*
 * Edits the label theme of one vector layer through a dialog. On load, the first label theme found
 * on the layer supplies the field name, flow flag and text style shown in the controls; without
 * one, a fresh default ThemeLabel is used. Apply and OK both run ApplySetings, which reads the
 * controls back into m_themeLabel and a new TextStyle and then swaps it in as the layer's label
 * theme; Apply also refreshes the MapView the caller set. ApplySetings relies on Load having run
 * first, so that m_themeLabel is not null. Whenever the form closes, FormClosing takes the first
 * label theme off the layer again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 单值专题标签设置框。
    /// </summary>
    public class FrmThemeLable : FrmTemplete
    {
        #region 变量
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFieldName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// This is the only check box written to the ThemeLabel itself, as IsFlowLabel; the others
        /// go into its TextStyle.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chbFlow;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFontName;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbHalo;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbBackQpaque;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbItalic;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbBold;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbShadow;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbUnderLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chbStrikeOut;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWide;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHight;
        /// <summary>
        /// The designer adds comboItem13 first and comboItem1 last. It is this list position, not
        /// the item names, that is cast to TextAlign.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAlige;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWight;
        /// <summary>
        /// Shows and sets the style's clrBack.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerButton clbBack;
        /// <summary>
        /// Shows and sets the style's clrFore, the text colour.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerButton clbFill;
        /// <summary>
        /// Holds the italic angle (dItalicAngle); txtAngle below holds the rotation angle (dAngle).
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtAngle1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAngle;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.DotNetBar.ButtonX btnApply;
        /// <summary>
        /// 单值专题标签类的对象。
        /// </summary>
        private ThemeLabel m_themeLabel;
        /// <summary>
        /// 设置单值查询框的图层。
        /// </summary>
        private VectorLayer m_vLayer;
        /// <summary>
        /// 设置单值查询框的地图窗口。
        /// </summary>
        private MapView m_mapView;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vlayer">显示单值专题标签的矢量图层</param>
        public FrmThemeLable(VectorLayer vlayer)
        {
            // The layer is stored before the form loads because the Load handler reads it to find
            // the existing label theme and the field names.
            m_vLayer = vlayer;
            // Creates the controls and wires Load, FormClosing and the three button handlers; the
            // lists and values are filled later, in Load.
            InitializeComponent();
        }
        #endregion

        #region 属性           
        /// <summary>
        /// 单值专题标签
        /// </summary>
        public ThemeLabel ThemeLabel
        {
            // Null until the form has loaded; after that it holds the label theme being edited,
            // and it stays readable here after FormClosing has taken it off the layer.
            get { return m_themeLabel; }
        }
        /// <summary>
        /// 地图视窗
        /// </summary>
        public MapView MapView
        {
            get { return m_mapView; }
            // Only btnApply_Click reads this; OK and Cancel work without it.
            set { m_mapView = value; }
        }
        #endregion

        #region 事件
        // 窗体载入
        private void FrmThemeLable_Load(object sender, EventArgs e)
        {
            // A fresh ThemeLabel is created first so the form has defaults when the layer has no
            // label theme yet. InitializeFrm replaces it with the layer's own one if found.
            m_themeLabel = new ThemeLabel();
            InitializeFrm();
        }   
        // 确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings are applied before DialogResult is set: setting it can close the form
                // at once, and closing takes the label theme off the layer.
                ApplySetings();
                // On a form shown with ShowDialog, setting DialogResult already ends the dialog;
                // the Close call is what closes a form shown modelessly.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // A bad entry leaves the form open so the user can correct it and press OK again.
                MessageBox.Show(ex.ToString());
            }
        }   
        // 退出
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so a caller using ShowDialog gets Cancel.
            this.Close();
        }    
        // 窗体关闭时，将专题标签从图层的专题集中删除
        private void FrmThemeLable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first label theme, if there is one, is taken off the layer whenever the form
            // closes, whichever button closed it.
            int nPos = GetThemeLablePos(m_vLayer);
            // -1 means the layer has no label theme, so nothing is removed.
            if (nPos > -1)
            {
                m_vLayer.RemoveThemeAt(nPos);
            }
        }
        // 应用
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The layer's theme list is changed before the refresh, so a failure in the
                // refresh still leaves the new label theme on the layer.
                ApplySetings();
                // This refresh needs MapView to have been set by the caller. The property is never
                // filled inside this form.
                m_mapView.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 方法
        // 获取专题标签在此图层中的位置
        private int GetThemeLablePos(VectorLayer vLayer)
        {
            // -1 is returned both for a layer with no themes and for one with no label theme.
            int nPos = -1;
            int nThemeCount = vLayer.ThemeCount;
            for (int i = 0; i < nThemeCount; i++)
            {
                Theme Thm = vLayer.GetThemeAt(i);
                // Only the type is checked, so the first ttLabel theme wins and any later ones are
                // never found by this method.
                if (Thm.Type == ThemeType.ttLabel)
                {
                    nPos = i;
                    break;
                }
            }
            return nPos;
        }
        // 初始化窗体
        private void InitializeFrm()
        {
            try
            {
                // This is the same lookup that ApplySetings and FormClosing use, so all three act
                // on the same first label theme.
                int nPos = GetThemeLablePos(m_vLayer);
                if (nPos > -1)
                {
                    // The "as" cast yields null if the theme is not a ThemeLabel, and the reads of
                    // m_themeLabel below would then throw.
                    m_themeLabel = m_vLayer.GetThemeAt(nPos) as ThemeLabel;
                }

                // Field names are added in the layer's order, and the field index 0 chosen below
                // is the first of them.
                string[] sFieldNames = m_vLayer.FieldNames;
                foreach (string sFN in sFieldNames)
                {
                    cmbFieldName.Items.Add(sFN);
                }
                // With no saved field the first field is chosen. This needs the layer to have at
                // least one field, otherwise setting index 0 throws.
                if (m_themeLabel.FieldName == "")
                {
                    this.cmbFieldName.SelectedIndex = 0;
                }
                else
                {
                    // SelectedItem is matched against the field names added above. A name that is
                    // not on the layer leaves the selection as it was.
                    this.cmbFieldName.SelectedItem = m_themeLabel.FieldName;
                }

                // Every installed font family name is listed, in the order the collection returns
                // them.
                System.Drawing.Text.InstalledFontCollection pFontsCollection = new System.Drawing.Text.InstalledFontCollection();
                foreach (FontFamily ff in pFontsCollection.Families)
                {
                    cmbFontName.Items.Add(ff.Name);
                }
                // This fills the weights 100, 200, up to 700 in steps of 100.
                for (int i = 1; i <= 7; i++)
                {
                    cmbWight.Items.Add((i * 100).ToString());
                }
                // This is the style of the layer's own label theme, or of the default ThemeLabel
                // from Load when the layer had none.
                TextStyle textStrysle = m_themeLabel.Style;
                this.cmbFontName.Text = textStrysle.strFaceName;
                // Setting Text also allows a stored weight that is not in the list. ApplySetings
                // reads Text back through int.Parse.
                this.cmbWight.Text = textStrysle.nWeight.ToString();
                // An empty face name also resets the field choice to the first field, overriding
                // the match made above.
                if (textStrysle.strFaceName == "" && cmbFieldName.Items.Count > 0)//默认选择第一个
                {
                    this.cmbFieldName.SelectedIndex = 0;
                }
                // Numbers are written with the current culture's ToString and read back with
                // double.Parse under the same culture, so the decimal separator matches on the
                // round trip.
                this.txtHight.Text = textStrysle.dHeight.ToString();
                this.txtWide.Text = textStrysle.dWidth.ToString();
                // The style keeps angles in tenths of a degree and the box shows degrees, so a
                // stored 450 shows as 45. ApplySetings multiplies by 10 to reverse this.
                this.txtAngle.Text = (textStrysle.dAngle / 10).ToString();
                this.txtAngle1.Text = (textStrysle.dItalicAngle / 10).ToString();
                this.clbBack.SelectedColor = textStrysle.clrBack;
                this.clbFill.SelectedColor = textStrysle.clrFore;
                // The combo index is cast straight to and from TextAlign, so the order of the
                // twelve items in cmbAlige must match the enum values.
                this.cmbAlige.SelectedIndex = (int)textStrysle.nAlign;
                this.chbBackQpaque.Checked = textStrysle.bBackOpaque;
                this.chbBold.Checked = textStrysle.bBold;
                this.chbFlow.Checked = m_themeLabel.IsFlowLabel;
                this.chbHalo.Checked = textStrysle.bHalo;
                this.chbItalic.Checked = textStrysle.bItalic;
                this.chbShadow.Checked = textStrysle.bShadow;
                this.chbStrikeOut.Checked = textStrysle.bStrikeOut;
                this.chbUnderLine.Checked = textStrysle.bUnderline;

            }
            catch (System.Exception)
            {
                // The bare throw keeps the original stack trace; an exception here leaves Load
                // with only some of the controls filled.
                throw;
            }
        }
        // 应用设置
        private void ApplySetings()
        {
            try
            {
                ThemeLabel themeLabel = new ThemeLabel();
                // Casting the selected item to string gives null when nothing is selected.
                m_themeLabel.FieldName = (string)cmbFieldName.SelectedItem;
                m_themeLabel.IsFlowLabel = chbFlow.Checked;
                // A new TextStyle is built on every apply, so its values come only from the
                // controls below and not from the previous style.
                JalvoVik.Objects.TextStyle textStyle = new TextStyle();
                textStyle.strFaceName = this.cmbFontName.Text;
                // All the parsing happens before the theme list is touched. A bad number stops the
                // method with the layer's themes unchanged, although FieldName and IsFlowLabel on
                // m_themeLabel are already set.
                textStyle.dWidth = double.Parse(this.txtWide.Text);
                textStyle.dHeight = double.Parse(this.txtHight.Text);
                textStyle.clrBack = this.clbBack.SelectedColor;
                textStyle.clrFore = this.clbFill.SelectedColor;
                // Degrees typed by the user go back to tenths, so 45 is stored as 450. A
                // non-numeric entry throws FormatException here.
                textStyle.dAngle = double.Parse(this.txtAngle.Text) * 10;
                textStyle.dItalicAngle = double.Parse(this.txtAngle1.Text) * 10;
                // This is the same index-to-enum mapping as in InitializeFrm. If nothing is
                // selected the index is -1.
                textStyle.nAlign = (TextAlign)this.cmbAlige.SelectedIndex;
                // Any text that parses as an int is accepted here, including weights outside the
                // 100 to 700 offered in the list.
                textStyle.nWeight = int.Parse(this.cmbWight.Text);
                textStyle.bBackOpaque = this.chbBackQpaque.Checked;
                textStyle.bBold = this.chbBold.Checked;
                textStyle.bHalo = this.chbHalo.Checked;
                textStyle.bItalic = this.chbItalic.Checked;
                textStyle.bShadow = this.chbShadow.Checked;
                textStyle.bStrikeOut = this.chbStrikeOut.Checked;
                textStyle.bUnderline = this.chbUnderLine.Checked;
                m_themeLabel.Style = textStyle;
                // Any earlier label theme is removed before the new one is added, so the layer
                // keeps at most one label theme and the new one sits at the end of the theme list.
                int nPos = GetThemeLablePos(m_vLayer);
                if (nPos > -1)
                {
                    m_vLayer.RemoveThemeAt(nPos);
                }
                m_vLayer.AddTheme(m_themeLabel);
            }
            catch (System.Exception)
            {
                // The exception is rethrown to btnOK_Click or btnApply_Click, which show it in a
                // message box.
                throw;
            }
        }
        #endregion

        #region 窗体设计代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base call disposes the form and
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThemeLable));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbFieldName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbAlige = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.cmbWight = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.clbBack = new DevComponents.DotNetBar.ColorPickerButton();
            this.clbFill = new DevComponents.DotNetBar.ColorPickerButton();
            this.txtAngle1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtWide = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAngle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHight = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbHalo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbBackQpaque = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbItalic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbFlow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbBold = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbShadow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbStrikeOut = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chbUnderLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbFontName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbFieldName);
            this.groupBox1.Controls.Add(this.labelX1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbFieldName
            // 
            this.cmbFieldName.DisplayMember = "Text";
            this.cmbFieldName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFieldName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFieldName, "cmbFieldName");
            this.cmbFieldName.Name = "cmbFieldName";
            this.cmbFieldName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbAlige);
            this.groupBox2.Controls.Add(this.cmbWight);
            this.groupBox2.Controls.Add(this.clbBack);
            this.groupBox2.Controls.Add(this.clbFill);
            this.groupBox2.Controls.Add(this.txtAngle1);
            this.groupBox2.Controls.Add(this.txtWide);
            this.groupBox2.Controls.Add(this.txtAngle);
            this.groupBox2.Controls.Add(this.txtHight);
            this.groupBox2.Controls.Add(this.labelX10);
            this.groupBox2.Controls.Add(this.labelX8);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.cmbFontName);
            this.groupBox2.Controls.Add(this.labelX6);
            this.groupBox2.Controls.Add(this.labelX9);
            this.groupBox2.Controls.Add(this.labelX7);
            this.groupBox2.Controls.Add(this.labelX5);
            this.groupBox2.Controls.Add(this.labelX4);
            this.groupBox2.Controls.Add(this.labelX3);
            this.groupBox2.Controls.Add(this.labelX2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbAlige
            // 
            this.cmbAlige.DisplayMember = "Text";
            this.cmbAlige.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAlige.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAlige, "cmbAlige");
            this.cmbAlige.Items.AddRange(new object[] {
            this.comboItem13,
            this.comboItem12,
            this.comboItem11,
            this.comboItem10,
            this.comboItem9,
            this.comboItem7,
            this.comboItem6,
            this.comboItem5,
            this.comboItem4,
            this.comboItem3,
            this.comboItem2,
            this.comboItem1});
            this.cmbAlige.Name = "cmbAlige";
            this.cmbAlige.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // comboItem13
            // 
            resources.ApplyResources(this.comboItem13, "comboItem13");
            // 
            // comboItem12
            // 
            resources.ApplyResources(this.comboItem12, "comboItem12");
            // 
            // comboItem11
            // 
            resources.ApplyResources(this.comboItem11, "comboItem11");
            // 
            // comboItem10
            // 
            resources.ApplyResources(this.comboItem10, "comboItem10");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // cmbWight
            // 
            this.cmbWight.DisplayMember = "Text";
            this.cmbWight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWight.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWight, "cmbWight");
            this.cmbWight.Name = "cmbWight";
            this.cmbWight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // clbBack
            // 
            this.clbBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.clbBack.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.clbBack.Image = ((System.Drawing.Image)(resources.GetObject("clbBack.Image")));
            resources.ApplyResources(this.clbBack, "clbBack");
            this.clbBack.Name = "clbBack";
            this.clbBack.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.clbBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // clbFill
            // 
            this.clbFill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.clbFill.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.clbFill.Image = ((System.Drawing.Image)(resources.GetObject("clbFill.Image")));
            resources.ApplyResources(this.clbFill, "clbFill");
            this.clbFill.Name = "clbFill";
            this.clbFill.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.clbFill.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // txtAngle1
            // 
            this.txtAngle1.Border.Class = "TextBoxBorder";
            this.txtAngle1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtAngle1, "txtAngle1");
            this.txtAngle1.Name = "txtAngle1";
            // 
            // txtWide
            // 
            this.txtWide.Border.Class = "TextBoxBorder";
            this.txtWide.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtWide, "txtWide");
            this.txtWide.Name = "txtWide";
            // 
            // txtAngle
            // 
            this.txtAngle.Border.Class = "TextBoxBorder";
            this.txtAngle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtAngle, "txtAngle");
            this.txtAngle.Name = "txtAngle";
            // 
            // txtHight
            // 
            this.txtHight.Border.Class = "TextBoxBorder";
            this.txtHight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtHight, "txtHight");
            this.txtHight.Name = "txtHight";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbHalo);
            this.groupBox3.Controls.Add(this.chbBackQpaque);
            this.groupBox3.Controls.Add(this.chbItalic);
            this.groupBox3.Controls.Add(this.chbFlow);
            this.groupBox3.Controls.Add(this.chbBold);
            this.groupBox3.Controls.Add(this.chbShadow);
            this.groupBox3.Controls.Add(this.chbStrikeOut);
            this.groupBox3.Controls.Add(this.chbUnderLine);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chbHalo
            // 
            this.chbHalo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbHalo, "chbHalo");
            this.chbHalo.Name = "chbHalo";
            this.chbHalo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbBackQpaque
            // 
            this.chbBackQpaque.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbBackQpaque, "chbBackQpaque");
            this.chbBackQpaque.Name = "chbBackQpaque";
            this.chbBackQpaque.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbItalic
            // 
            this.chbItalic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbItalic, "chbItalic");
            this.chbItalic.Name = "chbItalic";
            this.chbItalic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbFlow
            // 
            this.chbFlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbFlow, "chbFlow");
            this.chbFlow.Name = "chbFlow";
            this.chbFlow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbBold
            // 
            this.chbBold.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbBold, "chbBold");
            this.chbBold.Name = "chbBold";
            this.chbBold.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbShadow
            // 
            this.chbShadow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbShadow, "chbShadow");
            this.chbShadow.Name = "chbShadow";
            this.chbShadow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbStrikeOut
            // 
            this.chbStrikeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbStrikeOut, "chbStrikeOut");
            this.chbStrikeOut.Name = "chbStrikeOut";
            this.chbStrikeOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // chbUnderLine
            // 
            this.chbUnderLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chbUnderLine, "chbUnderLine");
            this.chbUnderLine.Name = "chbUnderLine";
            this.chbUnderLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // cmbFontName
            // 
            this.cmbFontName.DisplayMember = "Text";
            this.cmbFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFontName, "cmbFontName");
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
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
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmThemeLable
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeLable";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmThemeLable_FormClosing);
            this.Load += new System.EventHandler(this.FrmThemeLable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
