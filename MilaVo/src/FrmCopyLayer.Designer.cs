namespace MilaVo
{
    partial class FrmCopyLayer
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyLayer));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtSrcLayer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAimLayer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.copyOkBtn = new DevComponents.DotNetBar.ButtonX();
            this.coypCancelBtn = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnPath = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // txtSrcLayer
            // 
            this.txtSrcLayer.Border.Class = "TextBoxBorder";
            this.txtSrcLayer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtSrcLayer, "txtSrcLayer");
            this.txtSrcLayer.Name = "txtSrcLayer";
            this.txtSrcLayer.ReadOnly = true;
            // 
            // txtAimLayer
            // 
            this.txtAimLayer.Border.Class = "TextBoxBorder";
            this.txtAimLayer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtAimLayer, "txtAimLayer");
            this.txtAimLayer.Name = "txtAimLayer";
            // 
            // copyOkBtn
            // 
            this.copyOkBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.copyOkBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.copyOkBtn, "copyOkBtn");
            this.copyOkBtn.Name = "copyOkBtn";
            this.copyOkBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.copyOkBtn.Click += new System.EventHandler(this.copyOkBtn_Click);
            // 
            // coypCancelBtn
            // 
            this.coypCancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.coypCancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.coypCancelBtn, "coypCancelBtn");
            this.coypCancelBtn.Name = "coypCancelBtn";
            this.coypCancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.coypCancelBtn.Click += new System.EventHandler(this.coypCancelBtn_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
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
            // FrmCopyLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.coypCancelBtn);
            this.Controls.Add(this.copyOkBtn);
            this.Controls.Add(this.txtAimLayer);
            this.Controls.Add(this.txtSrcLayer);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyLayer";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.CopyLayerForm_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSrcLayer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAimLayer;
        private DevComponents.DotNetBar.ButtonX copyOkBtn;
        private DevComponents.DotNetBar.ButtonX coypCancelBtn;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private DevComponents.DotNetBar.ButtonX btnPath;
    }
}
