/*
 * Shows and edits the attributes of the features in a selection, one record at a time, in a panel
 * whose controls are built when the form loads. On Load the selection becomes a cursor kept in
 * _dc, the panel is cleared, and InitControls lays out rows for the first record. FillBaseInfo and
 * FillField then copy the current record into those rows. Controls are found again only by name,
 * so the prefixes set by the Create methods (txt_sys_, txt_, cmb_, datetime_, btn_, btn_setphoto_)
 * link building, filling and saving. Up and Down move _dc, refill the same controls and center the
 * map, while Save writes the controls back into the current feature.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using JalvoVik.Objects;
using DevComponents.DotNetBar;

namespace MilaVo
{
    public partial class FrmEditAttributeEx : FrmTemplete
    {
        /// <summary>
        /// 内部变量，资源加载对象
        /// </summary>
        ResourceSettings _res = new ResourceSettings(typeof(FrmEditAttributeEx));

        /// <summary>
        /// 使用的要素选择集
        /// </summary>
        private JalvoVik.Objects.Selection _select;

        /// <summary>
        /// 当前数据游标
        /// </summary>
        private JalvoVik.Objects.DataCursor _dc;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditAttributeEx(JalvoVik.Objects.Selection select)
            : base()
        {
            // The designer controls must exist before Load runs, because Load clears panelEx1 and
            // fills it again.
            InitializeComponent();
            // The selection is only stored here; it is turned into a cursor later, in the Load
            // handler.
            this._select = select;
        }

        /// <summary>
        /// 使用的要素查询对象
        /// </summary>
        public JalvoVik.Objects.Selection Selection
        {
            // Returns the selection that Load will turn into a cursor, or the one it already used.
            get
            {
                return _select;
            }
            // Replacing the selection after Load has run does not rebuild the cursor or the
            // controls; only a later Load would read it.
            set
            {
                _select = value;
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls(DataCursor dc)
        {
            // With no cursor or no records there is nothing to lay out, and the panel stays empty.
            if (dc == null || dc.RecordCount <= 0)
                return;
            //布局默认控件
            int originalY = 75;
            // The layout is built from the first record, because only that record's geometry type
            // decides which extra rows appear.
            dc.MoveFirst();
            JalvoVik.Objects.Feature feature = dc.GetFeature();
            // 默认图层名
            this.CreateLableControl(_res.GetLangString("3501"), 28, 15);
            this.CreateLableControl(_res.GetLangString("3502"), 28, 45);
            // The true flag gives these boxes the "txt_sys_" prefix, which keeps them apart from
            // field boxes even when a field has the same name as a resource string.
            this.CreateTextBoxControl(_res.GetLangString("3501"), 110, 15, true);
            this.CreateTextBoxControl(_res.GetLangString("3502"), 110, 45, true);
            // 根据几何类型添加特殊的属性信息
            if (feature != null)
            {
                JalvoVik.Objects.Geometry geo = feature.GetGeometry();
                // The geometry type sets originalY, where the field rows start: 135 after the two
                // point or region rows, 105 after the single line row, and 75 when no extra row is
                // added.
                switch (geo.Type)
                {
                    case GeometryType.GeoPoint:
                    case GeometryType.GeoPoint3D:
                    case GeometryType.GeoPoint6D:
                        this.CreateLableControl(_res.GetLangString("3503"), 28, 75);//“经度”
                        this.CreateLableControl(_res.GetLangString("3504"), 28, 105);//“纬度”
                        this.CreateTextBoxControl(_res.GetLangString("3503"), 110, 75, true);
                        this.CreateTextBoxControl(_res.GetLangString("3504"), 110, 105, true);
                        originalY = 135;
                        break;
                    case GeometryType.GeoLine:
                    case GeometryType.GeoLine3D:
                    case GeometryType.GeoLine6D:
                        this.CreateLableControl(_res.GetLangString("3505"), 28, 75);//“长度”
                        this.CreateTextBoxControl(_res.GetLangString("3505"), 110, 75, true);
                        originalY = 105;
                        break;
                    case GeometryType.GeoRegion:
                    case GeometryType.GeoRegion3D:
                    case GeometryType.GeoRegion6D:
                        this.CreateLableControl(_res.GetLangString("3506"), 28, 75);//“周长”
                        this.CreateLableControl(_res.GetLangString("3507"), 28, 105);//“面积”
                        this.CreateTextBoxControl(_res.GetLangString("3506"), 110, 75, true);
                        this.CreateTextBoxControl(_res.GetLangString("3507"), 110, 105, true);
                        originalY = 135;
                        break;
                    default:
                        break;
                }
            }
            //布局字段信息
            for (int i = 0; i < dc.FieldCount; i++)
            {
                // Each field takes a row 30 pixels below the one before; for a region with three
                // fields, the rows are at Y 135, 165 and 195.
                FieldInfo fldInfo = dc.GetFieldInfoAt(i);
                this.CreateLableControl(fldInfo.strName, 28, originalY + i * 30);
                // The editor is chosen from the field type or from the field description compared
                // with resource strings; the date check comes first here.
                if (fldInfo.nType == FieldType.Date || fldInfo.strDescription == _res.GetLangString("3509"))
                {
                    this.CreateDateTimeControl(fldInfo.strName, 110, originalY + i * 30);
                }
                else if (fldInfo.strDescription == _res.GetLangString("3508"))
                {
                    // The field's strSelections text becomes the combo box's item list.
                    this.CreateCommBoxControl(fldInfo.strName, 110, originalY + i * 30, fldInfo.strSelections);
                }
                else if (fldInfo.strDescription == _res.GetLangString("350A"))
                {
                    // A photo field gets two buttons: the name button, 156 wide at X 110, and an
                    // edit button at X 270.
                    this.CreateButtonControl(fldInfo.strName, 110, originalY + i * 30);
                    this.CreateEditPhotoButtonControl(fldInfo.strName, 270, originalY + i * 30);//编辑照片按钮
                }
                else
                {
                    // Any field not matched above gets a plain, editable text box named "txt_"
                    // plus the field name.
                    this.CreateTextBoxControl(fldInfo.strName, 110, originalY + i * 30, false);
                }
            }
        }

        /// <summary>
        /// 填充图层默认信息
        /// </summary>
        private void FillBaseInfo(DataCursor dc)
        {
            // Any exception while filling is caught and ignored, so the form still opens with
            // whatever boxes were filled before the failure.
            try
            {
                // 图层名
                DevComponents.DotNetBar.Controls.TextBoxX txtLayerName = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3501")] as DevComponents.DotNetBar.Controls.TextBoxX;
                // The lookup returns null when no control has that name, so the box is only filled
                // if InitControls created it.
                if (txtLayerName != null)
                {
                    txtLayerName.Text = dc.Layer.Name;
                    // Layer name and ID are shown read-only; SaveFields looks only for "txt_"
                    // controls, so these boxes are never written back.
                    txtLayerName.Enabled = false;
                }
                // ID
                DevComponents.DotNetBar.Controls.TextBoxX txtID = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3502")] as DevComponents.DotNetBar.Controls.TextBoxX;
                if (txtID != null)
                {
                    txtID.Text = dc.GetID().ToString();
                    txtID.Enabled = false;
                }
                // 几何信息
                JalvoVik.Objects.Feature feature = dc.GetFeature();
                if (feature != null)
                {
                    JalvoVik.Objects.Geometry geo = feature.GetGeometry();
                    // Only the boxes that InitControls made for this geometry type are filled; the
                    // type comes from the current record, not the first one.
                    switch (geo.Type)
                    {
                        case GeometryType.GeoPoint:
                        case GeometryType.GeoPoint3D:
                        case GeometryType.GeoPoint6D:
                            // 经纬度
                            DevComponents.DotNetBar.Controls.TextBoxX txtLon = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3503")] as DevComponents.DotNetBar.Controls.TextBoxX;
                            DevComponents.DotNetBar.Controls.TextBoxX txtLat = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3504")] as DevComponents.DotNetBar.Controls.TextBoxX;
                            // X goes into the first box and Y into the second, each with eight
                            // decimals.
                            if (geo.Type == GeometryType.GeoPoint)
                            {
                                GeoPoint p = geo as GeoPoint;
                                txtLon.Text = p.Point.X.ToString("f8");
                                txtLat.Text = p.Point.Y.ToString("f8"); 
                            }
                            else if (geo.Type == GeometryType.GeoPoint3D)
                            {
                                GeoPoint3D p = geo as GeoPoint3D;
                                txtLon.Text = p.Point.X.ToString("f8");
                                txtLat.Text = p.Point.Y.ToString("f8"); 
                            }
                            else if (geo.Type == GeometryType.GeoPoint6D)
                            {
                                GeoPoint6D p = geo as GeoPoint6D;
                                txtLon.Text = p.Point.X.ToString("f8");
                                txtLat.Text = p.Point.Y.ToString("f8"); 
                            }
                            txtLon.Enabled = false;
                            txtLat.Enabled = false;
                            break;
                        case GeometryType.GeoLine:
                        case GeometryType.GeoLine3D:
                        case GeometryType.GeoLine6D:
                            //长度
                            DevComponents.DotNetBar.Controls.TextBoxX txtLength = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3505")] as DevComponents.DotNetBar.Controls.TextBoxX;
                            if (geo.Type == GeometryType.GeoLine)
                            {
                                GeoLine l = geo as GeoLine;
                                // The length is measured in the map's current coordinate system
                                // and shown with three decimals.
                                double length = l.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                txtLength.Text = length.ToString("f3");
                            }
                            else if (geo.Type == GeometryType.GeoLine3D)
                            {
                                GeoLine3D l = geo as GeoLine3D;
                                double length = l.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                txtLength.Text = length.ToString("f3");
                            }
                            else if (geo.Type == GeometryType.GeoLine6D)
                            {
                                GeoLine6D l = geo as GeoLine6D;
                                double length = l.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                txtLength.Text = length.ToString("f3");
                            }
                            txtLength.Enabled = false;
                            break;
                        case GeometryType.GeoRegion:
                        case GeometryType.GeoRegion3D:
                        case GeometryType.GeoRegion6D:
                            //周长
                            DevComponents.DotNetBar.Controls.TextBoxX txtPer = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3506")] as DevComponents.DotNetBar.Controls.TextBoxX;
                            //面积
                            DevComponents.DotNetBar.Controls.TextBoxX txtArea = this.panelEx1.Controls["txt_sys_" + _res.GetLangString("3507")] as DevComponents.DotNetBar.Controls.TextBoxX;
                            if (geo.Type == GeometryType.GeoRegion)
                            {
                                GeoRegion g = geo as GeoRegion;
                                // Perimeter and area are both measured in the map's coordinate
                                // system.
                                double length = g.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                double area = g.GetArea(SysMana.ProjectManager.Map.CoordSys);
                                txtPer.Text = length.ToString("f3");
                                txtArea.Text = area.ToString("f3");
                                // The area is shown again multiplied by 0.0015; an area of 1000
                                // reads "1000.000(1.500亩)".
                                txtArea.Text += string.Format("({0:F3}亩)", area * 0.0015);
                            }
                            else if (geo.Type == GeometryType.GeoRegion3D)
                            {
                                GeoRegion3D g = geo as GeoRegion3D;
                                double length = g.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                double area = g.GetArea(SysMana.ProjectManager.Map.CoordSys);
                                txtPer.Text = length.ToString("f3");
                                txtArea.Text = area.ToString("f3");
                                txtArea.Text += string.Format("({0:F3}亩)", area * 0.0015);
                            }
                            else if (geo.Type == GeometryType.GeoRegion6D)
                            {
                                GeoRegion6D g = geo as GeoRegion6D;
                                double length = g.GetLength(SysMana.ProjectManager.Map.CoordSys);
                                double area = g.GetArea(SysMana.ProjectManager.Map.CoordSys);
                                txtPer.Text = length.ToString("f3");
                                txtArea.Text = area.ToString("f3");
                                txtArea.Text += string.Format("({0:F3}亩)", area * 0.0015);
                            }
                            txtPer.Enabled = false;
                            txtArea.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 填充字段信息
        /// </summary>
        /// <param name="dc"></param>
        private void FillField(DataCursor dc)
        {
            // With no records the controls keep their old values.
            if (dc == null || dc.RecordCount <= 0)
                return;
            JalvoVik.Objects.Feature feature = dc.GetFeature();
            if (feature != null)
            {
                // Each field is filled in its own try block, so a missing or mismatched control
                // skips that field only.
                for (int i = 0; i < dc.FieldCount; i++)
                {
                    try
                    {
                        FieldInfo fldInfo = dc.GetFieldInfoAt(i);
                        // The description is checked for the combo box case before the date case,
                        // and each kind of control is found by its name prefix.
                        if (fldInfo.strDescription == _res.GetLangString("3508"))
                        {
                            DevComponents.DotNetBar.Controls.ComboBoxEx cmb = this.panelEx1.Controls["cmb_" + fldInfo.strName] as DevComponents.DotNetBar.Controls.ComboBoxEx;
                            object fieldValue = feature.GetFieldValueAt(i);
                            // A null or empty value clears the selection, so no item from the
                            // previous record stays shown.
                            if (fieldValue != null && fieldValue.ToString() != "")
                            {
                                cmb.Text = fieldValue.ToString();
                            }
                            else
                            {
                                cmb.SelectedIndex = -1;
                            }
                        }
                        else if (fldInfo.nType == FieldType.Date || fldInfo.strDescription == _res.GetLangString("3509"))
                        {
                            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                            DateTimePicker dtPicker = this.panelEx1.Controls["datetime_" + fldInfo.strName] as DateTimePicker;
                            object fieldValue = feature.GetFieldValueAt(i);
                            // A value whose text is exactly "1899/12/30 0:00:00" counts as no
                            // date, and the picker then shows the current time.
                            if (fieldValue != null && fieldValue.ToString() != "1899/12/30 0:00:00")
                            {
                                dtPicker.Value = Convert.ToDateTime(fieldValue);
                            }
                            else
                            {
                                dtPicker.Value = DateTime.Now;
                            }
                        }
                        else if (fldInfo.strDescription == _res.GetLangString("350A"))
                        {
                            // The name button holds the semicolon-separated photo names as its
                            // text; btn_Click and SaveFields both read that text.
                            DevComponents.DotNetBar.ButtonX btn = this.panelEx1.Controls["btn_" + fldInfo.strName] as DevComponents.DotNetBar.ButtonX;
                            object fieldValue = feature.GetFieldValueAt(i);
                            // A null photo value disables the viewer button and clears its text, so
                            // the previous record's names are not saved onto this one.
                            if (fieldValue != null)
                            {
                                btn.Enabled = true;
                                btn.Text = fieldValue.ToString();
                            }
                            else
                            {
                                btn.Enabled = false;
                                btn.Text = "";
                            }
                        }
                        else
                        {
                            DevComponents.DotNetBar.Controls.TextBoxX txt = this.panelEx1.Controls["txt_" + fldInfo.strName] as DevComponents.DotNetBar.Controls.TextBoxX;
                            object fieldValue = feature.GetFieldValueAt(i);
                            // A null value clears the box, so the previous record's text is not
                            // kept.
                            if (fieldValue != null)
                            {
                                txt.Text = fieldValue.ToString();
                            }
                            else
                            {
                                txt.Text = "";
                            }
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 保存字段信息
        /// </summary>
        /// <param name="dc"></param>
        private void SaveFields(DataCursor dc)
        {
            // Does nothing when there are no records; the form stays open after saving.
            if (dc == null || dc.RecordCount <= 0)
                return;
            JalvoVik.Objects.Feature feature = dc.GetFeature();
            if (feature != null)
            {
                for (int i = 0; i < dc.FieldCount; i++)
                {
                    // Fields are saved one at a time, each in its own try block; a failure on one
                    // field leaves the value set on the others.
                    try
                    {
                        FieldInfo fldInfo = dc.GetFieldInfoAt(i);
                        if (fldInfo.strDescription == _res.GetLangString("3508"))
                        {
                            DevComponents.DotNetBar.Controls.ComboBoxEx cmb = this.panelEx1.Controls["cmb_" + fldInfo.strName] as DevComponents.DotNetBar.Controls.ComboBoxEx;
                            if (cmb != null)
                            {
                                // The combo box can take typed text, so Text is saved even when it
                                // matches no item.
                                string fieldValue = cmb.Text;
                                feature.SetFieldValueAt(i, fieldValue);
                            }
                        }
                        else if (fldInfo.nType == FieldType.Date || fldInfo.strDescription == _res.GetLangString("3509"))
                        {
                            DateTimePicker dtPicker = this.panelEx1.Controls["datetime_" + fldInfo.strName] as DateTimePicker;
                            if (dtPicker != null)
                            {
                                // The picker's full Value, date and time, is stored in the field.
                                feature.SetFieldValueAt(i, dtPicker.Value);
                            }
                        }
                        else if (fldInfo.strDescription == _res.GetLangString("350A"))
                        {
                            DevComponents.DotNetBar.ButtonX btn = this.panelEx1.Controls["btn_" + fldInfo.strName] as DevComponents.DotNetBar.ButtonX;
                            if (btn != null)
                            {
                                // The button text, the semicolon-joined file names, is stored; the
                                // image files themselves are not copied.
                                feature.SetFieldValueAt(i, btn.Text);
                            }
                        }
                        else
                        {
                            DevComponents.DotNetBar.Controls.TextBoxX txt = this.panelEx1.Controls["txt_" + fldInfo.strName] as DevComponents.DotNetBar.Controls.TextBoxX;
                            if (txt != null)
                            {
                                feature.SetFieldValueAt(i, txt.Text);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // The changed feature is written back through the form's cursor, which is the
                // cursor SaveFields is called with.
                _dc.SetFeature(feature);
            }
        }

        /// <summary>
        /// 根据名称获取控件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private Control GetControl(string name)
        {
            // Returns the panel control with that name, or null if no control has it.
            return this.panelEx1.Controls[name];
        }

        /// <summary>
        /// 创建Label控件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void CreateLableControl(string name, int X, int Y)
        {
            // Labels are named "lab_" plus the text and show it followed by a colon.
            LabelX lbl = new LabelX();
            lbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lbl.Name = "lab_" + name;
            lbl.Text = name + ":";
            lbl.Size = new System.Drawing.Size(75, 23);
            lbl.Location = new System.Drawing.Point(X, Y);
            lbl.Parent = panelEx1;
        }

        /// <summary>
        /// 创建文本控件
        /// </summary>
        /// <param name="name">文本名称</param>
        /// <param name="X">相对坐标X</param>
        /// <param name="Y">相对坐标Y</param>
        private void CreateTextBoxControl(string name, int X, int Y, bool isSystem)
        {
            DevComponents.DotNetBar.Controls.TextBoxX txt = new DevComponents.DotNetBar.Controls.TextBoxX();
            txt.Border.Class = "TextBoxBorder";
            txt.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // The system flag selects the "txt_sys_" prefix that FillBaseInfo looks up, instead of
            // the "txt_" prefix that FillField and SaveFields use.
            if (isSystem)
            {
                txt.Name = "txt_sys_" + name;
            }
            else
            {
                txt.Name = "txt_" + name;
            }
            txt.Text = "";
            txt.Size = new System.Drawing.Size(240, 21);
            txt.Location = new System.Drawing.Point(X, Y);
            // Setting Parent adds the box to panelEx1.Controls, where the name lookups find it.
            txt.Parent = panelEx1;
        }

        /// <summary>
        /// 创建DateTimePicker控件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void CreateDateTimeControl(string name, int X, int Y)
        {
            DateTimePicker txt = new DateTimePicker();
            txt.Size = new System.Drawing.Size(240, 21);
            txt.Location = new System.Drawing.Point(X, Y);
            // The "datetime_" prefix must match the lookups in FillField and SaveFields.
            txt.Name = "datetime_" + name;
            txt.Parent = panelEx1;
        }

        /// <summary>
        /// 创建Button控件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void CreateButtonControl(string name, int X, int Y)
        {
            DevComponents.DotNetBar.ButtonX btn = new DevComponents.DotNetBar.ButtonX();
            btn.Size = new System.Drawing.Size(156, 21);
            btn.Location = new System.Drawing.Point(X, Y);
            btn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btn.Name = "btn_" + name;
            btn.Text = "";
            btn.Style = eDotNetBarStyle.StyleManagerControlled;
            btn.Parent = panelEx1;
            // A click opens the viewer for the names held in this button's text.
            btn.Click += new EventHandler(btn_Click);
        }

        /// <summary>
        /// 创建ButtonX编辑照片控件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void CreateEditPhotoButtonControl(string name, int X, int Y)
        {
            DevComponents.DotNetBar.ButtonX btn = new DevComponents.DotNetBar.ButtonX();
            btn.Size = new System.Drawing.Size(80, 21);
            btn.Location = new System.Drawing.Point(X, Y);
            btn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            // The field name comes after the "btn_setphoto_" prefix, and btn_setphoto_Click
            // recovers it by cutting off that prefix.
            btn.Name = "btn_setphoto_" + name;
            btn.Text = "编辑";
            btn.Style = eDotNetBarStyle.StyleManagerControlled;
            btn.Parent = panelEx1;
            btn.Click += new EventHandler(btn_setphoto_Click);
        }

        /// <summary>
        /// 编辑照片
        /// </summary>
        private void btn_setphoto_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                DevComponents.DotNetBar.ButtonX btn = sender as DevComponents.DotNetBar.ButtonX;
                // Cutting off the prefix gives the field name, which leads to the matching "btn_"
                // name button.
                string fieldName = btn.Name.Substring("btn_setphoto_".Length);
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "图片文件(*.jpg,*.bmp,*.png)|*.jpg;*.bmp;*.png";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Each chosen path is reduced to the text after its last directory separator,
                    // so "C:\pics\a.jpg" becomes "a.jpg".
                    string[] f = dlg.FileNames;
                    DevComponents.DotNetBar.ButtonX btn1 = panelEx1.Controls["btn_" + fieldName] as DevComponents.DotNetBar.ButtonX;
                    string fileNames = "";
                    foreach (var n in f)
                    {
                        fileNames += n.Substring(n.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) + ";";
                    }
                    // The names are joined with a trailing ';', and that last character is
                    // dropped, so two files give "a.jpg;b.jpg".
                    if(fileNames.Length>0)
                        fileNames = fileNames.Substring(0, fileNames.Length - 1);
                    // Only the button text changes; the feature is updated when Save is pressed.
                    btn1.Text = fileNames;
                }
            }
        }

        /// <summary>
        /// 处理照片字符串
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                DevComponents.DotNetBar.ButtonX btn = sender as DevComponents.DotNetBar.ButtonX;
                // An empty text means no photos, so nothing opens.
                if (btn.Text != "")
                {
                    string path = SysMana.ProjectManager.Path;
                    if (path != "")
                    {
                        // The photo folder sits next to the project path: "D:\proj\a.prj" gives
                        // "D:\proj\照片\".
                        int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        if (index > -1)
                        {
                            path = path.Substring(0, index + 1) + "照片" + System.IO.Path.DirectorySeparatorChar;
                            // Only the first name is checked for existence; if it exists, the
                            // viewer gets the folder and every name.
                            string[] fileNames = btn.Text.Split(';');
                            string fileName = path + fileNames[0];
                            if (System.IO.File.Exists(fileName))
                            {                                 
                                MilaVo.FrmShowPicture frmShowPic = new FrmShowPicture(path, fileNames);
                                frmShowPic.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建组合框
        /// </summary>
        /// <param name="name"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void CreateCommBoxControl(string name, int X, int Y, string items)
        {
            DevComponents.DotNetBar.Controls.ComboBoxEx cmb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            cmb.DisplayMember = "Text";
            cmb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cmb.FormattingEnabled = true;
            cmb.ItemHeight = 15;
            cmb.Style = eDotNetBarStyle.StyleManagerControlled;
            cmb.Name = "cmb_" + name;
            cmb.Size = new System.Drawing.Size(240, 21);
            cmb.Location = new System.Drawing.Point(X, Y);
            // Items are split on commas; an empty string adds none, and "a,b" adds two.
            if (items != "")
            {
                string[] strItems = items.Split(',');
                foreach (string str in strItems)
                {
                    cmb.Items.Add(str);
                }
            }
            cmb.Parent = panelEx1;
        }

        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditAttributeEx_Load(object sender, EventArgs e)
        {
            // The cursor is created on each Load and kept for navigation and saving; when it is
            // null the panel and buttons keep their state.
            _dc = _select.ToCursor();
            if (_dc != null)
            {
                if (this.panelEx1.Controls.Count != 0)
                {
                    // Clearing first keeps a second Load from adding a duplicate set of controls.
                    this.panelEx1.Controls.Clear();
                }
                _dc.MoveFirst();
                //当前面
                this.btnUp.Enabled = false;
                // Navigation starts at the first record, so Up stays disabled and Down is enabled
                // only when more than one record exists.
                this.btnDown.Enabled = false;
                if (_dc.RecordCount > 1)
                {
                    this.btnDown.Enabled = true;
                }
                // The order matters: the controls must exist before the fill methods look them up
                // by name.
                this.InitControls(_dc);
                this.FillBaseInfo(_dc);
                this.FillField(_dc);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_dc != null)
            {
                // Saves the record the cursor is on, which is the one on screen.
                this.SaveFields(_dc);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without saving, so unsaved edits are discarded.
            this.Close();
        }

        /// <summary>
        /// 上一个
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves to the previous record, refills the same controls and centers the map on that
            // record.
            _dc.MovePrev();
            this.FillBaseInfo(_dc);
            this.FillField(_dc);
            this.SetCenter(_dc);
            this.btnDown.Enabled = true;
            // Probes one step further back to decide whether Up stays enabled, then MoveNext
            // returns from the probe.
            _dc.MovePrev();
            if (_dc.IsBOF)
            {
                //没有上一个了
                this.btnUp.Enabled = false;
            }
            _dc.MoveNext();
        }

        /// <summary>
        /// 下一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Moves to the next record, refills and centers; with three records, the second click
            // shows the last record and disables Down.
            _dc.MoveNext();
            this.FillBaseInfo(_dc);
            this.FillField(_dc);
            this.SetCenter(_dc);
            this.btnUp.Enabled = true;
            // Probes one step ahead for EOF to decide whether Down stays enabled, then MovePrev
            // returns from the probe.
            _dc.MoveNext();
            if (_dc.IsEOF)
            {
                //没有下一个了
                this.btnDown.Enabled = false;
            }
            _dc.MovePrev();
        }

        /// <summary>
        /// 居中
        /// </summary>
        /// <param name="dc"></param>
        private void SetCenter(JalvoVik.Objects.DataCursor dc)
        {
            JalvoVik.Objects.Feature feature = dc.GetFeature();
            if (feature != null)
            {
                JalvoVik.Objects.Geometry geo = feature.GetGeometry();
                // The map is centered on the geometry's InnerPoint; nothing changes when the
                // record has no feature.
                Point2D pt = geo.InnerPoint;
                SysMana.MapViewManager.MapCenter = pt;
            }
        }
    }
}
