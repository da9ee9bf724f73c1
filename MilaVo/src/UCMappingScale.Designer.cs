namespace MilaVo
{
    partial class UCMappingScale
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMappingScale));
            this.cbxExScaleStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnXOK = new DevComponents.DotNetBar.ButtonX();
            this.btnXRemove = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // cbxExScaleStyle
            // 
            this.cbxExScaleStyle.DisplayMember = "Text";
            this.cbxExScaleStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxExScaleStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cbxExScaleStyle, "cbxExScaleStyle");
            this.cbxExScaleStyle.Name = "cbxExScaleStyle";
            this.cbxExScaleStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnXOK, "btnXOK");
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // btnXRemove
            // 
            this.btnXRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnXRemove, "btnXRemove");
            this.btnXRemove.Name = "btnXRemove";
            this.btnXRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXRemove.Click += new System.EventHandler(this.btnXRemove_Click);
            // 
            // UCMappingScale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnXRemove);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.cbxExScaleStyle);
            this.Controls.Add(this.label1);
            this.Name = "UCMappingScale";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxExScaleStyle;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btnXOK;
        private DevComponents.DotNetBar.ButtonX btnXRemove;
    }
}
