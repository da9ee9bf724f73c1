namespace MilaVo
{
    partial class FrmEditGeoTransParamrs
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditGeoTransParamrs));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbTransType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.txtRotateX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRotateY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRotateZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtScale = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTranslateY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTranslateX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTranslateZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tbnOk = new DevComponents.DotNetBar.ButtonX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // cmbTransType
            // 
            this.cmbTransType.DisplayMember = "Text";
            this.cmbTransType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTransType, "cmbTransType");
            this.cmbTransType.Name = "cmbTransType";
            this.cmbTransType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTransType.SelectedIndexChanged += new System.EventHandler(this.cmbTransType_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // txtRotateX
            // 
            this.txtRotateX.Border.Class = "TextBoxBorder";
            this.txtRotateX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateX, "txtRotateX");
            this.txtRotateX.Name = "txtRotateX";
            // 
            // txtRotateY
            // 
            this.txtRotateY.Border.Class = "TextBoxBorder";
            this.txtRotateY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateY, "txtRotateY");
            this.txtRotateY.Name = "txtRotateY";
            // 
            // txtRotateZ
            // 
            this.txtRotateZ.Border.Class = "TextBoxBorder";
            this.txtRotateZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRotateZ, "txtRotateZ");
            this.txtRotateZ.Name = "txtRotateZ";
            // 
            // txtScale
            // 
            this.txtScale.Border.Class = "TextBoxBorder";
            this.txtScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtScale, "txtScale");
            this.txtScale.Name = "txtScale";
            // 
            // txtTranslateY
            // 
            this.txtTranslateY.Border.Class = "TextBoxBorder";
            this.txtTranslateY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateY, "txtTranslateY");
            this.txtTranslateY.Name = "txtTranslateY";
            // 
            // txtTranslateX
            // 
            this.txtTranslateX.Border.Class = "TextBoxBorder";
            this.txtTranslateX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateX, "txtTranslateX");
            this.txtTranslateX.Name = "txtTranslateX";
            // 
            // txtTranslateZ
            // 
            this.txtTranslateZ.Border.Class = "TextBoxBorder";
            this.txtTranslateZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTranslateZ, "txtTranslateZ");
            this.txtTranslateZ.Name = "txtTranslateZ";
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
            // tbnOk
            // 
            this.tbnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.tbnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.tbnOk, "tbnOk");
            this.tbnOk.Name = "tbnOk";
            this.tbnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbnOk.Click += new System.EventHandler(this.tbnOk_Click);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // FrmEditGeoTransParamrs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.tbnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtTranslateX);
            this.Controls.Add(this.txtTranslateZ);
            this.Controls.Add(this.txtTranslateY);
            this.Controls.Add(this.txtScale);
            this.Controls.Add(this.txtRotateZ);
            this.Controls.Add(this.txtRotateY);
            this.Controls.Add(this.txtRotateX);
            this.Controls.Add(this.cmbTransType);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditGeoTransParamrs";
            this.Load += new System.EventHandler(this.FrmEditGeoTransParamrs_Load);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTransType;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateX;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateY;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRotateZ;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScale;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateY;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateX;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTranslateZ;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX tbnOk;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
    }
}
