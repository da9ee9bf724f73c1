/*
 * Edits one line Style through a symbol list, a width spinner and a colour button, with a live
 * preview. Load fills the list through FrmPointStyle.FillSymbols from the project's line symbol
 * library, so Project must be set before the form is shown. The symbol list and colour button
 * redraw the preview. OK writes the chosen symbol number, width and colour back into m_style,
 * which is the Style object the caller passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 线样式设置: line symbol from the project's line symbol library, width and colour.
    /// The caller's Style is changed in place only when OK is pressed.
    /// </summary>
    public partial class FrmLineStyle : FrmTemplete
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

        public FrmLineStyle(ref Style style)
        {
            InitializeComponent();

            m_style = style;
        }
        #endregion

        #region Events

        private void FrmLineStyle_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored width
            // is clamped first: a stored width of 0 with a minimum of 1 shows as 1.
            numWidth.Value = Math.Max(numWidth.Minimum, Math.Min(numWidth.Maximum, m_style.nLineWidth));
            btnColor.SelectedColor = m_style.clrLine;

            FrmPointStyle.FillSymbols(m_project.Resource.LineSymbolLib, lsvSymbol, imgSymbols, new Size(64, 16), m_style.clrLine, m_style.nLineStyle);
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            if (lsvSymbol.SelectedItems.Count > 0)
            {
                // Each list item carries its Symbol in Tag; with nothing selected the previous
                // preview image stays.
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
                // The item text is parsed as the symbol number, so it must hold an integer or
                // int.Parse throws; with no selection nLineStyle keeps its old value.
                m_style.nLineStyle = int.Parse(lsvSymbol.SelectedItems[0].Text);
            }
            m_style.nLineWidth = (int)numWidth.Value;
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
