using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 点样式设置: marker symbol from the project's marker symbol library, size, angle and colour.
    /// The caller's Style is changed in place only when OK is pressed.
    /// </summary>
    public partial class FrmPointStyle : FrmTemplete
    {
        #region Properties
        /// <summary>
        /// Must be assigned before the form loads, since the symbol list comes from its resource.
        /// </summary>
        public Project Project
        {
            get { return m_project; }
            set { m_project = value; }
        }
        #endregion

        #region Members
        private Project m_project;
        private Style m_style;
        #endregion

        #region Constructor And Destructor

        public FrmPointStyle(ref Style style)
        {
            InitializeComponent();

            m_style = style;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lists the symbols of a library with their images (also for FrmLineStyle). The library has no count: IDs
        /// are read upwards until one is missing. ID 0 may be absent, since 0 also stands for the plain marker or line.
        /// </summary>
        internal static void FillSymbols(SymbolLib symbolLib, ListView lsvSymbol, ImageList imgSymbols, Size size, Color clr, int nSelected)
        {
            for (int nID = 0; ; nID++)
            {
                Symbol symbol = symbolLib.GetSymbolByID(nID);
                if (symbol == null)
                {
                    if (nID == 0) continue;
                    break;
                }
                imgSymbols.Images.Add(symbol.GetBitmap(size.Width, size.Height, clr));
                ListViewItem item = new ListViewItem(nID.ToString(), imgSymbols.Images.Count - 1);
                item.Tag = symbol;
                lsvSymbol.Items.Add(item);
                item.Selected = nID == nSelected;
            }
        }
        #endregion

        #region Events

        private void FrmPointStyle_Load(object sender, EventArgs e)
        {
            numSize.Value = Math.Max(numSize.Minimum, Math.Min(numSize.Maximum, m_style.nMarkerSize));
            dnumAngle.Value = m_style.dMarkerAngle;
            btnColor.SelectedColor = m_style.clrLine;

            FillSymbols(m_project.Resource.MarkerSymbolLib, lsvSymbol, imgSymbols, new Size(32, 32), m_style.clrLine, m_style.nMarkerStyle);
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            if (lsvSymbol.SelectedItems.Count > 0)
            {
                Symbol symbol = (Symbol)lsvSymbol.SelectedItems[0].Tag;
                picView.Image = symbol.GetBitmap(picView.Width, picView.Height, btnColor.SelectedColor);
            }
        }

        private void lsvSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void btnColor_SelectedColorChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lsvSymbol.SelectedItems.Count > 0)
            {
                m_style.nMarkerStyle = int.Parse(lsvSymbol.SelectedItems[0].Text);
            }
            m_style.nMarkerSize = (int)numSize.Value;
            m_style.dMarkerAngle = dnumAngle.Value;
            m_style.clrLine = btnColor.SelectedColor;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
