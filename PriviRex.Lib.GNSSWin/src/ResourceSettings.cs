/*
 * Loads localized text and images from the resources compiled for a given type. It pushes them
 * onto a form and its controls by matching each control's or item's Name to resource keys.
 * SetFromControlLang applies the form's own keys first. AppLang then walks the control tree
 * depth-first, applying each child's resources before recursing into it, with extra handling per
 * type for menus, grids, tabs, ribbons, buttons, trees and picture boxes. Ribbon items go through
 * AppLangBaseItem, and menu items through the ToolStripMenuItem overload of AppLang.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar.Controls;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// 本地资源设置对象。
    /// </summary>
    /// <remarks>
    /// 该类读取当前目录下的本地资源设置文件，并将指定窗口界面上的控件文本自动
    /// 替换为该资源文件中的文本信息。在替换之前，要保证窗口界面上的控件的Name
    /// 属性值与资源信息一样。
    /// </remarks>
    public class ResourceSettings
    {
        /// <summary>
        /// Created once in the constructor and reused by every lookup and by the tree walk.
        /// </summary>
        private ComponentResourceManager _resources = null;

        /// <summary>
        /// 构造函数（本地资源设置）。
        /// </summary>
        /// <param name="tnamespace">资源目录。</param>
        public ResourceSettings(Type tnamespace)
        {
            _resources = new ComponentResourceManager(tnamespace);
        }
        /// <summary>
        /// 获取资源文本。
        /// </summary>
        /// <param name="strKey">文本资源Key。</param>
        /// <returns>指定Key所对应的本地字符串信息。</returns>
        public string GetLangString(string strKey)
        {
            if (_resources != null)
            {
                // A key with no resource gives null here, not the empty string returned when there
                // is no manager.
                return _resources.GetString(strKey);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获取图片对象。
        /// </summary>
        /// <param name="strKey">对象Key。</param>
        /// <returns>图片对象。</returns>
        public object GetObject(string strKey)
        {
            if (_resources != null)
            {
                return _resources.GetObject(strKey);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 将资源指定的本地名称更新到窗口界面上的控件中。
        /// </summary>
        /// <param name="form">窗口界面对象。</param>
        public void SetFromControlLang(Form form)
        {
            if (form != null)
            {
                // "$this" is the key prefix the Windows Forms designer uses for the form itself,
                // so the form's own text and layout are set before its children are visited.
                _resources.ApplyResources(form, "$this");
                AppLang(form, _resources);
            }
        }
        private void AppLang(Control control, ComponentResourceManager resources)
        {
            #region MenuStrip
            if (control is MenuStrip)
            {
                // The parent's child loop has already applied resources to the strip; this call
                // applies them again before the items are walked.
                resources.ApplyResources(control, control.Name);

                MenuStrip menu = (MenuStrip)control;
                if (menu.Items.Count > 0)
                {
                    // Only ToolStripMenuItem entries are walked; a separator or other item type
                    // is passed as null and skipped.
                    foreach (ToolStripItem item in menu.Items)
                    {
                        AppLang(item as ToolStripMenuItem, resources);
                    }
                }
            }
            #endregion

            #region ContextMenuStrip
            if (control is ContextMenuStrip)
            {
                ContextMenuStrip contextMenu = control as ContextMenuStrip;
                // Only the top-level items are localized; drop-down items beneath them are not
                // visited.
                foreach (ToolStripItem item in contextMenu.Items)
                {
                    resources.ApplyResources(item, item.Name);
                }
            }
            #endregion

            #region DataGridView
            if (control is DataGridView)
            {
                DataGridView dataGridView = control as DataGridView;
                foreach (DataGridViewColumn col in dataGridView.Columns)
                {
                    // Columns are matched to resource keys by their Name.
                    resources.ApplyResources(col, col.Name);
                }
            }
            #endregion

            #region SuperTabControl
            if (control is SuperTabControl)
            {
                SuperTabControl tabControl = control as SuperTabControl;
                foreach (BaseItem item in tabControl.Tabs)
                {
                    resources.ApplyResources(item, item.Name);
                }
            }
            #endregion

            #region RibbonControl
            if (control is RibbonControl)
            {
                RibbonControl ribbonControl = control as RibbonControl;
                // Each top-level ribbon item goes through AppLangBaseItem, which also reaches
                // nested sub-items.
                foreach (BaseItem item in ribbonControl.Items)
                {
                    AppLangBaseItem(item, resources);
                }
            }
            #endregion

            #region PictureBox
            // The Image gets whatever the lookup returns, so a control with no "<Name>.Image"
            // resource ends up with no image. ButtonX below behaves the same way.
            if (control is PictureBox)
            {
                (control as PictureBox).Image = resources.GetObject(control.Name + ".Image") as Image;
            }
            #endregion

            #region RibbonBar
            if (control is RibbonBar)
            {
                RibbonBar ribbonBar = control as RibbonBar;
                foreach (BaseItem item in ribbonBar.Items)
                {
                    AppLangBaseItem(item, resources);
                }
            }
            #endregion

            #region ButtonX
            if (control is ButtonX)
            {
                ButtonX rbRoom = control as ButtonX;
                // Sub-items of the button are localized one level deep only.
                foreach (BaseItem item in rbRoom.SubItems)
                {
                    resources.ApplyResources(item, item.Name);
                }
                rbRoom.Image = resources.GetObject(rbRoom.Name + ".Image") as Image;
            }
            #endregion

            #region TextBoxX
            if (control is TextBoxX)
            {
                TextBoxX box = control as TextBoxX;
                resources.ApplyResources(box, box.Name);
                // The background is forced to white after the resources are applied, overriding
                // any BackColor they set.
                box.BackColor = Color.White;
            }
            #endregion

            #region AdvTree
            if (control is AdvTree)
            {
                AdvTree advTree = control as AdvTree;
                // Only root nodes are localized; child nodes under those roots are not visited.
                foreach (Node node in advTree.Nodes)
                {
                    resources.ApplyResources(node, node.Name);
                }
                foreach (DevComponents.AdvTree.ColumnHeader head in advTree.Columns)
                {
                    resources.ApplyResources(head, head.Name);
                }
            }
            #endregion

            // Every child gets its own resources by Name and is then walked, so nested containers
            // are reached at any depth.
            foreach (Control ctrl in control.Controls)
            {
                resources.ApplyResources(ctrl, ctrl.Name);
                AppLang(ctrl, resources);
            }
        }
        /// <summary>
        /// Recurses into SubItems before applying the item's own resources, so a whole ribbon item
        /// tree is localized bottom-up.
        /// </summary>
        private void AppLangBaseItem(BaseItem item, ComponentResourceManager resources)
        {
            #region ButtonItem
            if (item is ButtonItem)
            {
                ButtonItem btnItem = item as ButtonItem;
                Object obj = resources.GetObject(btnItem.Name + ".Image");
                // Unlike PictureBox and ButtonX, a missing image resource here keeps the button's
                // current image.
                if (obj != null)
                {
                    btnItem.Image = obj as Image;
                }
            }
            #endregion

            foreach (BaseItem subitem in item.SubItems)
            {
                AppLangBaseItem(subitem, resources);
            }
            resources.ApplyResources(item, item.Name);
        }

        /// <summary>
        /// Localizes a menu item, then each ToolStripMenuItem in its drop-down, recursing to any
        /// depth.
        /// </summary>
        private void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);

                ToolStripMenuItem itemMenu = item;
                if (itemMenu.DropDownItems.Count > 0)
                {
                    // As with the menu strip, a drop-down item that is not a ToolStripMenuItem
                    // is skipped here.
                    foreach (ToolStripItem menu in itemMenu.DropDownItems)
                    {
                        AppLang(menu as ToolStripMenuItem, resources);
                    }
                }
            }
        }
    }
}
