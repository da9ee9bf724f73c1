/*
 * Lets the user edit the map layout's title, which is taken to be the first art-text element in
 * the layout attached through layoutView. LoadTitleStyle fills the controls from that element. The
 * OK button validates the size, removes the old title, re-adds it with the new text and style, and
 * centres its bounds on the paper. The remove button deletes the title element and clears the text
 * box.
 */
using System;
using System.Windows.Forms;
using JalvoVik.Objects;
using System.Text.RegularExpressions;
namespace MilaVo
{
    public partial class UCMappintTitle : UserControl
    {
        public UCMappintTitle()
        {
            InitializeComponent();
        }
        public void LoadTitleStyle()
        {
            // Nothing happens while no layout view is attached or no title exists. The height is
            // truncated for display, so 14.7 appears as 14.
            if (layoutView != null)
            {
                LayoutArtText lat = GetTitleElt();
                if (lat != null)
                {
                    cbxFontSize.Text = ((int)(lat.Style.dHeight)).ToString();
                    txtTitleContent.Text = lat.Text;

                    cbxBold.Checked = lat.Style.bBold;
                    cbxItalic.Checked = lat.Style.bItalic;
                    cbxUnderLine.Checked = lat.Style.bUnderline;
                }
            }
        }
        private LayoutArtText GetTitleElt()
        {
            LayoutArtText lat = null;
            // The first art-text element found counts as the title; any later ones are not
            // considered.
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutArtText)
                {
                    lat = elt as LayoutArtText;
                    break;
                }
            }
            return lat;
        }
        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                // The size must be a positive integer, optionally preceded by a plus sign: 12 and
                // +5 pass, while 0, 05, 1.5 and an empty box fail.
                if(!IsDataOk(cbxFontSize.Text))
                {
                    ResourceSettings resSet = new ResourceSettings(typeof(UCMappintTitle));
                    MessageBox.Show(resSet.GetLangString("1501"));
                    return;                
                }
                LayoutArtText lat = GetTitleElt();
                if (lat == null)
                {
                    lat = new LayoutArtText();
                    lat.Bounds = new Rectangle2D(new Point2D(998,2890),100, 100);               
                }
                else//如果已经存在标题，移除之
                {
                    // An existing title is taken out of the layout here and the same object is
                    // added back below, so the layout keeps a single title.
                    RemoveTitle();
                }
                lat.Text = txtTitleContent.Text;

                TextStyle ts = new TextStyle();
                ts.nAlign = TextAlign.MiddleCenter;
                ts.dHeight = double.Parse(cbxFontSize.Text);
                ts.bBold = cbxBold.Checked;
                ts.bItalic = cbxItalic.Checked;
                ts.bUnderline = cbxUnderLine.Checked;

                lat.Style = ts;

                //自动计算标题的宽高
                int h = (int)ts.dHeight;
                int w = (int)(lat.Text.Length * ts.dHeight);
                int x = (int)(layoutView.MapLayout.LayoutPaper.Bounds.Width - w)/2;
                int y = (int)(layoutView.MapLayout.LayoutPaper.Bounds.Height - 100);
                lat.Bounds = new Rectangle2D(new Point2D(x, y), w, h);
                layoutView.MapLayout.AddLayoutElement(lat);

                layoutView.Refresh();
            }
        }
        private void RemoveTitle()
        {
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutArtText)
                {
                    // Only the first art-text element is removed before the loop stops.
                    layoutView.MapLayout.RemoveAt(i);
                    break;
                }
            } 
        }
        private bool IsDataOk(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                if (Regex.IsMatch(str, "^\\+?[1-9][0-9]*$"))
                {
                    return true;
                }
            }
            return false;
        }
        private void btnXRemove_Click(object sender, EventArgs e)
        {
            // The text box is cleared, but the style controls keep their values.
            if (layoutView != null)
            {
                RemoveTitle();
                this.layoutView.Refresh();
                this.txtTitleContent.Clear();
            }
        }
    }
}
