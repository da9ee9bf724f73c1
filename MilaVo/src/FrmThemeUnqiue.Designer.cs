namespace MilaVo
{
    partial class FrmThemeUnqiue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThemeUnqiue));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbColors = new System.Windows.Forms.ComboBox();
            this.cmbField = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dnumAngle = new DevComponents.Editors.DoubleInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.labColor = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.picView = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lsvFieldValue = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dnumAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbColors);
            this.groupBox1.Controls.Add(this.cmbField);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbColors
            // 
            this.cmbColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColors.FormattingEnabled = true;
            resources.ApplyResources(this.cmbColors, "cmbColors");
            this.cmbColors.Name = "cmbColors";
            this.cmbColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColors_DrawItem);
            this.cmbColors.SelectedIndexChanged += new System.EventHandler(this.cmbColors_SelectedIndexChanged);
            // 
            // cmbField
            // 
            this.cmbField.DisplayMember = "Text";
            this.cmbField.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbField.FormattingEnabled = true;
            resources.ApplyResources(this.cmbField, "cmbField");
            this.cmbField.Name = "cmbField";
            this.cmbField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dnumAngle);
            this.groupBox2.Controls.Add(this.labelX5);
            this.groupBox2.Controls.Add(this.numSize);
            this.groupBox2.Controls.Add(this.labColor);
            this.groupBox2.Controls.Add(this.labelX4);
            this.groupBox2.Controls.Add(this.labelX3);
            this.groupBox2.Controls.Add(this.picView);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dnumAngle
            // 
            // 
            // 
            // 
            this.dnumAngle.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dnumAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dnumAngle.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dnumAngle.Increment = 1D;
            this.dnumAngle.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            resources.ApplyResources(this.dnumAngle, "dnumAngle");
            this.dnumAngle.Name = "dnumAngle";
            this.dnumAngle.ShowUpDown = true;
            this.dnumAngle.ValueChanged += new System.EventHandler(this.dnumAngle_ValueChanged);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // numSize
            // 
            resources.ApplyResources(this.numSize, "numSize");
            this.numSize.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numSize.Name = "numSize";
            this.numSize.ValueChanged += new System.EventHandler(this.numSize_ValueChanged);
            // 
            // labColor
            // 
            // 
            // 
            // 
            this.labColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labColor, "labColor");
            this.labColor.Name = "labColor";
            this.labColor.Click += new System.EventHandler(this.labColor_Click);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // picView
            // 
            resources.ApplyResources(this.picView, "picView");
            this.picView.Name = "picView";
            this.picView.TabStop = false;
            this.picView.DoubleClick += new System.EventHandler(this.picView_DoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lsvFieldValue);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lsvFieldValue
            // 
            this.lsvFieldValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvFieldValue.FullRowSelect = true;
            this.lsvFieldValue.GridLines = true;
            resources.ApplyResources(this.lsvFieldValue, "lsvFieldValue");
            this.lsvFieldValue.Name = "lsvFieldValue";
            this.lsvFieldValue.UseCompatibleStateImageBehavior = false;
            this.lsvFieldValue.View = System.Windows.Forms.View.Details;
            this.lsvFieldValue.SelectedIndexChanged += new System.EventHandler(this.lsvFieldValue_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmThemeUnqiue
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeUnqiue";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmThemeUnqiue_FormClosing);
            this.Load += new System.EventHandler(this.FrmThemeUnqiue_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dnumAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lsvFieldValue;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.ComboBox cmbColors;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbField;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.LabelX labColor;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.NumericUpDown numSize;
        private DevComponents.Editors.DoubleInput dnumAngle;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX btnApply;
    }
}
