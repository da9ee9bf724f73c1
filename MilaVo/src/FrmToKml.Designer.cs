namespace MilaVo
{
    partial class FrmToKml
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToKml));
            this.grpType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbExcel = new System.Windows.Forms.RadioButton();
            this.rdbShp = new System.Windows.Forms.RadioButton();
            this.rdbEmd = new System.Windows.Forms.RadioButton();
            this.grpVector = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.lsvFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnConvert = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpExcel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbAlt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLon = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPath = new DevComponents.DotNetBar.ButtonX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.grpVType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbR = new System.Windows.Forms.RadioButton();
            this.rdbL = new System.Windows.Forms.RadioButton();
            this.rdbP = new System.Windows.Forms.RadioButton();
            this.rdbD = new System.Windows.Forms.RadioButton();
            this.grpType.SuspendLayout();
            this.grpVector.SuspendLayout();
            this.grpExcel.SuspendLayout();
            this.grpVType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpType.Controls.Add(this.rdbExcel);
            this.grpType.Controls.Add(this.rdbShp);
            this.grpType.Controls.Add(this.rdbEmd);
            this.grpType.DrawTitleBox = false;
            resources.ApplyResources(this.grpType, "grpType");
            this.grpType.Name = "grpType";
            this.grpType.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpType.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpType.Style.BackColorGradientAngle = 90;
            this.grpType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderBottomWidth = 1;
            this.grpType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderLeftWidth = 1;
            this.grpType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderRightWidth = 1;
            this.grpType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpType.Style.BorderTopWidth = 1;
            this.grpType.Style.CornerDiameter = 2;
            this.grpType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rdbExcel
            // 
            resources.ApplyResources(this.rdbExcel, "rdbExcel");
            this.rdbExcel.Name = "rdbExcel";
            this.rdbExcel.TabStop = true;
            this.rdbExcel.UseVisualStyleBackColor = true;
            this.rdbExcel.CheckedChanged += new System.EventHandler(this.rdbExcel_CheckedChanged);
            // 
            // rdbShp
            // 
            resources.ApplyResources(this.rdbShp, "rdbShp");
            this.rdbShp.Name = "rdbShp";
            this.rdbShp.TabStop = true;
            this.rdbShp.UseVisualStyleBackColor = true;
            this.rdbShp.CheckedChanged += new System.EventHandler(this.rdbShp_CheckedChanged);
            // 
            // rdbEmd
            // 
            resources.ApplyResources(this.rdbEmd, "rdbEmd");
            this.rdbEmd.Name = "rdbEmd";
            this.rdbEmd.TabStop = true;
            this.rdbEmd.UseVisualStyleBackColor = true;
            this.rdbEmd.CheckedChanged += new System.EventHandler(this.rdbEmd_CheckedChanged);
            // 
            // grpVector
            // 
            this.grpVector.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpVector.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpVector.Controls.Add(this.btnClear);
            this.grpVector.Controls.Add(this.btnDel);
            this.grpVector.Controls.Add(this.btnAdd);
            this.grpVector.Controls.Add(this.lsvFiles);
            this.grpVector.DrawTitleBox = false;
            resources.ApplyResources(this.grpVector, "grpVector");
            this.grpVector.Name = "grpVector";
            this.grpVector.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpVector.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpVector.Style.BackColorGradientAngle = 90;
            this.grpVector.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVector.Style.BorderBottomWidth = 1;
            this.grpVector.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpVector.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVector.Style.BorderLeftWidth = 1;
            this.grpVector.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVector.Style.BorderRightWidth = 1;
            this.grpVector.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVector.Style.BorderTopWidth = 1;
            this.grpVector.Style.CornerDiameter = 2;
            this.grpVector.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVector.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpVector.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpVector.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVector.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lsvFiles
            // 
            this.lsvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvFiles.GridLines = true;
            resources.ApplyResources(this.lsvFiles, "lsvFiles");
            this.lsvFiles.Name = "lsvFiles";
            this.lsvFiles.UseCompatibleStateImageBehavior = false;
            this.lsvFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // btnConvert
            // 
            this.btnConvert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConvert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnConvert, "btnConvert");
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpExcel
            // 
            this.grpExcel.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpExcel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpExcel.Controls.Add(this.cmbAlt);
            this.grpExcel.Controls.Add(this.cmbLat);
            this.grpExcel.Controls.Add(this.cmbLon);
            this.grpExcel.Controls.Add(this.btnPath);
            this.grpExcel.Controls.Add(this.txtPath);
            this.grpExcel.Controls.Add(this.labelX4);
            this.grpExcel.Controls.Add(this.labelX3);
            this.grpExcel.Controls.Add(this.labelX2);
            this.grpExcel.Controls.Add(this.labelX1);
            this.grpExcel.DrawTitleBox = false;
            resources.ApplyResources(this.grpExcel, "grpExcel");
            this.grpExcel.Name = "grpExcel";
            this.grpExcel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpExcel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpExcel.Style.BackColorGradientAngle = 90;
            this.grpExcel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExcel.Style.BorderBottomWidth = 1;
            this.grpExcel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpExcel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExcel.Style.BorderLeftWidth = 1;
            this.grpExcel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExcel.Style.BorderRightWidth = 1;
            this.grpExcel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExcel.Style.BorderTopWidth = 1;
            this.grpExcel.Style.CornerDiameter = 2;
            this.grpExcel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpExcel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpExcel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpExcel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpExcel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cmbAlt
            // 
            this.cmbAlt.DisplayMember = "Text";
            this.cmbAlt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAlt.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAlt, "cmbAlt");
            this.cmbAlt.Name = "cmbAlt";
            this.cmbAlt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cmbLat
            // 
            this.cmbLat.DisplayMember = "Text";
            this.cmbLat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLat, "cmbLat");
            this.cmbLat.Name = "cmbLat";
            this.cmbLat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cmbLon
            // 
            this.cmbLon.DisplayMember = "Text";
            this.cmbLon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLon.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLon, "cmbLon");
            this.cmbLon.Name = "cmbLon";
            this.cmbLon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnPath
            // 
            this.btnPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.Name = "btnPath";
            this.btnPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            // 
            // 
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // grpVType
            // 
            this.grpVType.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpVType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpVType.Controls.Add(this.rdbR);
            this.grpVType.Controls.Add(this.rdbL);
            this.grpVType.Controls.Add(this.rdbP);
            this.grpVType.Controls.Add(this.rdbD);
            this.grpVType.DrawTitleBox = false;
            resources.ApplyResources(this.grpVType, "grpVType");
            this.grpVType.Name = "grpVType";
            this.grpVType.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpVType.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.grpVType.Style.BackColorGradientAngle = 90;
            this.grpVType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVType.Style.BorderBottomWidth = 1;
            this.grpVType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpVType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVType.Style.BorderLeftWidth = 1;
            this.grpVType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVType.Style.BorderRightWidth = 1;
            this.grpVType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpVType.Style.BorderTopWidth = 1;
            this.grpVType.Style.CornerDiameter = 2;
            this.grpVType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpVType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpVType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpVType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpVType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rdbR
            // 
            resources.ApplyResources(this.rdbR, "rdbR");
            this.rdbR.Name = "rdbR";
            this.rdbR.TabStop = true;
            this.rdbR.UseVisualStyleBackColor = true;
            this.rdbR.CheckedChanged += new System.EventHandler(this.rdbR_CheckedChanged);
            // 
            // rdbL
            // 
            resources.ApplyResources(this.rdbL, "rdbL");
            this.rdbL.Name = "rdbL";
            this.rdbL.TabStop = true;
            this.rdbL.UseVisualStyleBackColor = true;
            this.rdbL.CheckedChanged += new System.EventHandler(this.rdbL_CheckedChanged);
            // 
            // rdbP
            // 
            resources.ApplyResources(this.rdbP, "rdbP");
            this.rdbP.Name = "rdbP";
            this.rdbP.TabStop = true;
            this.rdbP.UseVisualStyleBackColor = true;
            this.rdbP.CheckedChanged += new System.EventHandler(this.rdbP_CheckedChanged);
            // 
            // rdbD
            // 
            resources.ApplyResources(this.rdbD, "rdbD");
            this.rdbD.Name = "rdbD";
            this.rdbD.TabStop = true;
            this.rdbD.UseVisualStyleBackColor = true;
            this.rdbD.CheckedChanged += new System.EventHandler(this.rdbD_CheckedChanged);
            // 
            // FrmToKml
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpVType);
            this.Controls.Add(this.grpVector);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.grpExcel);
            this.Controls.Add(this.grpType);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmToKml";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmToKml_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpVector.ResumeLayout(false);
            this.grpExcel.ResumeLayout(false);
            this.grpVType.ResumeLayout(false);
            this.grpVType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel grpType;
        private System.Windows.Forms.RadioButton rdbExcel;
        private System.Windows.Forms.RadioButton rdbShp;
        private System.Windows.Forms.RadioButton rdbEmd;
        private DevComponents.DotNetBar.Controls.GroupPanel grpVector;
        private System.Windows.Forms.ListView lsvFiles;
        private DevComponents.DotNetBar.ButtonX btnConvert;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpExcel;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX btnPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpVType;
        private System.Windows.Forms.RadioButton rdbR;
        private System.Windows.Forms.RadioButton rdbL;
        private System.Windows.Forms.RadioButton rdbP;
        private System.Windows.Forms.RadioButton rdbD;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLon;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAlt;
    }
}
