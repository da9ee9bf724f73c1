namespace MilaVo
{
    partial class FrmProjectProperty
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
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMapName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lstLayers = new System.Windows.Forms.ListBox();
            this.txtCoordSys = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBounds = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 21);
            this.labelX1.Text = "Project path:";
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath.Location = new System.Drawing.Point(128, 15);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(300, 21);
            this.txtPath.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(110, 21);
            this.labelX2.Text = "Map name:";
            // 
            // txtMapName
            // 
            this.txtMapName.Border.Class = "TextBoxBorder";
            this.txtMapName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMapName.Location = new System.Drawing.Point(128, 45);
            this.txtMapName.Name = "txtMapName";
            this.txtMapName.ReadOnly = true;
            this.txtMapName.Size = new System.Drawing.Size(300, 21);
            this.txtMapName.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(110, 21);
            this.labelX3.Text = "Layers:";
            // 
            // lstLayers
            // 
            this.lstLayers.IntegralHeight = false;
            this.lstLayers.Location = new System.Drawing.Point(128, 75);
            this.lstLayers.Name = "lstLayers";
            this.lstLayers.Size = new System.Drawing.Size(300, 110);
            this.lstLayers.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 195);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(110, 21);
            this.labelX4.Text = "Coordinate system:";
            // 
            // txtCoordSys
            // 
            this.txtCoordSys.Border.Class = "TextBoxBorder";
            this.txtCoordSys.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCoordSys.Location = new System.Drawing.Point(128, 195);
            this.txtCoordSys.Name = "txtCoordSys";
            this.txtCoordSys.ReadOnly = true;
            this.txtCoordSys.Size = new System.Drawing.Size(300, 21);
            this.txtCoordSys.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 225);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(110, 21);
            this.labelX5.Text = "Bounds (L, T, R, B):";
            // 
            // txtBounds
            // 
            this.txtBounds.Border.Class = "TextBoxBorder";
            this.txtBounds.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBounds.Location = new System.Drawing.Point(128, 225);
            this.txtBounds.Name = "txtBounds";
            this.txtBounds.ReadOnly = true;
            this.txtBounds.Size = new System.Drawing.Size(300, 21);
            this.txtBounds.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(353, 262);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Close";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmProjectProperty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 300);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtBounds);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.txtCoordSys);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.lstLayers);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtMapName);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProjectProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project Properties";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmProjectProperty_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMapName;
        private System.Windows.Forms.ListBox lstLayers;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCoordSys;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBounds;
        private DevComponents.DotNetBar.ButtonX btnOk;
    }
}
