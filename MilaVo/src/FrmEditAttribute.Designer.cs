namespace MilaVo
{
    partial class FrmEditAttribute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditAttribute));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLyrName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dgvAttribute = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labInfo = new DevComponents.DotNetBar.LabelX();
            this.txtInfo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.datTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.cmbSelect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labInfo2 = new DevComponents.DotNetBar.LabelX();
            this.txtInfo2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTime)).BeginInit();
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
            // txtId
            // 
            this.txtId.Border.Class = "TextBoxBorder";
            this.txtId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtId, "txtId");
            this.txtId.Name = "txtId";
            // 
            // txtLyrName
            // 
            this.txtLyrName.Border.Class = "TextBoxBorder";
            this.txtLyrName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtLyrName, "txtLyrName");
            this.txtLyrName.Name = "txtLyrName";
            // 
            // dgvAttribute
            // 
            this.dgvAttribute.AllowUserToAddRows = false;
            this.dgvAttribute.AllowUserToResizeColumns = false;
            this.dgvAttribute.AllowUserToResizeRows = false;
            this.dgvAttribute.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dgvAttribute, "dgvAttribute");
            this.dgvAttribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttribute.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvAttribute.MultiSelect = false;
            this.dgvAttribute.Name = "dgvAttribute";
            this.dgvAttribute.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAttribute.RowHeadersVisible = false;
            this.dgvAttribute.RowTemplate.Height = 23;
            this.dgvAttribute.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttribute_CellEndEdit);
            this.dgvAttribute.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAttribute_CellMouseDown);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labInfo
            // 
            this.labInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labInfo, "labInfo");
            this.labInfo.Name = "labInfo";
            // 
            // txtInfo
            // 
            this.txtInfo.Border.Class = "TextBoxBorder";
            this.txtInfo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.Name = "txtInfo";
            // 
            // datTime
            // 
            this.datTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.datTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.datTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.datTime.ButtonDropDown.Visible = true;
            this.datTime.IsInputReadOnly = true;
            this.datTime.IsPopupCalendarOpen = false;
            resources.ApplyResources(this.datTime, "datTime");
            this.datTime.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("datTime.MonthCalendar.AnnuallyMarkedDates")));
            this.datTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.datTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.datTime.MonthCalendar.ClearButtonVisible = true;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.datTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.datTime.MonthCalendar.DisplayMonth = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.datTime.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("datTime.MonthCalendar.MarkedDates")));
            this.datTime.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("datTime.MonthCalendar.MonthlyMarkedDates")));
            this.datTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.datTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.datTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.datTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.datTime.MonthCalendar.TodayButtonVisible = true;
            this.datTime.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("datTime.MonthCalendar.WeeklyMarkedDays")));
            this.datTime.Name = "datTime";
            this.datTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.datTime.Value = new System.DateTime(2013, 1, 17, 16, 20, 59, 0);
            this.datTime.ValueChanged += new System.EventHandler(this.datTime_ValueChanged);
            // 
            // cmbSelect
            // 
            this.cmbSelect.DisplayMember = "Text";
            this.cmbSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelect.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSelect, "cmbSelect");
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSelect.SelectedIndexChanged += new System.EventHandler(this.cmbSelect_SelectedIndexChanged);
            // 
            // labInfo2
            // 
            this.labInfo2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labInfo2, "labInfo2");
            this.labInfo2.Name = "labInfo2";
            // 
            // txtInfo2
            // 
            this.txtInfo2.Border.Class = "TextBoxBorder";
            this.txtInfo2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtInfo2, "txtInfo2");
            this.txtInfo2.Name = "txtInfo2";
            // 
            // FrmEditAttribute
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbSelect);
            this.Controls.Add(this.datTime);
            this.Controls.Add(this.txtInfo2);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.labInfo2);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.dgvAttribute);
            this.Controls.Add(this.txtLyrName);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmEditAttribute";
            this.TopLeftCornerSize = 0;
            this.TopMost = true;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmEditAttribute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtId;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLyrName;
        private System.Windows.Forms.DataGridView dgvAttribute;
        private DevComponents.DotNetBar.LabelX labInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInfo;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput datTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private DevComponents.DotNetBar.LabelX labInfo2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInfo2;
    }
}
