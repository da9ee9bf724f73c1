/*
 * Dialog for typing one coordinate pair: both boxes start at "0.0", OK parses longitude into X and
 * latitude into Y of the stored point and closes with DialogResult.OK, and a parse failure shows a
 * localized message and keeps the dialog open. Cancel closes without setting OK.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MilaVo
{
    public partial class FrmInputRectifyPoint : FrmTemplete
    {
        private JalvoVik.Objects.Point2D m_pPoint2D;

        public FrmInputRectifyPoint()
        {
            InitializeComponent();
        }

        private void FrmInputRectifyPoint_Load(object sender, EventArgs e)
        {
            txtLat.Text = "0.0";
            txtLon.Text = "0.0";
        }

        public JalvoVik.Objects.Point2D Point2D
        {
            get { return m_pPoint2D; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If longitude parses but latitude fails, X has already been updated when the
                // message appears.
                m_pPoint2D.X = double.Parse(txtLon.Text);
                m_pPoint2D.Y = double.Parse(txtLat.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                ResourceSettings _resource = new ResourceSettings(typeof(FrmInputRectifyPoint));
                MessageBox.Show(_resource.GetLangString("0F01"));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
    }
}
