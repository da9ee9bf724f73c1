namespace MilaVo
{
    partial class FrmCoordConverter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoordConverter));
            this.lsvSrcFile = new System.Windows.Forms.ListView();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.slidePanel1 = new DevComponents.DotNetBar.Controls.SlidePanel();
            this.richTxtResult = new System.Windows.Forms.RichTextBox();
            this.lblUesTime = new System.Windows.Forms.Label();
            this.btnEnd = new DevComponents.DotNetBar.ButtonX();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblConfeature = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.lblConvertLayer = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCoords = new DevComponents.DotNetBar.ButtonX();
            this.btnAimPath = new DevComponents.DotNetBar.ButtonX();
            this.txtCoords = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAimPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtScale = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTranslateX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTranslateY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.txtTranslateZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.txtRotateZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtRotateY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRotateX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cmbType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbTypeItem1 = new DevComponents.Editors.ComboItem();
            this.cmbTypeItem2 = new DevComponents.Editors.ComboItem();
            this.cmbTypeItem3 = new DevComponents.Editors.ComboItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnConverter = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.slidePanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvSrcFile
            // 
            resources.ApplyResources(this.lsvSrcFile, "lsvSrcFile");
            this.lsvSrcFile.MultiSelect = false;
            this.lsvSrcFile.Name = "lsvSrcFile";
            this.lsvSrcFile.UseCompatibleStateImageBehavior = false;
            this.lsvSrcFile.View = System.Windows.Forms.View.List;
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
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lsvSrcFile);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnRemove);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // slidePanel1
            // 
            this.slidePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.slidePanel1.Controls.Add(this.richTxtResult);
            this.slidePanel1.Controls.Add(this.lblUesTime);
            this.slidePanel1.Controls.Add(this.btnEnd);
            this.slidePanel1.Controls.Add(this.lblResult);
            this.slidePanel1.Controls.Add(this.lblConfeature);
            this.slidePanel1.Controls.Add(this.lblPercentage);
            this.slidePanel1.Controls.Add(this.lblConvertLayer);
            this.slidePanel1.Controls.Add(this.label1);
            this.slidePanel1.Controls.Add(this.progressBarX1);
            resources.ApplyResources(this.slidePanel1, "slidePanel1");
            this.slidePanel1.Name = "slidePanel1";
            this.slidePanel1.SlideOutButtonVisible = false;
            this.slidePanel1.UsesBlockingAnimation = false;
            // 
            // richTxtResult
            // 
            this.richTxtResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.richTxtResult, "richTxtResult");
            this.richTxtResult.Name = "richTxtResult";
            this.richTxtResult.ReadOnly = true;
            // 
            // lblUesTime
            // 
            resources.ApplyResources(this.lblUesTime, "lblUesTime");
            this.lblUesTime.Name = "lblUesTime";
            // 
            // btnEnd
            // 
            this.btnEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEnd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // lblResult
            // 
            resources.ApplyResources(this.lblResult, "lblResult");
            this.lblResult.Name = "lblResult";
            // 
            // lblConfeature
            // 
            resources.ApplyResources(this.lblConfeature, "lblConfeature");
            this.lblConfeature.Name = "lblConfeature";
            // 
            // lblPercentage
            // 
            resources.ApplyResources(this.lblPercentage, "lblPercentage");
            this.lblPercentage.Name = "lblPercentage";
            // 
            // lblConvertLayer
            // 
            resources.ApplyResources(this.lblConvertLayer, "lblConvertLayer");
            this.lblConvertLayer.Name = "lblConvertLayer";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.progressBarX1, "progressBarX1");
            this.progressBarX1.Name = "progressBarX1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCoords);
            this.groupBox2.Controls.Add(this.btnAimPath);
            this.groupBox2.Controls.Add(this.txtCoords);
            this.groupBox2.Controls.Add(this.txtAimPath);
            this.groupBox2.Controls.Add(this.labelX2);
            this.groupBox2.Controls.Add(this.labelX1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnCoords
            // 
            this.btnCoords.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCoords.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnCoords, "btnCoords");
            this.btnCoords.Name = "btnCoords";
            this.btnCoords.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCoords.Click += new System.EventHandler(this.btnCoords_Click);
            // 
            // btnAimPath
            // 
            this.btnAimPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAimPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnAimPath, "btnAimPath");
            this.btnAimPath.Name = "btnAimPath";
            this.btnAimPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAimPath.Click += new System.EventHandler(this.btnAimPath_Click);
            // 
            // txtCoords
            // 
            this.txtCoords.Border.Class = "TextBoxBorder";
            this.txtCoords.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtCoords, "txtCoords");
            this.txtCoords.Name = "txtCoords";
            // 
            // txtAimPath
            // 
            this.txtAimPath.Border.Class = "TextBoxBorder";
            this.txtAimPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtAimPath, "txtAimPath");
            this.txtAimPath.Name = "txtAimPath";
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtScale);
            this.groupBox3.Controls.Add(this.labelX10);
            this.groupBox3.Controls.Add(this.txtRotateZ);
            this.groupBox3.Controls.Add(this.labelX6);
            this.groupBox3.Controls.Add(this.labelX9);
            this.groupBox3.Controls.Add(this.txtRotateY);
            this.groupBox3.Controls.Add(this.txtRotateX);
            this.groupBox3.Controls.Add(this.labelX5);
            this.groupBox3.Controls.Add(this.labelX4);
            this.groupBox3.Controls.Add(this.cmbType);
            this.groupBox3.Controls.Add(this.labelX3);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtScale
            // 
            this.txtScale.Border.Class = "TextBoxBorder";
            this.txtScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtScale, "txtScale");
            this.txtScale.Name = "txtScale";
            // 
            // txtTranslateX
            // 
            this.txtTranslateX.Border.Class = "TextBoxBorder";
            this.txtTranslateX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateX, "txtTranslateX");
            this.txtTranslateX.Name = "txtTranslateX";
            // 
            // txtTranslateY
            // 
            this.txtTranslateY.Border.Class = "TextBoxBorder";
            this.txtTranslateY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateY, "txtTranslateY");
            this.txtTranslateY.Name = "txtTranslateY";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // txtTranslateZ
            // 
            this.txtTranslateZ.Border.Class = "TextBoxBorder";
            this.txtTranslateZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateZ, "txtTranslateZ");
            this.txtTranslateZ.Name = "txtTranslateZ";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // txtRotateZ
            // 
            this.txtRotateZ.Border.Class = "TextBoxBorder";
            this.txtRotateZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateZ, "txtRotateZ");
            this.txtRotateZ.Name = "txtRotateZ";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // txtRotateY
            // 
            this.txtRotateY.Border.Class = "TextBoxBorder";
            this.txtRotateY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateY, "txtRotateY");
            this.txtRotateY.Name = "txtRotateY";
            // 
            // txtRotateX
            // 
            this.txtRotateX.Border.Class = "TextBoxBorder";
            this.txtRotateX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateX, "txtRotateX");
            this.txtRotateX.Name = "txtRotateX";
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
            // cmbType
            // 
            this.cmbType.DisplayMember = "Text";
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Items.AddRange(new object[] {
            this.cmbTypeItem1,
            this.cmbTypeItem2,
            this.cmbTypeItem3});
            this.cmbType.Name = "cmbType";
            this.cmbType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // cmbTypeItem1
            // 
            resources.ApplyResources(this.cmbTypeItem1, "cmbTypeItem1");
            // 
            // cmbTypeItem2
            // 
            resources.ApplyResources(this.cmbTypeItem2, "cmbTypeItem2");
            // 
            // cmbTypeItem3
            // 
            resources.ApplyResources(this.cmbTypeItem3, "cmbTypeItem3");
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // btnConverter
            // 
            this.btnConverter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConverter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnConverter, "btnConverter");
            this.btnConverter.Name = "btnConverter";
            this.btnConverter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConverter.Click += new System.EventHandler(this.btnConverter_Click);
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
            // FrmCoordConverter
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.slidePanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtTranslateX);
            this.Controls.Add(this.btnConverter);
            this.Controls.Add(this.txtTranslateY);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtTranslateZ);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmCoordConverter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCoordConverter_FormClosed);
            this.Load += new System.EventHandler(this.FrmCoordConverter_Load);
            this.groupBox1.ResumeLayout(false);
            this.slidePanel1.ResumeLayout(false);
            this.slidePanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvSrcFile;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.ButtonX btnCoords;
        private DevComponents.DotNetBar.ButtonX btnAimPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCoords;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAimPath;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateX;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateY;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateZ;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScale;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateZ;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateY;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateX;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbType;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX btnConverter;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.ComboItem cmbTypeItem1;
        private DevComponents.Editors.ComboItem cmbTypeItem2;
        private DevComponents.Editors.ComboItem cmbTypeItem3;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblConvertLayer;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.Label lblConfeature;
        private System.Windows.Forms.Label lblResult;
        private DevComponents.DotNetBar.ButtonX btnEnd;
        private System.Windows.Forms.Label lblUesTime;
        private DevComponents.DotNetBar.Controls.SlidePanel slidePanel1;
        private System.Windows.Forms.RichTextBox richTxtResult;
    }
}
