/*
 * Applies localized resources to a form and all that it holds, and looks up single strings or
 * objects by key, using one ComponentResourceManager built for a given type. SetFromControlLang
 * applies the form's own entries and then hands the form to AppLang. AppLang walks the control
 * tree, applying resources to the items of menus, grids, tabs, ribbons, buttons and trees, which
 * are not child controls. Ribbon items recurse through AppLangBaseItem and menu items through the
 * ToolStripMenuItem overload. Every element is looked up by its Name, so resource keys must match
 * those names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MilaVo
{
    /// <summary>
    /// 多语言资源读取与界面文字设置
    /// </summary>
    public class ResourceSettings
    {
        private ComponentResourceManager _resources = null;

        public ResourceSettings(Type tnamespace)
        {
            // Lookups resolve against the resources of tnamespace's type in the current UI
            // culture, so the thread culture must be set before the first lookup.
            _resources = new ComponentResourceManager(tnamespace);
        }

        public string GetLangString(string strKey)
        {
            if (_resources != null)
            {
                // ResourceManager.GetString returns null for a key it cannot find, so callers get
                // null rather than "" in that case.
                return _resources.GetString(strKey);
            }
            else
            {
                return "";
            }
        }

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

        public void SetFromControlLang(Form form)
        {
            if (form != null)
            {
                // "$this" is the designer's key prefix for the form's own properties; the form is
                // done before its children are walked.
                _resources.ApplyResources(form, "$this");
                AppLang(form, _resources);
            }
        }

        private void AppLang(Control control, ComponentResourceManager resources)
        {
            if (control is MenuStrip)
            {
                // Only ToolStripMenuItem entries recurse; separators and other item kinds in the
                // strip are skipped.
                resources.ApplyResources(control, control.Name);
                MenuStrip menu = (MenuStrip)control;
                if (menu.Items.Count > 0)
                {
                    foreach (ToolStripItem menuItem in menu.Items)
                    {
                        ToolStripMenuItem subMenu = menuItem as ToolStripMenuItem;
                        if (subMenu != null)
                        {
                            AppLang(subMenu, resources);
                        }
                    }
                }
            }

            if (control is ContextMenuStrip)
            {
                ContextMenuStrip contextMenu = control as ContextMenuStrip;
                // Context menu items are applied one level deep; their drop-down items are not
                // visited.
                foreach (ToolStripItem item in contextMenu.Items)
                {
                    resources.ApplyResources(item, item.Name);
                }
            }

            if (control is DataGridView)
            {
                DataGridView grid = control as DataGridView;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    resources.ApplyResources(column, column.Name);
                }
            }

            if (control is SuperTabControl)
            {
                SuperTabControl tabControl = control as SuperTabControl;
                foreach (BaseItem tab in tabControl.Tabs)
                {
                    resources.ApplyResources(tab, tab.Name);
                }
            }

            // Ribbon and ribbon bar items go through AppLangBaseItem, which also walks their
            // sub-items.
            if (control is RibbonControl)
            {
                RibbonControl ribbon = control as RibbonControl;
                foreach (BaseItem item in ribbon.Items)
                {
                    AppLangBaseItem(item, resources);
                }
            }

            // The image is assigned even when the key is absent, in which case the cast yields
            // null.
            if (control is PictureBox)
            {
                ((PictureBox)control).Image = resources.GetObject(control.Name + ".Image") as Image;
            }

            if (control is RibbonBar)
            {
                RibbonBar ribbonBar = control as RibbonBar;
                foreach (BaseItem item in ribbonBar.Items)
                {
                    AppLangBaseItem(item, resources);
                }
            }

            if (control is ButtonX)
            {
                ButtonX button = control as ButtonX;
                foreach (BaseItem item in button.SubItems)
                {
                    resources.ApplyResources(item, item.Name);
                }
                // Sub-items get their text only, while the button's image is looked up under its
                // own name plus ".Image".
                button.Image = resources.GetObject(button.Name + ".Image") as Image;
            }

            if (control is TextBoxX)
            {
                TextBoxX textBox = control as TextBoxX;
                resources.ApplyResources(textBox, textBox.Name);
                // Set after ApplyResources, so any BackColor held in the resources is replaced by
                // white.
                textBox.BackColor = Color.White;
            }

            if (control is DevComponents.AdvTree.AdvTree)
            {
                DevComponents.AdvTree.AdvTree tree = control as DevComponents.AdvTree.AdvTree;
                foreach (DevComponents.AdvTree.Node node in tree.Nodes)
                {
                    resources.ApplyResources(node, node.Name);
                }
                foreach (DevComponents.AdvTree.ColumnHeader column in tree.Columns)
                {
                    resources.ApplyResources(column, column.Name);
                }
            }

            // Each child is applied by its parent's loop before its own items are visited, so a
            // container's properties are in place before its contents.
            foreach (Control child in control.Controls)
            {
                resources.ApplyResources(child, child.Name);
                AppLang(child, resources);
            }
        }

        /// <summary>
        /// Unlike PictureBox and ButtonX, an image is replaced only when the resources hold one, so
        /// a missing key keeps the current image.
        /// </summary>
        private void AppLangBaseItem(BaseItem item, ComponentResourceManager resources)
        {
            if (item is ButtonItem)
            {
                ButtonItem button = item as ButtonItem;
                object image = resources.GetObject(button.Name + ".Image");
                if (image != null)
                {
                    button.Image = image as Image;
                }
            }
            foreach (BaseItem subItem in item.SubItems)
            {
                AppLangBaseItem(subItem, resources);
            }
            // Runs after the sub-items are done, so the item's own resources are applied last.
            resources.ApplyResources(item, item.Name);
        }

        /// <summary>
        /// A null item is ignored; otherwise the item is applied and only its ToolStripMenuItem
        /// drop-down entries recurse.
        /// </summary>
        private void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                ToolStripMenuItem menuItem = item;
                if (menuItem.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem dropDownItem in menuItem.DropDownItems)
                    {
                        ToolStripMenuItem subMenu = dropDownItem as ToolStripMenuItem;
                        if (subMenu != null)
                        {
                            AppLang(subMenu, resources);
                        }
                    }
                }
            }
        }
    }
}
