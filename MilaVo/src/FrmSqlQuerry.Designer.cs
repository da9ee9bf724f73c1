namespace MilaVo
{
    partial class FrmSqlQuerry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSqlQuerry));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbLayer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.grbSQL = new System.Windows.Forms.GroupBox();
            this.cmbFilter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.cmbFields = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rtxtSql = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.rdbSQL = new System.Windows.Forms.RadioButton();
            this.grbIDs = new System.Windows.Forms.GroupBox();
            this.rtxtIDs = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.rdbIDs = new System.Windows.Forms.RadioButton();
            this.grbDistance = new System.Windows.Forms.GroupBox();
            this.txtDistance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.rdbDistance = new System.Windows.Forms.RadioButton();
            this.grbBounds = new System.Windows.Forms.GroupBox();
            this.txtRight = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLeft = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBottom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTop = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.rdbBound = new System.Windows.Forms.RadioButton();
            this.grbResult = new System.Windows.Forms.GroupBox();
            this.txtResult = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnEOF = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnBOF = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.btnQuerry = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labUnit = new DevComponents.DotNetBar.LabelX();
            this.grbSQL.SuspendLayout();
            this.grbIDs.SuspendLayout();
            this.grbDistance.SuspendLayout();
            this.grbBounds.SuspendLayout();
            this.grbResult.SuspendLayout();
            this.SuspendLayout();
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
            // cmbLayer
            // 
            this.cmbLayer.DisplayMember = "Text";
            this.cmbLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayer.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLayer, "cmbLayer");
            this.cmbLayer.Name = "cmbLayer";
            this.cmbLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbLayer.SelectedIndexChanged += new System.EventHandler(this.cmbLayer_SelectedIndexChanged);
            // 
            // grbSQL
            // 
            this.grbSQL.Controls.Add(this.cmbFilter);
            this.grbSQL.Controls.Add(this.cmbFields);
            this.grbSQL.Controls.Add(this.rtxtSql);
            this.grbSQL.Controls.Add(this.labelX2);
            this.grbSQL.Controls.Add(this.labelX4);
            this.grbSQL.Controls.Add(this.labelX5);
            resources.ApplyResources(this.grbSQL, "grbSQL");
            this.grbSQL.Name = "grbSQL";
            this.grbSQL.TabStop = false;
            // 
            // cmbFilter
            // 
            this.cmbFilter.DisplayMember = "Text";
            this.cmbFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFilter, "cmbFilter");
            this.cmbFilter.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9});
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // cmbFields
            // 
            this.cmbFields.DisplayMember = "Text";
            this.cmbFields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFields.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFields, "cmbFields");
            this.cmbFields.Name = "cmbFields";
            this.cmbFields.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFields.SelectedIndexChanged += new System.EventHandler(this.cmbFields_SelectedIndexChanged);
            // 
            // rtxtSql
            // 
            // 
            // 
            // 
            this.rtxtSql.BackgroundStyle.Class = "RichTextBoxBorder";
            this.rtxtSql.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.rtxtSql, "rtxtSql");
            this.rtxtSql.Name = "rtxtSql";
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
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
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
            // rdbSQL
            // 
            resources.ApplyResources(this.rdbSQL, "rdbSQL");
            this.rdbSQL.Name = "rdbSQL";
            this.rdbSQL.TabStop = true;
            this.rdbSQL.UseVisualStyleBackColor = true;
            this.rdbSQL.CheckedChanged += new System.EventHandler(this.rdbSQL_CheckedChanged);
            // 
            // grbIDs
            // 
            this.grbIDs.Controls.Add(this.rtxtIDs);
            this.grbIDs.Controls.Add(this.labelX10);
            resources.ApplyResources(this.grbIDs, "grbIDs");
            this.grbIDs.Name = "grbIDs";
            this.grbIDs.TabStop = false;
            // 
            // rtxtIDs
            // 
            // 
            // 
            // 
            this.rtxtIDs.BackgroundStyle.Class = "RichTextBoxBorder";
            this.rtxtIDs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.rtxtIDs, "rtxtIDs");
            this.rtxtIDs.Name = "rtxtIDs";
            // 
            // labelX10
            // 
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // rdbIDs
            // 
            resources.ApplyResources(this.rdbIDs, "rdbIDs");
            this.rdbIDs.Name = "rdbIDs";
            this.rdbIDs.TabStop = true;
            this.rdbIDs.UseVisualStyleBackColor = true;
            this.rdbIDs.CheckedChanged += new System.EventHandler(this.rdbIDs_CheckedChanged);
            // 
            // grbDistance
            // 
            this.grbDistance.Controls.Add(this.labUnit);
            this.grbDistance.Controls.Add(this.txtDistance);
            this.grbDistance.Controls.Add(this.labelX3);
            resources.ApplyResources(this.grbDistance, "grbDistance");
            this.grbDistance.Name = "grbDistance";
            this.grbDistance.TabStop = false;
            // 
            // txtDistance
            // 
            // 
            // 
            // 
            this.txtDistance.Border.Class = "TextBoxBorder";
            this.txtDistance.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtDistance, "txtDistance");
            this.txtDistance.Name = "txtDistance";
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
            // rdbDistance
            // 
            resources.ApplyResources(this.rdbDistance, "rdbDistance");
            this.rdbDistance.Name = "rdbDistance";
            this.rdbDistance.TabStop = true;
            this.rdbDistance.UseVisualStyleBackColor = true;
            this.rdbDistance.CheckedChanged += new System.EventHandler(this.rdbDistance_CheckedChanged);
            // 
            // grbBounds
            // 
            this.grbBounds.Controls.Add(this.txtRight);
            this.grbBounds.Controls.Add(this.txtLeft);
            this.grbBounds.Controls.Add(this.txtBottom);
            this.grbBounds.Controls.Add(this.txtTop);
            this.grbBounds.Controls.Add(this.labelX9);
            this.grbBounds.Controls.Add(this.labelX8);
            this.grbBounds.Controls.Add(this.labelX7);
            this.grbBounds.Controls.Add(this.labelX6);
            resources.ApplyResources(this.grbBounds, "grbBounds");
            this.grbBounds.Name = "grbBounds";
            this.grbBounds.TabStop = false;
            // 
            // txtRight
            // 
            // 
            // 
            // 
            this.txtRight.Border.Class = "TextBoxBorder";
            this.txtRight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtRight, "txtRight");
            this.txtRight.Name = "txtRight";
            // 
            // txtLeft
            // 
            // 
            // 
            // 
            this.txtLeft.Border.Class = "TextBoxBorder";
            this.txtLeft.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtLeft, "txtLeft");
            this.txtLeft.Name = "txtLeft";
            // 
            // txtBottom
            // 
            // 
            // 
            // 
            this.txtBottom.Border.Class = "TextBoxBorder";
            this.txtBottom.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtBottom, "txtBottom");
            this.txtBottom.Name = "txtBottom";
            // 
            // txtTop
            // 
            // 
            // 
            // 
            this.txtTop.Border.Class = "TextBoxBorder";
            this.txtTop.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtTop, "txtTop");
            this.txtTop.Name = "txtTop";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // rdbBound
            // 
            resources.ApplyResources(this.rdbBound, "rdbBound");
            this.rdbBound.Name = "rdbBound";
            this.rdbBound.TabStop = true;
            this.rdbBound.UseVisualStyleBackColor = true;
            this.rdbBound.CheckedChanged += new System.EventHandler(this.rdbBound_CheckedChanged);
            // 
            // grbResult
            // 
            this.grbResult.Controls.Add(this.txtResult);
            this.grbResult.Controls.Add(this.btnEOF);
            this.grbResult.Controls.Add(this.btnNext);
            this.grbResult.Controls.Add(this.btnUp);
            this.grbResult.Controls.Add(this.btnBOF);
            this.grbResult.Controls.Add(this.labelX11);
            resources.ApplyResources(this.grbResult, "grbResult");
            this.grbResult.Name = "grbResult";
            this.grbResult.TabStop = false;
            // 
            // txtResult
            // 
            // 
            // 
            // 
            this.txtResult.Border.Class = "TextBoxBorder";
            this.txtResult.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtResult, "txtResult");
            this.txtResult.Name = "txtResult";
            // 
            // btnEOF
            // 
            this.btnEOF.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOF.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEOF, "btnEOF");
            this.btnEOF.Name = "btnEOF";
            this.btnEOF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOF.Click += new System.EventHandler(this.btnEOF_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnBOF
            // 
            this.btnBOF.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBOF.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnBOF, "btnBOF");
            this.btnBOF.Name = "btnBOF";
            this.btnBOF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBOF.Click += new System.EventHandler(this.btnBOF_Click);
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // 
            // btnQuerry
            // 
            this.btnQuerry.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuerry.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnQuerry, "btnQuerry");
            this.btnQuerry.Name = "btnQuerry";
            this.btnQuerry.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuerry.Click += new System.EventHandler(this.btnQuerry_Click);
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labUnit
            // 
            // 
            // 
            // 
            this.labUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labUnit, "labUnit");
            this.labUnit.Name = "labUnit";
            // 
            // FrmSqlQuerry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdbDistance);
            this.Controls.Add(this.rdbIDs);
            this.Controls.Add(this.rdbBound);
            this.Controls.Add(this.rdbSQL);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnQuerry);
            this.Controls.Add(this.grbResult);
            this.Controls.Add(this.grbBounds);
            this.Controls.Add(this.grbDistance);
            this.Controls.Add(this.grbIDs);
            this.Controls.Add(this.cmbLayer);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.grbSQL);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSqlQuerry";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmSqlQuerry_Load);
            this.grbSQL.ResumeLayout(false);
            this.grbIDs.ResumeLayout(false);
            this.grbDistance.ResumeLayout(false);
            this.grbBounds.ResumeLayout(false);
            this.grbResult.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmSqlQuerry));
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLayer;
        private System.Windows.Forms.GroupBox grbSQL;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.GroupBox grbIDs;
        private System.Windows.Forms.GroupBox grbDistance;
        private System.Windows.Forms.GroupBox grbBounds;        
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFilter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFields;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx rtxtSql;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx rtxtIDs;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDistance;
        private DevComponents.DotNetBar.LabelX labelX3;        
        private DevComponents.DotNetBar.Controls.TextBoxX txtRight;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLeft;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBottom;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTop;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.GroupBox grbResult;
        private DevComponents.DotNetBar.Controls.TextBoxX txtResult;
        private DevComponents.DotNetBar.ButtonX btnEOF;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private DevComponents.DotNetBar.ButtonX btnBOF;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX btnQuerry;
        private DevComponents.DotNetBar.ButtonX btnCancel;        
        private System.Windows.Forms.RadioButton rdbSQL;
        private System.Windows.Forms.RadioButton rdbIDs;
        private System.Windows.Forms.RadioButton rdbDistance;
        private System.Windows.Forms.RadioButton rdbBound;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labUnit;
    }
}
