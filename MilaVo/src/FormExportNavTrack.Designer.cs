namespace MilaVo
{
    partial class FormExportNavTrack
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportNavTrack));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label4 = new System.Windows.Forms.Label();
            this.btnXSelect = new DevComponents.DotNetBar.ButtonX();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColNavName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNavView = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColNavExport = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAllExport = new DevComponents.DotNetBar.ButtonX();
            this.btnEndView = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnXSelect
            // 
            this.btnXSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnXSelect, "btnXSelect");
            this.btnXSelect.Name = "btnXSelect";
            this.btnXSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXSelect.Click += new System.EventHandler(this.btnXSelect_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNavName,
            this.ColNavView,
            this.ColNavExport});
            this.dataGridView1.GridColor = System.Drawing.Color.Gray;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // ColNavName
            // 
            resources.ApplyResources(this.ColNavName, "ColNavName");
            this.ColNavName.Name = "ColNavName";
            this.ColNavName.ReadOnly = true;
            // 
            // ColNavView
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.ColNavView.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ColNavView, "ColNavView");
            this.ColNavView.Name = "ColNavView";
            this.ColNavView.ReadOnly = true;
            this.ColNavView.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColNavView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColNavView.Text = "地图查看";
            // 
            // ColNavExport
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.ColNavExport.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ColNavExport, "ColNavExport");
            this.ColNavExport.Name = "ColNavExport";
            this.ColNavExport.ReadOnly = true;
            this.ColNavExport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColNavExport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColNavExport.Text = "导出excel";
            // 
            // btnAllExport
            // 
            this.btnAllExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnAllExport, "btnAllExport");
            this.btnAllExport.Name = "btnAllExport";
            this.btnAllExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAllExport.Click += new System.EventHandler(this.btnAllExport_Click);
            // 
            // btnEndView
            // 
            this.btnEndView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEndView.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEndView, "btnEndView");
            this.btnEndView.Name = "btnEndView";
            this.btnEndView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEndView.Click += new System.EventHandler(this.btnEndView_Click);
            // 
            // FormExportNavTrack
            // 
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnEndView);
            this.Controls.Add(this.btnAllExport);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnXSelect);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormExportNavTrack";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FormExportNavTrack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX btnXSelect;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DevComponents.DotNetBar.ButtonX btnAllExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNavName;
        private System.Windows.Forms.DataGridViewButtonColumn ColNavView;
        private System.Windows.Forms.DataGridViewButtonColumn ColNavExport;
        private DevComponents.DotNetBar.ButtonX btnEndView;
    }
}
