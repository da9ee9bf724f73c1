namespace MilaVo
{
    partial class FrmLayerProperty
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtGeoType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.txtFeatureCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.lsvFields = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.txtCoordSys = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.txtBounds = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkVisible = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtScaleMin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.txtScaleMax = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 21);
            this.labelX1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(128, 15);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(320, 21);
            this.txtName.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(110, 21);
            this.labelX2.Text = "Path:";
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath.Location = new System.Drawing.Point(128, 45);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(320, 21);
            this.txtPath.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(110, 21);
            this.labelX3.Text = "Layer type:";
            // 
            // txtType
            // 
            this.txtType.Border.Class = "TextBoxBorder";
            this.txtType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtType.Location = new System.Drawing.Point(128, 75);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(320, 21);
            this.txtType.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 105);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(110, 21);
            this.labelX4.Text = "Geometry type:";
            // 
            // txtGeoType
            // 
            this.txtGeoType.Border.Class = "TextBoxBorder";
            this.txtGeoType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGeoType.Location = new System.Drawing.Point(128, 105);
            this.txtGeoType.Name = "txtGeoType";
            this.txtGeoType.ReadOnly = true;
            this.txtGeoType.Size = new System.Drawing.Size(320, 21);
            this.txtGeoType.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 135);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(110, 21);
            this.labelX5.Text = "Feature count:";
            // 
            // txtFeatureCount
            // 
            this.txtFeatureCount.Border.Class = "TextBoxBorder";
            this.txtFeatureCount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFeatureCount.Location = new System.Drawing.Point(128, 135);
            this.txtFeatureCount.Name = "txtFeatureCount";
            this.txtFeatureCount.ReadOnly = true;
            this.txtFeatureCount.Size = new System.Drawing.Size(320, 21);
            this.txtFeatureCount.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(12, 165);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(110, 21);
            this.labelX6.Text = "Fields:";
            // 
            // lsvFields
            // 
            this.lsvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsvFields.FullRowSelect = true;
            this.lsvFields.Location = new System.Drawing.Point(128, 165);
            this.lsvFields.Name = "lsvFields";
            this.lsvFields.Size = new System.Drawing.Size(320, 110);
            this.lsvFields.TabIndex = 5;
            this.lsvFields.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 140;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(12, 285);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(110, 21);
            this.labelX7.Text = "Coordinate system:";
            // 
            // txtCoordSys
            // 
            this.txtCoordSys.Border.Class = "TextBoxBorder";
            this.txtCoordSys.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCoordSys.Location = new System.Drawing.Point(128, 285);
            this.txtCoordSys.Name = "txtCoordSys";
            this.txtCoordSys.ReadOnly = true;
            this.txtCoordSys.Size = new System.Drawing.Size(320, 21);
            this.txtCoordSys.TabIndex = 6;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(12, 315);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(110, 21);
            this.labelX8.Text = "Bounds (L, T, R, B):";
            // 
            // txtBounds
            // 
            this.txtBounds.Border.Class = "TextBoxBorder";
            this.txtBounds.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBounds.Location = new System.Drawing.Point(128, 315);
            this.txtBounds.Name = "txtBounds";
            this.txtBounds.ReadOnly = true;
            this.txtBounds.Size = new System.Drawing.Size(320, 21);
            this.txtBounds.TabIndex = 7;
            // 
            // chkVisible
            // 
            this.chkVisible.Location = new System.Drawing.Point(128, 345);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(150, 21);
            this.chkVisible.TabIndex = 8;
            this.chkVisible.Text = "Visible";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(12, 375);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(110, 21);
            this.labelX9.Text = "Min visible scale:";
            // 
            // txtScaleMin
            // 
            this.txtScaleMin.Border.Class = "TextBoxBorder";
            this.txtScaleMin.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScaleMin.Location = new System.Drawing.Point(128, 375);
            this.txtScaleMin.Name = "txtScaleMin";
            this.txtScaleMin.Size = new System.Drawing.Size(320, 21);
            this.txtScaleMin.TabIndex = 9;
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(12, 405);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(110, 21);
            this.labelX10.Text = "Max visible scale:";
            // 
            // txtScaleMax
            // 
            this.txtScaleMax.Border.Class = "TextBoxBorder";
            this.txtScaleMax.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScaleMax.Location = new System.Drawing.Point(128, 405);
            this.txtScaleMax.Name = "txtScaleMax";
            this.txtScaleMax.Size = new System.Drawing.Size(320, 21);
            this.txtScaleMax.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(292, 443);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(373, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmLayerProperty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 481);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtScaleMax);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.txtScaleMin);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.chkVisible);
            this.Controls.Add(this.txtBounds);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.txtCoordSys);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.lsvFields);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.txtFeatureCount);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.txtGeoType);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLayerProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Layer Properties";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmLayerProperty_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtType;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGeoType;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFeatureCount;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.ListView lsvFields;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCoordSys;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBounds;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkVisible;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScaleMin;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScaleMax;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
