/*
 * Dialog that reads three numeric text boxes into the Point3D held in p3D, exposed through the
 * Point3D property. OK checks that each box is filled, parses them into X, Y and Z in that order,
 * then sets DialogResult to OK and closes; Cancel only closes. Captions and layout come from the
 * form's resources in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JalvoVik.Objects;

namespace MilaVo
{
	public class FrmInputPoint : FrmTemplete
	{
        Point3D p3D;
        public Point3D Point3D
        {
            get { return p3D; }
            set { p3D = value;}
        }
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLon;
        private DevComponents.DotNetBar.Controls.TextBoxX txtVer;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public FrmInputPoint()
		{
			InitializeComponent();
		}

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order and stop at the first empty box; text made only of spaces
                // passes here and fails later in Double.Parse.
                if (txtLat.Text == "")
                {
                    MessageBox.Show("经度不能为空！");
                    return;
                }
                if (txtLon.Text == "")
                {
                    MessageBox.Show("纬度不能为空！");
                    return;
                }
                if (txtVer.Text == "")
                {
                    MessageBox.Show("高程不能为空！");
                    return;
                }
                // Double.Parse follows the current culture, so the decimal separator depends on
                // the user's regional settings.
                p3D.X = Double.Parse(txtLat.Text.ToString());
                p3D.Y = Double.Parse(txtLon.Text.ToString());
                p3D.Z = Double.Parse(txtVer.Text.ToString());

                // Set before Close so the caller sees an OK result; Cancel closes without setting
                // it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception)
            {
                
               // Any parse failure, such as letters in a box, lands here: the form stays open,
               // coordinates assigned before the failing one keep their new values, and the
               // message is loaded by key from the form's resources.
               ResourceSettings rs=new ResourceSettings(typeof(FrmInputPoint));
                MessageBox.Show(rs.GetLangString("0F01"));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInputPoint));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtLat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtVer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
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
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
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
            // txtLat
            // 
            // 
            // 
            // 
            this.txtLat.Border.Class = "TextBoxBorder";
            this.txtLat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtLat, "txtLat");
            this.txtLat.Name = "txtLat";
            // 
            // txtLon
            // 
            // 
            // 
            // 
            this.txtLon.Border.Class = "TextBoxBorder";
            this.txtLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtLon, "txtLon");
            this.txtLon.Name = "txtLon";
            // 
            // txtVer
            // 
            // 
            // 
            // 
            this.txtVer.Border.Class = "TextBoxBorder";
            this.txtVer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtVer, "txtVer");
            this.txtVer.Name = "txtVer";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmInputPoint
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtVer);
            this.Controls.Add(this.txtLon);
            this.Controls.Add(this.txtLat);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputPoint";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.ResumeLayout(false);

        }
		#endregion
	}
}
