namespace MilaVo
{
    partial class UCMappintTitle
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMappintTitle));
            this.btnXOK = new DevComponents.DotNetBar.ButtonX();
            this.txtTitleContent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnXRemove = new DevComponents.DotNetBar.ButtonX();
            this.cbxBold = new System.Windows.Forms.CheckBox();
            this.cbxItalic = new System.Windows.Forms.CheckBox();
            this.cbxUnderLine = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxFontSize = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            resources.ApplyResources(this.btnXOK, "btnXOK");
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // txtTitleContent
            // 
            resources.ApplyResources(this.txtTitleContent, "txtTitleContent");
            this.txtTitleContent.Name = "txtTitleContent";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnXRemove
            // 
            this.btnXRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            resources.ApplyResources(this.btnXRemove, "btnXRemove");
            this.btnXRemove.Name = "btnXRemove";
            this.btnXRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnXRemove.Click += new System.EventHandler(this.btnXRemove_Click);
            // 
            // cbxBold
            // 
            resources.ApplyResources(this.cbxBold, "cbxBold");
            this.cbxBold.Name = "cbxBold";
            this.cbxBold.UseVisualStyleBackColor = true;
            // 
            // cbxItalic
            // 
            resources.ApplyResources(this.cbxItalic, "cbxItalic");
            this.cbxItalic.Name = "cbxItalic";
            this.cbxItalic.UseVisualStyleBackColor = true;
            // 
            // cbxUnderLine
            // 
            resources.ApplyResources(this.cbxUnderLine, "cbxUnderLine");
            this.cbxUnderLine.Name = "cbxUnderLine";
            this.cbxUnderLine.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbxFontSize
            // 
            this.cbxFontSize.FormattingEnabled = true;
            this.cbxFontSize.Items.AddRange(new object[] {
            resources.GetString("cbxFontSize.Items"),
            resources.GetString("cbxFontSize.Items1"),
            resources.GetString("cbxFontSize.Items2"),
            resources.GetString("cbxFontSize.Items3"),
            resources.GetString("cbxFontSize.Items4"),
            resources.GetString("cbxFontSize.Items5"),
            resources.GetString("cbxFontSize.Items6"),
            resources.GetString("cbxFontSize.Items7"),
            resources.GetString("cbxFontSize.Items8"),
            resources.GetString("cbxFontSize.Items9"),
            resources.GetString("cbxFontSize.Items10"),
            resources.GetString("cbxFontSize.Items11"),
            resources.GetString("cbxFontSize.Items12")});
            resources.ApplyResources(this.cbxFontSize, "cbxFontSize");
            this.cbxFontSize.Name = "cbxFontSize";
            // 
            // UCMappintTitle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxFontSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxUnderLine);
            this.Controls.Add(this.cbxItalic);
            this.Controls.Add(this.cbxBold);
            this.Controls.Add(this.btnXRemove);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.txtTitleContent);
            this.Controls.Add(this.label1);
            this.Name = "UCMappintTitle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX btnXOK;
        private System.Windows.Forms.TextBox txtTitleContent;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btnXRemove;
        private System.Windows.Forms.CheckBox cbxBold;
        private System.Windows.Forms.CheckBox cbxItalic;
        private System.Windows.Forms.CheckBox cbxUnderLine;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxFontSize;

        #region 天地图操作方法
        public  JalvoVik.Objects.LayoutView layoutView = null;
        #endregion
    }
}
