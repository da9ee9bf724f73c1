namespace MilaVo
{
    partial class UCLegend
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWidth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHeight = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnXOK = new DevComponents.DotNetBar.ButtonX();
            this.btnXRemove = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 21);
            this.label1.Text = "Width:";
            // 
            // txtWidth
            // 
            this.txtWidth.Border.Class = "TextBoxBorder";
            this.txtWidth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWidth.Location = new System.Drawing.Point(62, 10);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(80, 21);
            this.txtWidth.TabIndex = 0;
            this.txtWidth.Text = "400";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 21);
            this.label2.Text = "Height:";
            // 
            // txtHeight
            // 
            this.txtHeight.Border.Class = "TextBoxBorder";
            this.txtHeight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHeight.Location = new System.Drawing.Point(62, 40);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(80, 21);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "300";
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnXOK.Location = new System.Drawing.Point(8, 72);
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Size = new System.Drawing.Size(65, 23);
            this.btnXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXOK.TabIndex = 2;
            this.btnXOK.Text = "Apply";
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // btnXRemove
            // 
            this.btnXRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnXRemove.Location = new System.Drawing.Point(77, 72);
            this.btnXRemove.Name = "btnXRemove";
            this.btnXRemove.Size = new System.Drawing.Size(65, 23);
            this.btnXRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXRemove.TabIndex = 3;
            this.btnXRemove.Text = "Remove";
            this.btnXRemove.Click += new System.EventHandler(this.btnXRemove_Click);
            // 
            // UCLegend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnXRemove);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.label1);
            this.Name = "UCLegend";
            this.Size = new System.Drawing.Size(150, 104);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWidth;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHeight;
        private DevComponents.DotNetBar.ButtonX btnXOK;
        private DevComponents.DotNetBar.ButtonX btnXRemove;
    }
}
