namespace MilaVo
{
    partial class FrmAbout
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labName = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labCompany = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.txtAbout = new System.Windows.Forms.TextBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labName.Location = new System.Drawing.Point(12, 12);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(360, 24);
            // 
            // labVersion
            // 
            this.labVersion.Location = new System.Drawing.Point(12, 42);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(360, 20);
            // 
            // labCompany
            // 
            this.labCompany.Location = new System.Drawing.Point(12, 64);
            this.labCompany.Name = "labCompany";
            this.labCompany.Size = new System.Drawing.Size(360, 20);
            // 
            // labState
            // 
            this.labState.Location = new System.Drawing.Point(12, 86);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(360, 20);
            // 
            // txtAbout
            // 
            this.txtAbout.BackColor = System.Drawing.Color.White;
            this.txtAbout.Location = new System.Drawing.Point(12, 112);
            this.txtAbout.Multiline = true;
            this.txtAbout.Name = "txtAbout";
            this.txtAbout.ReadOnly = true;
            this.txtAbout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAbout.Size = new System.Drawing.Size(360, 110);
            this.txtAbout.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(297, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 268);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAbout);
            this.Controls.Add(this.labState);
            this.Controls.Add(this.labCompany);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labCompany;
        private System.Windows.Forms.Label labState;
        private System.Windows.Forms.TextBox txtAbout;
        private DevComponents.DotNetBar.ButtonX btnOK;
    }
}
