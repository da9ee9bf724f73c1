using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 图例样式界面: adds, resizes or removes the legend of layoutView. A legend has no style of
    /// its own beyond its bounds, so its width and height are what is edited. Only the first
    /// legend element in the layout is ever used.
    /// </summary>
    public partial class UCLegend : UserControl
    {
        public UCLegend()
        {
            InitializeComponent();
        }

        public LayoutView layoutView = null;
        /// <summary>
        /// 加载已有的图例元素样式
        /// </summary>
        public void LoadLegendStyle()
        {
            // With no layoutView set, loading, applying and removing all do nothing.
            if (layoutView != null)
            {
                LayoutLegend legend = this.GetLegendElt();
                if (legend != null)
                {
                    this.txtWidth.Text = ((int)legend.Bounds.Width).ToString();
                    this.txtHeight.Text = ((int)legend.Bounds.Height).ToString();
                }
            }
        }

        /// <summary>
        /// 获取图例元素
        /// </summary>
        private LayoutLegend GetLegendElt()
        {
            LayoutLegend legend = null;
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutLegend)
                {
                    legend = elt as LayoutLegend;
                    break;
                }
            }

            return legend;
        }

        /// <summary>
        /// 应用图例
        /// </summary>
        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                if (!IsDataOk(txtWidth.Text) || !IsDataOk(txtHeight.Text))
                {
                    ResourceSettings resSet = new ResourceSettings(typeof(UCLegend));
                    MessageBox.Show(resSet.GetLangString("1401"));
                    return;
                }
                LayoutLegend legend = this.GetLegendElt();
                Point2D location = new Point2D(200, 200);
                if (legend == null)
                {
                    legend = new LayoutLegend();
                }
                else
                {
                    // The existing legend keeps its lower-left corner; it is removed and the same
                    // object re-added, so the layout keeps one legend element.
                    location = new Point2D(legend.Bounds.Left, legend.Bounds.Bottom);
                    this.RemoveLegend();
                }
                legend.Bounds = new Rectangle2D(location, int.Parse(txtWidth.Text), int.Parse(txtHeight.Text));
                layoutView.MapLayout.AddLayoutElement(legend);
                layoutView.Refresh();
            }
        }

        /// <summary>
        /// 移除图例
        /// </summary>
        private void RemoveLegend()
        {
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutLegend)
                {
                    layoutView.MapLayout.RemoveAt(i);
                    break;
                }
            }
        }

        private void btnXRemove_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                RemoveLegend();
                layoutView.Refresh();
            }
        }

        private bool IsDataOk(string str)
        {
            // Positive integers with an optional leading plus and no leading zero.
            if (!string.IsNullOrEmpty(str) && System.Text.RegularExpressions.Regex.IsMatch(str, @"^\+?[1-9][0-9]*$"))
                return true;
            else
                return false;
        }
    }
}
