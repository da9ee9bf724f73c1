// Stand-in for DevComponents DotNetBar, which can't be had: the forms, the ribbon and the other
// item-hosting and docking controls, written only from how this project's code calls them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }
        public int TopLeftCornerSize { get; set; }
        public int TopRightCornerSize { get; set; }
    }

    public class Office2007RibbonForm : Form
    {
    }

    /// <summary>The ribbon: a strip of tabs (and the application menu) above the panel of the selected tab.</summary>
    public class RibbonControl : Control, IItemHost
    {
        private readonly ToolStrip _strip;
        private RibbonTabItem _selected;

        public RibbonControl()
        {
            Items = new SubItemsCollection(this);
            BackgroundStyle = new ElementStyle();
            SystemText = new RibbonLocalization();
            _strip = ItemViews.CreateStrip(false);
            _strip.Dock = DockStyle.Top;
            _strip.AutoSize = true;
            _strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Controls.Add(_strip);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; }
        public RibbonLocalization SystemText { get; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return _selected; }
            set
            {
                _selected = value;
                foreach (BaseItem item in Items)
                {
                    RibbonTabItem tab = item as RibbonTabItem;
                    if (tab != null)
                        tab.SetCheckedSilently(tab == value);
                }
                ShowSelectedPanel();
            }
        }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
            ItemsChanged();
        }

        internal void ItemsChanged()
        {
            ItemViews.Fill(_strip.Items, Items, false);
            if (_selected == null || _selected.Owner != this)
            {
                _selected = null;
                foreach (BaseItem item in Items)
                {
                    if (item is RibbonTabItem && ((RibbonTabItem)item).Checked)
                        _selected = (RibbonTabItem)item;
                }
            }
            ShowSelectedPanel();
        }

        internal void ShowSelectedPanel()
        {
            foreach (BaseItem item in Items)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null && tab.Panel != null)
                    tab.Panel.Visible = tab == _selected && tab.Visible;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
            {
                e.Control.Dock = DockStyle.Fill;
                _strip.SendToBack();
                ShowSelectedPanel();
            }
        }
    }

    /// <summary>The panel of one ribbon tab; holds the ribbon bars.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            Style = new ElementStyle();
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; }
        public ElementStyle StyleMouseDown { get; }
        public ElementStyle StyleMouseOver { get; }
    }

    /// <summary>A group of items in a ribbon panel, with its title (Text) and an optional dialog launcher below.</summary>
    public class RibbonBar : Control, IItemHost
    {
        private const int TitleHeight = 18;
        private readonly ToolStrip _strip;

        public RibbonBar()
        {
            Items = new SubItemsCollection(this);
            BackgroundStyle = new ElementStyle();
            BackgroundMouseOverStyle = new ElementStyle();
            TitleStyle = new ElementStyle();
            TitleStyleMouseOver = new ElementStyle();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            _strip = ItemViews.CreateStrip(false);
            Controls.Add(_strip);
        }

        public event MouseEventHandler DialogLauncherMouseDown;

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; }
        public ElementStyle BackgroundMouseOverStyle { get; }
        public ElementStyle TitleStyle { get; }
        public ElementStyle TitleStyleMouseOver { get; }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DialogLauncherVisible { get; set; }
        public int ItemSpacing { get; set; }
        public eDotNetBarStyle Style { get; set; }

        private Rectangle LauncherBounds
        {
            get { return new Rectangle(Width - TitleHeight, Height - TitleHeight, TitleHeight, TitleHeight); }
        }

        /// <summary>The area above the title, where the items are laid out.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, ClientSize.Width, Math.Max(0, ClientSize.Height - TitleHeight)); }
        }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
            ItemViews.Fill(_strip.Items, Items, false);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
                e.Control.BringToFront();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, Height - TitleHeight, Width - (DialogLauncherVisible ? TitleHeight : 0), TitleHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, title, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (DialogLauncherVisible)
                ControlPaint.DrawBorder3D(e.Graphics, Rectangle.Inflate(LauncherBounds, -3, -3), Border3DStyle.RaisedInner);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (DialogLauncherVisible && LauncherBounds.Contains(e.Location) && DialogLauncherMouseDown != null)
                DialogLauncherMouseDown(this, e);
        }
    }

    /// <summary>A control that lays out and shows items, in a row or a column.</summary>
    public class ItemPanel : Control, IItemHost
    {
        private readonly ToolStrip _strip;
        private eOrientation _layoutOrientation;

        public ItemPanel()
        {
            Items = new SubItemsCollection(this);
            BackgroundStyle = new ElementStyle();
            _strip = ItemViews.CreateStrip(false);
            Controls.Add(_strip);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return _layoutOrientation; }
            set
            {
                _layoutOrientation = value;
                _strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            }
        }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
            ItemViews.Fill(_strip.Items, Items, false);
        }
    }

    /// <summary>A tool, status or dock bar; shows its child controls and the controls of its dock items.</summary>
    public class Bar : Panel, ISupportInitialize, IItemHost
    {
        public Bar()
        {
            Items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get; }
        public bool AutoSyncBarCaption { get; set; }
        public eBarType BarType { get; set; }
        public bool CloseSingleTab { get; set; }
        public eOrientation DockOrientation { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eLayoutType LayoutType { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
            foreach (BaseItem item in Items)
            {
                DockContainerItem dock = item as DockContainerItem;
                if (dock != null && dock.Control != null)
                {
                    if (dock.Control.Parent != this)
                        Controls.Add(dock.Control);
                    dock.Control.Dock = DockStyle.Fill;
                }
            }
        }
    }

    /// <summary>An edge of the form where bars dock.</summary>
    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    /// <summary>The panel that a dock bar shows.</summary>
    public class PanelDockContainer : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
    }

    /// <summary>Ties the dock sites and bars of a form together. The stand-in only holds the settings.</summary>
    public class DotNetBarManager : Component, ISupportInitialize
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
            AutoDispatchShortcuts = new List<eShortcut>();
        }

        public List<eShortcut> AutoDispatchShortcuts { get; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents = documents;
            Orientation = orientation;
        }

        public DocumentBaseContainer[] Documents { get; }
        public eOrientation Orientation { get; }
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            Size = new Size(width, height);
        }

        public Bar Bar { get; }
        public Size Size { get; }
    }

    /// <summary>Sets the colour scheme of the application; the stand-in only holds it.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class TabControlPanel : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public TabItem TabItem { get; set; }
    }

    public class TabItem : Component
    {
        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public string Name { get; set; }
        public string Text { get; set; }
    }
}
