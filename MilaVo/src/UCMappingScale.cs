/*
 * User control that applies or removes the scale bar element of a layout. The host must assign
 * layoutView, and each action does nothing while it is null. The combo box lists ScaleType values,
 * and LoadScaleStyle shows the style of the first scale element found. OK writes the chosen style
 * back by parsing the combo text with Enum.Parse, so that text must match a member name.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 比例尺样式界面
    /// </summary>
    public partial class UCMappingScale : UserControl
    {
        public UCMappingScale()
        {
            InitializeComponent();

            // Filled from the ScaleType enum so that btnXOK_Click can parse the selected text back
            // into a member.
            cbxExScaleStyle.DataSource = StrHelper.StringFromEnum(typeof(ScaleType), "{0}");
        }

        public LayoutView layoutView = null;
        /// <summary>
        /// 加载已有的比例尺元素样式
        /// </summary>
        public void LoadScaleStyle()
        {
            if (layoutView != null)
            {
                LayoutScale scale = this.GetScaleElt();
                if (scale != null)
                {
                    this.cbxExScaleStyle.Text = scale.ScaleType.ToString();
                }
            }
        }

        /// <summary>
        /// 获取比例尺元素
        /// </summary>
        /// <returns></returns>
        private LayoutScale GetScaleElt()
        {
            // Returns the first element of type LayoutScale, or null when the layout has none.
            LayoutScale scale = null;
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutScale)
                {
                    scale = elt as LayoutScale;
                    break;
                }
            }

            return scale;
        }

        /// <summary>
        /// 应用比例尺
        /// </summary>
        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                LayoutScale scale = this.GetScaleElt();
                if (scale == null)
                {
                    scale = new LayoutScale();
                    // A new element gets fixed bounds built from point (1600, 200) and 100 by 100.
                    scale.Bounds = new Rectangle2D(new Point2D(1600, 200), 100, 100);
                }
                else
                {
                    // The existing element is taken out and then added again below with its new
                    // type, so the layout keeps a single scale element.
                    this.RemoveScale();
                }
                // Enum.Parse throws when the combo text is not a ScaleType member name, for
                // example when it is empty.
                scale.ScaleType = (ScaleType)Enum.Parse(typeof(ScaleType), this.cbxExScaleStyle.Text);
                layoutView.MapLayout.AddLayoutElement(scale);
                layoutView.Refresh();
            }
        }

        /// <summary>
        /// 移除比例尺
        /// </summary>
        private void RemoveScale()
        {
            // Only the first scale element is removed; the break also stops the loop once indices
            // have shifted.
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement elt = layoutView.MapLayout.GetLayoutElementAt(i);
                if (elt != null && elt.Type == LayoutElementType.LayoutScale)
                {
                    layoutView.MapLayout.RemoveAt(i);
                    break;
                }
            }
        }


        /// <summary>
        /// 移除比例尺
        /// </summary>
        private void btnXRemove_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                RemoveScale();
                layoutView.Refresh();
            }
        }

        /// <summary>
        /// Accepts only positive integers without leading zeros, with an optional leading plus: 12
        /// and +12 pass, while 0, 012, -5, null and empty fail.
        /// </summary>
        private bool IsDataOk(string str)
        {
            if (!string.IsNullOrEmpty(str) && System.Text.RegularExpressions.Regex.IsMatch(str, @"^\+?[1-9][0-9]*$"))
                return true;
            else
                return false;
        }
    }
}
