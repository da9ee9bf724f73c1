/*
 * Borderless, topmost splash form that shows a start image and paints status text over it. Setting
 * StatusInfo stores the text and calls ChangeStatusText, which moves to the UI thread if needed,
 * repaints the picture and draws the text on top.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace MilaVo
{
    public class FrmSplash : Form
    {
        private string m_StatusInfo;
		private ResourceSettings res = new ResourceSettings(typeof(FrmSplash));
        private IContainer components = null;
        private PictureBox Starting;

        public FrmSplash()
        {
            this.InitializeComponent();

            System.String strPath = Application.StartupPath;
            // Cutting after the last separator points at the parent directory, so a startup path
            // like /opt/app/bin becomes /opt/app/Resource/Start.png.
            int nIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            if (nIndex != -1)
            {
                strPath = strPath.Substring(0, nIndex + 1) + "Resource/Start.png";
            }

            // If the file is missing, the Bitmap constructor throws and the form is not created.
            Bitmap image = new Bitmap(strPath);
            if (image != null)
            {
                this.Starting.Image = image;
            }
        }



        public string StatusInfo
        {
            get { return m_StatusInfo; }
            set
            {
                m_StatusInfo = value;
                ChangeStatusText();
            }
        }

        public void ChangeStatusText()
        {
            // Any invoke or drawing error is swallowed, so a status update never throws to the
            // caller.
            try
            {
                if(this.InvokeRequired == true)
                {
                    // Re-runs on the UI thread and returns, so drawing happens only there.
                    this.Invoke(new MethodInvoker(ChangeStatusText));
                    return;
                }

                //Refresh
                this.Starting.Refresh();


                //Graphics
                Graphics gs = this.Starting.CreateGraphics();
                Font fd = new Font("Arial", 9);
                SolidBrush brush1 = new SolidBrush(Color.LightBlue);

                PointF pf1 = new PointF(40, 280);

                gs.DrawString(m_StatusInfo, fd, brush1, pf1);

                gs.Dispose();
            }
            catch (Exception)
            {
            }            
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSplash));
            this.Starting = new PictureBox();
            ((ISupportInitialize)(this.Starting)).BeginInit();
            this.SuspendLayout();
            // 
            // Starting
            // 
            this.Starting.BackColor = Color.Transparent;
            resources.ApplyResources(this.Starting, "Starting");
            this.Starting.Name = "Starting";
            this.Starting.TabStop = false;
            this.Starting.UseWaitCursor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Starting);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowIcon = false;
            this.TopMost = true;
            this.UseWaitCursor = true;
            ((ISupportInitialize)(this.Starting)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
