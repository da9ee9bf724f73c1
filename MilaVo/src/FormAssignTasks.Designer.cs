namespace MilaVo
{
    partial class FormAssignTasks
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
            this.labUser = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.labFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labTasks = new System.Windows.Forms.Label();
            this.lstTasks = new System.Windows.Forms.ListBox();
            this.btnAssign = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labUser
            // 
            this.labUser.Location = new System.Drawing.Point(12, 15);
            this.labUser.Name = "labUser";
            this.labUser.Size = new System.Drawing.Size(60, 20);
            this.labUser.Text = "User:";
            // 
            // cmbUser
            // 
            this.cmbUser.Location = new System.Drawing.Point(80, 12);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(300, 21);
            this.cmbUser.TabIndex = 0;
            // 
            // labFile
            // 
            this.labFile.Location = new System.Drawing.Point(12, 45);
            this.labFile.Name = "labFile";
            this.labFile.Size = new System.Drawing.Size(60, 20);
            this.labFile.Text = "Task file:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(80, 42);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(219, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(305, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labTasks
            // 
            this.labTasks.Location = new System.Drawing.Point(12, 75);
            this.labTasks.Name = "labTasks";
            this.labTasks.Size = new System.Drawing.Size(150, 20);
            this.labTasks.Text = "Assigned tasks:";
            // 
            // lstTasks
            // 
            this.lstTasks.Location = new System.Drawing.Point(12, 97);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(368, 121);
            this.lstTasks.TabIndex = 3;
            // 
            // btnAssign
            // 
            this.btnAssign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAssign.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAssign.Location = new System.Drawing.Point(224, 228);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(75, 25);
            this.btnAssign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAssign.TabIndex = 4;
            this.btnAssign.Text = "Assign";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(305, 228);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            // 
            // FormAssignTasks
            // 
            this.AcceptButton = this.btnAssign;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(392, 265);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.lstTasks);
            this.Controls.Add(this.labTasks);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.labFile);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.labUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAssignTasks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign Tasks";
            this.Load += new System.EventHandler(this.FormAssignTasks_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labUser;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.Label labFile;
        private System.Windows.Forms.TextBox txtFile;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.Label labTasks;
        private System.Windows.Forms.ListBox lstTasks;
        private DevComponents.DotNetBar.ButtonX btnAssign;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
