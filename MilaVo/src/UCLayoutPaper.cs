/*
 * Shows the layout paper's format, orientation and margins in editable controls and writes them
 * back when OK is pressed. The constructor fills the format list once, and LoadLayoutPaper copies
 * the current paper settings into the controls. OK validates the four margin boxes and assigns
 * margin, format and orientation to the paper. It then recomputes the map frame as the paper
 * bounds less the margins, rebuilds the layout elements around that frame through ResetElement,
 * and redraws. Checking either radio button clears the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// Edits paper format, orientation and margins of layoutView's paper. The owner must set
    /// layoutView before calling LoadLayoutPaper or pressing OK.
    /// </summary>
    public class UCLayoutPaper : UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxPapers;
        private DevComponents.DotNetBar.ButtonX btnXOK;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Landscape choice. It is checked when the paper is not portrait, and OK then sets
        /// IsPortrait to false.
        /// </summary>
        private System.Windows.Forms.RadioButton rBtnTransverse;
        /// <summary>
        /// Portrait choice. It is checked when IsPortrait is true, and OK then sets IsPortrait to
        /// true.
        /// </summary>
        private System.Windows.Forms.RadioButton rBtnLogititudenal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Each of the four margin boxes holds one side of LayoutPaper.Margin as text and must pass
        /// IsDataOk before OK applies anything.
        /// </summary>
        private System.Windows.Forms.TextBox txtMarginTop;
        private System.Windows.Forms.TextBox txtRight;
        private System.Windows.Forms.TextBox txtMarginBottom;
        private System.Windows.Forms.TextBox txtLeft;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLayoutPaper));
            this.label1 = new System.Windows.Forms.Label();
            this.cbxPapers = new System.Windows.Forms.ComboBox();
            this.btnXOK = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.rBtnTransverse = new System.Windows.Forms.RadioButton();
            this.rBtnLogititudenal = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMarginTop = new System.Windows.Forms.TextBox();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.txtMarginBottom = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxPapers
            // 
            this.cbxPapers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPapers.FormattingEnabled = true;
            resources.ApplyResources(this.cbxPapers, "cbxPapers");
            this.cbxPapers.Name = "cbxPapers";
            // 
            // btnXOK
            // 
            this.btnXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnXOK, "btnXOK");
            this.btnXOK.Name = "btnXOK";
            this.btnXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnXOK.Click += new System.EventHandler(this.btnXOK_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rBtnTransverse
            // 
            resources.ApplyResources(this.rBtnTransverse, "rBtnTransverse");
            this.rBtnTransverse.Name = "rBtnTransverse";
            this.rBtnTransverse.TabStop = true;
            this.rBtnTransverse.UseVisualStyleBackColor = true;
            this.rBtnTransverse.CheckedChanged += new System.EventHandler(this.rBtnTransverse_CheckedChanged);
            // 
            // rBtnLogititudenal
            // 
            resources.ApplyResources(this.rBtnLogititudenal, "rBtnLogititudenal");
            this.rBtnLogititudenal.Name = "rBtnLogititudenal";
            this.rBtnLogititudenal.TabStop = true;
            this.rBtnLogititudenal.UseVisualStyleBackColor = true;
            this.rBtnLogititudenal.CheckedChanged += new System.EventHandler(this.rBtnLogititudenal_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtMarginTop
            // 
            resources.ApplyResources(this.txtMarginTop, "txtMarginTop");
            this.txtMarginTop.Name = "txtMarginTop";
            // 
            // txtRight
            // 
            resources.ApplyResources(this.txtRight, "txtRight");
            this.txtRight.Name = "txtRight";
            // 
            // txtMarginBottom
            // 
            resources.ApplyResources(this.txtMarginBottom, "txtMarginBottom");
            this.txtMarginBottom.Name = "txtMarginBottom";
            // 
            // txtLeft
            // 
            resources.ApplyResources(this.txtLeft, "txtLeft");
            this.txtLeft.Name = "txtLeft";
            // 
            // UCLayoutPaper
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLeft);
            this.Controls.Add(this.txtMarginBottom);
            this.Controls.Add(this.txtRight);
            this.Controls.Add(this.txtMarginTop);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rBtnLogititudenal);
            this.Controls.Add(this.rBtnTransverse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnXOK);
            this.Controls.Add(this.cbxPapers);
            this.Controls.Add(this.label1);
            this.Name = "UCLayoutPaper";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The format list is filled here, before layoutView can be set, so it does not depend on
        /// any paper. LoadLayoutPaper must be called later to show the current values.
        /// </summary>
        public UCLayoutPaper()
        {
            InitializeComponent();
            LoadPaper();
        }
        /// <summary>
        /// View whose MapLayout holds the paper, the map frame and the elements that this control
        /// edits.
        /// </summary>
        public LayoutView layoutView=null;
        /// <summary>
        /// Lists only PaperFormat names that contain A4, A3 or A2 anywhere, sorted alphabetically.
        /// Because the list is bound through DataSource, the combo can only select these names.
        /// </summary>
        private void LoadPaper()
        {
            List<string> lsName = StrHelper.StringFromEnum(typeof(PaperFormat), "{0}");
            this.cbxPapers.Items.Clear();
            List<string> lsNameNew = new List<string>();
            foreach (String str in lsName)
            {
                // Enum names consist only of word characters, so each pattern amounts to "contains
                // A4", "A3" or "A2". The || adds a name once even if it matches several patterns.
                if (Regex.IsMatch(str, @"^(\w*?)A4(\w*?)$") || Regex.IsMatch(str, @"^(\w*?)A3(\w*?)$") || Regex.IsMatch(str, @"^(\w*?)A2(\w*?)$"))
                {
                    lsNameNew.Add(str);
                }
            }
            // List.Sort uses the default string comparer, so the order is alphabetical by name
            // rather than by paper size.
            lsNameNew.Sort();
            this.cbxPapers.DataSource = lsNameNew;
        }
        /// <summary>
        /// Does nothing when layoutView is null. Setting cbxPapers.Text selects an item only if the
        /// current format is one of the filtered names.
        /// </summary>
        public void LoadLayoutPaper()
        {
            if (layoutView != null)
            {
                this.cbxPapers.Text = layoutView.MapLayout.LayoutPaper.PaperFormat.ToString();
                // Checking one radio button fires its CheckedChanged handler, which clears the
                // other.
                if (layoutView.MapLayout.LayoutPaper.IsPortrait)
                {

                    this.rBtnLogititudenal.Checked = true;
                }
                else
                {
                    this.rBtnTransverse.Checked = true;
                }
                LoadMargin();
            }
        }
        /// <summary>
        /// Assumes layoutView is non-null. Its only caller checks this first.
        /// </summary>
        private void LoadMargin()
        {
            Rectangle2D margin = layoutView.MapLayout.LayoutPaper.Margin;
            // Each side is shown with plain ToString, so a fractional margin appears with its
            // decimals.
            this.txtMarginBottom.Text = margin.Bottom.ToString();
            this.txtMarginTop.Text = margin.Top.ToString();
            this.txtLeft.Text = margin.Left.ToString();
            this.txtRight.Text = margin.Right.ToString();
        }
        /// <summary>
        /// Checks margins in the order bottom, top, left, right. The first invalid field gets focus
        /// and nothing is applied.
        /// </summary>
        private void btnXOK_Click(object sender, EventArgs e)
        {
            // An empty format text skips the whole apply step without any message.
            if (!string.IsNullOrEmpty(this.cbxPapers.Text))
            {
                // Messages are looked up for this control's type under keys 1301 to 1304, one each
                // for bottom, top, left and right.
                ResourceSettings rs = new ResourceSettings(typeof(UCLayoutPaper));
                if (!IsDataOk(txtMarginBottom.Text))
                {
                    MessageBox.Show(rs.GetLangString("1301"));
                    this.txtMarginBottom.SelectAll();
                    this.txtMarginBottom.Focus();
                    return;
                } if (!IsDataOk(txtMarginTop.Text))
                {
                    this.txtMarginTop.SelectAll();
                    this.txtMarginTop.Focus();
                    MessageBox.Show(rs.GetLangString("1302"));
                    return;
                } if (!IsDataOk(txtLeft.Text))
                {
                    this.txtLeft.SelectAll();
                    this.txtLeft.Focus();
                    MessageBox.Show(rs.GetLangString("1303"));
                    return;
                } if (!IsDataOk(txtRight.Text))
                {
                    this.txtRight.SelectAll();
                    this.txtRight.Focus();
                    MessageBox.Show(rs.GetLangString("1304"));
                    return;
                }
                // The constructor takes the arguments in the order left, top, right, bottom.
                Rectangle2D _margin = new Rectangle2D(double.Parse(this.txtLeft.Text), double.Parse(this.txtMarginTop.Text), double.Parse(this.txtRight.Text), double.Parse(this.txtMarginBottom.Text));
                 layoutView.MapLayout.LayoutPaper.Margin = _margin;
                // Enum.Parse throws if the text is not a PaperFormat name. The DropDownList style
                // keeps the text to the listed names.
                layoutView.MapLayout.LayoutPaper.PaperFormat = (PaperFormat)Enum.Parse(typeof(PaperFormat), this.cbxPapers.Text);
                // If neither button is checked, IsPortrait keeps its previous value.
                if (rBtnTransverse.Checked) layoutView.MapLayout.LayoutPaper.IsPortrait = false; 
                if (rBtnLogititudenal.Checked) layoutView.MapLayout.LayoutPaper.IsPortrait = true;
                // The map frame is the paper bounds shrunk by the margins. Top decreases and
                // Bottom increases, so y grows upward. Example: bounds 0–2100 by 0–2970 with all
                // margins 10 gives left 10, right 2090, bottom 10, top 2960. Bounds are read after
                // PaperFormat and IsPortrait are assigned.
                Rectangle2D rt = layoutView.MapLayout.LayoutPaper.Bounds;
                // Margin is read back from the paper after it was assigned above, so the frame
                // uses the margin the paper now holds.
                Rectangle2D rtMargin = layoutView.MapLayout.LayoutPaper.Margin;
                rt.Left += rtMargin.Left;
                rt.Right -= rtMargin.Right;
                rt.Top -= rtMargin.Top;
                rt.Bottom += rtMargin.Bottom;
                // The frame is set before ResetElement, which reads it back to place the title and
                // the arrow.
                layoutView.MapLayout.LayoutMap.Bounds = rt;
                // ResetElement ends with ViewEntire, so the view is fitted before Refresh redraws
                // it.
                ResetElement();
                layoutView.Refresh();
            }
        }
        /// <summary>
        /// Keeps the two orientation buttons mutually exclusive.
        /// </summary>
        private void rBtnTransverse_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other button's Checked to false raises that button's handler, but the
            // handler does nothing when its button is unchecked, so the calls do not loop.
            if (this.rBtnTransverse.Checked) this.rBtnLogititudenal.Checked = false;
        }

        /// <summary>
        /// Mirrors the landscape handler.
        /// </summary>
        private void rBtnLogititudenal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtnLogititudenal.Checked) this.rBtnTransverse.Checked = false;
        }
         /// <summary>
         /// Accepts an optional leading '+' followed by digits only. Null, empty, decimals and
         /// negative numbers are rejected.
         /// </summary>
         private bool IsDataOk(string str)
        {
            if (!string.IsNullOrEmpty(str) && Regex.IsMatch(str, @"^[+]?\d*$"))
                return true;
            else return false;
        }
        /// <summary>
        /// Rebuilds the element list for the new map bounds. The last element of each kind is kept,
        /// and the title and north arrow are re-placed. Element types other than these four are not
        /// re-added.
        /// </summary>
        private void ResetElement()
        {
            if (layoutView!= null)
            {

                // This is the frame that OK has just assigned. The new title and arrow positions
                // are computed from it.
                Rectangle2D rectLayoutView = layoutView.MapLayout.LayoutMap.Bounds;
                // The count is taken once. The loop only reads elements, so the indices stay valid
                // until RemoveAllLayoutElement runs.
                int LayoutElementCount = layoutView.MapLayout.LayoutElementCount;
                // Each placeholder is replaced by the element found for its kind. The flags, not
                // these objects, decide what is re-added, so a placeholder with no match is never
                // added.
                LayoutArtText _artText = new LayoutArtText();
                LayoutLegend _layoutLegend = new LayoutLegend();
                LayoutDirection _layoutDirection = new LayoutDirection();
                LayoutScale _layoutScale = new LayoutScale();
                bool bArtText = false;
                bool bLayoutLegend = false;
                bool bLayoutDirection = false;
                bool bLayoutScale = false;
                for (int i = 0; i < LayoutElementCount; i++)
                {
                    LayoutElement le = layoutView.MapLayout.GetLayoutElementAt(i);
                    // A later element of the same kind overwrites the variable. With titles at
                    // indices 1 and 4, only the one at index 4 is re-added.
                    if (le.Type == LayoutElementType.LayoutArtText)
                    {
                        bArtText = true;
                        _artText = le as LayoutArtText;
                        TextStyle ts = _artText.Style;
                        // Title width is estimated as character count × text height, then centred
                        // on the map width. Example: map width 2000 and 5 characters of height 40
                        // give width 200 and left (2000 − 200) / 2 = 900.
                        int newHeight = (int)ts.dHeight;
                        int newWidth = (int)(_artText.Text.Length * ts.dHeight);
                        // The cast applies before the division, so the halving is integer
                        // division. Map width 2001 and title width 200 give 1801 / 2 = 900. Only
                        // the width is used, so the result is measured from x = 0, not from the
                        // map's left edge.
                        int newLeft = (int)(rectLayoutView.Width - newWidth) / 2;
                        int newTop = (int)(rectLayoutView.Top);
                        _artText.Bounds = new Rectangle2D(new Point2D(newLeft, newTop), newWidth, newHeight);

                    }
                    else if (le.Type == LayoutElementType.LayoutDirection)
                    {
                        bLayoutDirection = true;
                        _layoutDirection = le as LayoutDirection;
                        // Aligns the arrow's right edge with the map's right edge and places it
                        // one arrow height below the map top, since y grows upward. Its size is
                        // unchanged.
                        int newLeft = (int)(rectLayoutView.Right - _layoutDirection.Bounds.Width);
                        int newTop = (int)(rectLayoutView.Top - _layoutDirection.Bounds.Height);
                        int newWidth = (int)(_layoutDirection.Bounds.Width);
                        int newHeight = (int)(_layoutDirection.Bounds.Height);
                        _layoutDirection.Bounds = new Rectangle2D(new Point2D(newLeft, newTop), newWidth, newHeight);

                    }
                    else if (le.Type == LayoutElementType.LayoutLegend)
                    {
                        // The legend is re-added as found. The values computed below are not
                        // assigned to its bounds.
                        bLayoutLegend = true;
                        _layoutLegend = le as LayoutLegend;
                        int newLeft = (int)(_layoutLegend.Bounds.Left);
                        int newTop = (int)(rectLayoutView.Bottom + _layoutLegend.Bounds.Height);
                        int newWidth = (int)(_layoutLegend.Bounds.Width);
                        int newHeight = (int)(_layoutLegend.Bounds.Height);

                    }
                    else if (le.Type == LayoutElementType.LayoutScale)
                    {
                        // The scale bar is likewise re-added with its existing bounds.
                        bLayoutScale = true;
                        _layoutScale = le as LayoutScale;
                        int newLeft = (int)(rectLayoutView.Right - _layoutScale.Bounds.Width);
                        int newTop = (int)(rectLayoutView.Bottom + _layoutScale.Bounds.Height);
                        int newWidth = (int)(_layoutScale.Bounds.Width);
                        int newHeight = (int)(_layoutScale.Bounds.Height);
                    }
                }
                
                // Re-adds in a fixed order: title, legend, scale bar, north arrow.
                layoutView.MapLayout.RemoveAllLayoutElement();
                if (bArtText) layoutView.MapLayout.AddLayoutElement(_artText);
                if (bLayoutLegend) layoutView.MapLayout.AddLayoutElement(_layoutLegend);
                if (bLayoutScale) layoutView.MapLayout.AddLayoutElement(_layoutScale);
                if (bLayoutDirection) layoutView.MapLayout.AddLayoutElement(_layoutDirection);
                // ViewEntire is called only after every kept element has been added back.
                layoutView.ViewEntire();
            }
        }
    }
}
