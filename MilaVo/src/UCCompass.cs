/*
 * Lets the user choose a DirectionType style for the north arrow of the layout in layoutView, then
 * add, restyle or remove that arrow. The owner assigns layoutView, and LoadCompassStyle copies the
 * first arrow's style into the combo box. Both buttons find the arrow by scanning the layout's
 * elements in index order. The apply button takes out an existing arrow and adds the same object
 * back with the new style, while the remove button only deletes it. Each change ends with
 * layoutView.Refresh so the view redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// Adds, restyles or removes the north arrow of layoutView. Only the first Direction element in
    /// the layout is ever used.
    /// </summary>
    public class UCCompass : UserControl
    {
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnXRemove;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxExCompassStyle;
        /// <summary>
        /// Disposed in Dispose, but InitializeComponent never assigns it, so it stays null and only
        /// base.Dispose does any work.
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
        /// <summary>
        /// Texts, sizes and positions come from this control's resources. The two button clicks are
        /// wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCompass));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnXRemove = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxExCompassStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnXRemove
            // 
            resources.ApplyResources(this.btnXRemove, "btnXRemove");
            this.btnXRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnXRemove.Name = "btnXRemove";
            this.btnXRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnXRemove.Click += new System.EventHandler(this.btnXRemove_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxExCompassStyle
            // 
            resources.ApplyResources(this.cbxExCompassStyle, "cbxExCompassStyle");
            this.cbxExCompassStyle.DisplayMember = "Text";
            this.cbxExCompassStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxExCompassStyle.FormattingEnabled = true;
            this.cbxExCompassStyle.Name = "cbxExCompassStyle";
            this.cbxExCompassStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // UCCompass
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxExCompassStyle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnXRemove);
            this.Controls.Add(this.buttonX1);
            this.Name = "UCCompass";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public UCCompass()
        {
            InitializeComponent();
            // Lists DirectionType names so Enum.Parse can map the chosen text back.
            this.cbxExCompassStyle.DataSource = StrHelper.StringFromEnum(typeof(DirectionType), "{0}");
            
        }
        /// <summary>
        /// The owner sets this before use. LoadCompassStyle and both click handlers check it for
        /// null and do nothing without it.
        /// </summary>
        public LayoutView layoutView = null;
        /// <summary>
        /// Does nothing if layoutView is null or the layout has no north arrow.
        /// </summary>
        public void LoadCompassStyle()
        {
            if (layoutView != null)
            {
                LayoutDirection layoutDirection;
                layoutDirection = GetCompassElt();
                if (layoutDirection != null)
                {
                    this.cbxExCompassStyle.Text = layoutDirection.DirectionType.ToString();
                }

            }
        }
        /// <summary>
        /// Skips null entries and returns the first element whose Type is LayoutDirection, or null
        /// when there is none. The as cast also gives null if that element is not a LayoutDirection
        /// object.
        /// </summary>
        private LayoutDirection GetCompassElt()
        {
            LayoutDirection layoutDirection=null;
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement le = layoutView.MapLayout.GetLayoutElementAt(i);
                if (le != null && le.Type == LayoutElementType.LayoutDirection)
                {
                    layoutDirection = le as LayoutDirection;
                    break;
                }

            }
            return layoutDirection;
        }
        /// <summary>
        /// An existing arrow is removed and re-added with the new style, which moves it to the end
        /// of the element list. A new arrow is placed at (1600, 2700), size 150×150. Enum.Parse
        /// throws if the combo text is not a DirectionType name.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                LayoutDirection layoutDirection;
                layoutDirection = GetCompassElt();
                if (layoutDirection == null)
                {
                    layoutDirection = new LayoutDirection();
                    layoutDirection.Bounds = new Rectangle2D(new Point2D(1600, 2700), 150, 150);
                }
                else
                {
                    // layoutDirection still refers to the removed object, so the same instance,
                    // with its bounds unchanged, is re-added below.
                    RemoveDirection();
                }
                layoutDirection.DirectionType = (DirectionType)Enum.Parse(typeof(DirectionType), this.cbxExCompassStyle.Text);
                layoutView.MapLayout.AddLayoutElement(layoutDirection);
                layoutView.Refresh();
            }
        }
        /// <summary>
        /// Removes only the first Direction element. Stopping right after RemoveAt avoids stepping
        /// over shifted indices.
        /// </summary>
        private void RemoveDirection()
        {
            for (int i = 0; i < layoutView.MapLayout.LayoutElementCount; i++)
            {
                LayoutElement le = layoutView.MapLayout.GetLayoutElementAt(i);
                if (le != null && le.Type == LayoutElementType.LayoutDirection)
                {
                    layoutView.MapLayout.RemoveAt(i);
                    break;
                }

            }

        }

        /// <summary>
        /// With no arrow in the layout, nothing is removed and the view is only redrawn.
        /// </summary>
        private void btnXRemove_Click(object sender, EventArgs e)
        {
            if (layoutView != null)
            {
                RemoveDirection();
                layoutView.Refresh();
            }
        }
        /// <summary>
        /// Accepts an optional '+' followed by a positive integer with no leading zero, so "+12"
        /// passes while "0", "012", null and empty strings fail.
        /// </summary>
        private bool IsDataOk(string str)
        {
            if (!string.IsNullOrEmpty(str) && System.Text.RegularExpressions.Regex.IsMatch(str, @"^\+?[1-9][0-9]*$"))
                return true;
            else return false;
        }
    }
}
