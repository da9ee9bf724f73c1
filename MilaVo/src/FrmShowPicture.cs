/*
 * Maximized viewer that steps through image files given as a directory prefix and an array of file
 * names. m_Index tracks which file is shown. The Up and Down buttons move it by one and are
 * enabled or disabled so it stays within the array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MilaVo
{
    public partial class FrmShowPicture : FrmTemplete
    {
        public FrmShowPicture(string strDir, string[] strNames)
        {
            m_strDir = strDir;
            m_strNames = strNames;
            InitializeComponent();
        }

        private string m_strDir;
        private string[] m_strNames;
        private int m_Index;

        private void FrmShowPicture_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;

            //取第一张照片
            m_Index = 0;
            int Num = m_strNames.Length;
            btnUp.Enabled = false;
            if (Num <= 1)
                btnDown.Enabled = false;
            // m_strDir is joined without a separator, so it must end with one, and the array needs
            // at least one name.
            string strPath = m_strDir + m_strNames[0];
            ShowPicture(strPath);
        }

        private void ShowPicture(string strPath)
        {

            // The previous image is disposed only after the new one is set. This releases the file
            // Image.FromFile keeps open without ever leaving the box holding a disposed image.
            Image oldImage = picPhoto.Image;
            picPhoto.Image = Image.FromFile(strPath);
            if (oldImage != null)
                oldImage.Dispose();

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            btnDown.Enabled = true;

            int iNum = m_strNames.Length;
            if (m_Index >= 0 && m_Index < iNum)
            {
                m_Index--;

                string strPath = m_strDir + m_strNames[m_Index];
                ShowPicture(strPath);

                if (m_Index == 0)
                    btnUp.Enabled = false;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            btnUp.Enabled = true;
            int iNum = m_strNames.Length;
            if (m_Index >= 0 && m_Index < iNum)
            {
                m_Index++;

                string strPath = m_strDir + m_strNames[m_Index];
                ShowPicture(strPath);

                if (m_Index == iNum - 1)
                    btnDown.Enabled = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            GC.Collect();
            Close();
        }
    }
}
