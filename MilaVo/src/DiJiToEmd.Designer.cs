namespace MilaVo
{
    partial class DiJiToEmd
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
            this.labFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labSum = new System.Windows.Forms.Label();
            this.prgSum = new System.Windows.Forms.ProgressBar();
            this.labSub = new System.Windows.Forms.Label();
            this.prgSub = new System.Windows.Forms.ProgressBar();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnConvert = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labFolder
            // 
            this.labFolder.Location = new System.Drawing.Point(12, 15);
            this.labFolder.Name = "labFolder";
            this.labFolder.Size = new System.Drawing.Size(60, 20);
            this.labFolder.Text = "Folder:";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(80, 12);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(219, 20);
            this.txtFolder.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(305, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labSum
            // 
            this.labSum.Location = new System.Drawing.Point(12, 45);
            this.labSum.Name = "labSum";
            this.labSum.Size = new System.Drawing.Size(200, 20);
            this.labSum.Text = "Overall progress:";
            // 
            // prgSum
            // 
            this.prgSum.Location = new System.Drawing.Point(12, 65);
            this.prgSum.Name = "prgSum";
            this.prgSum.Size = new System.Drawing.Size(368, 18);
            // 
            // labSub
            // 
            this.labSub.Location = new System.Drawing.Point(12, 90);
            this.labSub.Name = "labSub";
            this.labSub.Size = new System.Drawing.Size(200, 20);
            this.labSub.Text = "Current layer:";
            // 
            // prgSub
            // 
            this.prgSub.Location = new System.Drawing.Point(12, 110);
            this.prgSub.Name = "prgSub";
            this.prgSub.Size = new System.Drawing.Size(368, 18);
            // 
            // labStatus
            // 
            this.labStatus.Location = new System.Drawing.Point(12, 135);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(368, 32);
            // 
            // btnConvert
            // 
            this.btnConvert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConvert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConvert.Location = new System.Drawing.Point(224, 172);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 25);
            this.btnConvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "Convert";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(305, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            // 
            // DiJiToEmd
            // 
            this.AcceptButton = this.btnConvert;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(392, 209);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.prgSub);
            this.Controls.Add(this.labSub);
            this.Controls.Add(this.prgSum);
            this.Controls.Add(this.labSum);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.labFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiJiToEmd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastral Data to EMD";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.Label labSum;
        private System.Windows.Forms.ProgressBar prgSum;
        private System.Windows.Forms.Label labSub;
        private System.Windows.Forms.ProgressBar prgSub;
        private System.Windows.Forms.Label labStatus;
        private DevComponents.DotNetBar.ButtonX btnConvert;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
