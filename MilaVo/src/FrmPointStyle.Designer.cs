namespace MilaVo
{
    partial class FrmPointStyle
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.lsvSymbol = new System.Windows.Forms.ListView();
            this.imgSymbols = new System.Windows.Forms.ImageList(this.components);
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.dnumAngle = new DevComponents.Editors.DoubleInput();
            this.btnColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.picView = new System.Windows.Forms.PictureBox();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(100, 21);
            this.labelX1.Text = "Symbol:";
            // 
            // lsvSymbol
            // 
            this.lsvSymbol.HideSelection = false;
            this.lsvSymbol.LargeImageList = this.imgSymbols;
            this.lsvSymbol.Location = new System.Drawing.Point(12, 36);
            this.lsvSymbol.MultiSelect = false;
            this.lsvSymbol.Name = "lsvSymbol";
            this.lsvSymbol.Size = new System.Drawing.Size(260, 200);
            this.lsvSymbol.TabIndex = 0;
            this.lsvSymbol.SelectedIndexChanged += new System.EventHandler(this.lsvSymbol_SelectedIndexChanged);
            // 
            // imgSymbols
            // 
            this.imgSymbols.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgSymbols.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(285, 36);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.Text = "Size:";
            // 
            // numSize
            // 
            this.numSize.Location = new System.Drawing.Point(350, 36);
            this.numSize.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSize.Name = "numSize";
            this.numSize.Size = new System.Drawing.Size(90, 21);
            this.numSize.TabIndex = 1;
            this.numSize.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(285, 66);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.Text = "Angle:";
            // 
            // dnumAngle
            // 
            this.dnumAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dnumAngle.Increment = 1D;
            this.dnumAngle.Location = new System.Drawing.Point(350, 66);
            this.dnumAngle.Name = "dnumAngle";
            this.dnumAngle.ShowUpDown = true;
            this.dnumAngle.Size = new System.Drawing.Size(90, 21);
            this.dnumAngle.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(285, 96);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.Text = "Colour:";
            // 
            // btnColor
            // 
            this.btnColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnColor.Location = new System.Drawing.Point(350, 96);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(90, 23);
            this.btnColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnColor.TabIndex = 3;
            this.btnColor.SelectedColorChanged += new System.EventHandler(this.btnColor_SelectedColorChanged);
            // 
            // picView
            // 
            this.picView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picView.Location = new System.Drawing.Point(350, 136);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(90, 90);
            this.picView.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(284, 250);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(365, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPointStyle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 288);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.dnumAngle);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.numSize);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lsvSymbol);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPointStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point Style";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmPointStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.ListView lsvSymbol;
        private System.Windows.Forms.ImageList imgSymbols;
        private System.Windows.Forms.NumericUpDown numSize;
        private DevComponents.Editors.DoubleInput dnumAngle;
        private DevComponents.DotNetBar.ColorPickerButton btnColor;
        private System.Windows.Forms.PictureBox picView;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
