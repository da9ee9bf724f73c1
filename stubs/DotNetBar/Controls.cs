// Stand-in for DevComponents DotNetBar, which can't be had: buttons, labels, panels, splitter, tab
// control and wizard, written only from how this project's code calls them. Each one is the nearest
// Windows Forms control with the members the project uses; styling members only hold their values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button; with sub-items a click opens them as a drop-down menu.</summary>
    public class ButtonX : Button, IItemHost
    {
        public ButtonX()
        {
            SubItems = new SubItemsCollection(this);
        }

        public SubItemsCollection SubItems { get; }
        /// <summary>
        /// ColorTable, Style, DisabledImagesGrayScale and SubItemsExpandWidth only hold their
        /// values here; in DotNetBar they set the button's colours, how disabled images are drawn
        /// and the width of the drop-down arrow part.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool DisabledImagesGrayScale { get; set; }
        public int SubItemsExpandWidth { get; set; }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
        }

        /// <summary>
        /// Here any click on a button that has sub-items opens them in a context menu below it,
        /// after Click is raised; DotNetBar's ButtonX, unless set to expand on click, opens its
        /// sub-items only from the arrow part.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (SubItems.Count == 0)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            ItemViews.Fill(menu.Items, SubItems, true);
            menu.Closed += delegate { BeginInvoke((MethodInvoker)delegate { menu.Items.Clear(); menu.Dispose(); }); };
            menu.Show(this, new Point(0, Height));
        }
    }

    /// <summary>A button that lets the user pick a colour.</summary>
    public class ColorPickerButton : ButtonX
    {
        private Color _selectedColor = Color.Empty;

        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                if (_selectedColor == value)
                    return;
                _selectedColor = value;
                Invalidate();
                if (SelectedColorChanged != null)
                    SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        public Rectangle SelectedColorImageRectangle { get; set; }

        /// <summary>
        /// Every click opens the system colour dialog, and SelectedColor changes only on OK;
        /// DotNetBar's ColorPickerButton opens a drop-down of colours instead.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = _selectedColor;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SelectedColor = dialog.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle swatch = SelectedColorImageRectangle.IsEmpty ? new Rectangle(4, Height - 8, Width - 8, 4) : SelectedColorImageRectangle;
            using (SolidBrush brush = new SolidBrush(_selectedColor))
                pevent.Graphics.FillRectangle(brush, swatch);
        }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    /// <summary>A panel with a title bar (Text) whose button collapses the panel to the title bar.</summary>
    public class ExpandablePanel : PanelEx
    {
        private const int TitleHeight = 24;
        private bool _expanded = true;
        private bool _expandButtonVisible = true;
        private int _expandedHeight;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The area below the title bar, where the children are laid out.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle area = base.DisplayRectangle;
                return new Rectangle(area.X, area.Y + TitleHeight, area.Width, Math.Max(0, area.Height - TitleHeight));
            }
        }

        /// <summary>
        /// TitleStyle only holds its value: the title bar is always drawn with a raised border in
        /// the control's Font and ForeColor, while DotNetBar draws it from TitleStyle.
        /// </summary>
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public Rectangle ExpandedBounds { get; set; }

        public bool ExpandButtonVisible
        {
            get { return _expandButtonVisible; }
            set { _expandButtonVisible = value; Invalidate(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                    return;
                _expanded = value;
                if (!value)
                {
                    _expandedHeight = Height;
                    Height = TitleHeight;
                }
                else
                {
                    Height = ExpandedBounds.Height > TitleHeight ? ExpandedBounds.Height : Math.Max(_expandedHeight, TitleHeight);
                }
                Invalidate();
            }
        }

        private Rectangle ButtonBounds
        {
            get { return new Rectangle(Width - TitleHeight, 0, TitleHeight, TitleHeight); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            ControlPaint.DrawBorder3D(e.Graphics, title, Border3DStyle.RaisedInner);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - TitleHeight - 4, TitleHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (_expandButtonVisible)
                TextRenderer.DrawText(e.Graphics, _expanded ? "\u25B2" : "\u25BC", Font, ButtonBounds, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (_expandButtonVisible && e.Button == MouseButtons.Left && e.Y < TitleHeight)
                Expanded = !Expanded;
        }
    }

    /// <summary>A splitter whose click collapses or expands its ExpandableControl.</summary>
    public class ExpandableSplitter : Splitter
    {
        private bool _expanded = true;
        private Control _expandableControl;
        private Point _downAt;

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (_expandableControl != null)
                    _expandableControl.Visible = value;
            }
        }

        public Control ExpandableControl
        {
            get { return _expandableControl; }
            set { _expandableControl = value; }
        }

        /// <summary>
        /// AnimationTime only holds its value, so ExpandableControl is hidden or shown at once
        /// rather than animated as in DotNetBar.
        /// </summary>
        public int AnimationTime { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _downAt = e.Location;
            base.OnMouseDown(e);
        }

        /// <summary>A press and release at one point is a click: it raises Click, then toggles Expanded. Mono's splitter
        /// would end a move on it and size its control from where the splitter stood (a hidden control to nothing), so
        /// that move is dropped, and Mono's own Click, raised before the release is handled, is not passed on.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool click = e.Button == MouseButtons.Left && e.Location == _downAt;
            if (click)
                Capture = false;
            base.OnMouseUp(e);
            if (!click)
                return;
            base.OnClick(EventArgs.Empty);
            Expanded = !Expanded;
        }

        protected override void OnClick(EventArgs e)
        {
        }
    }

    /// <summary>A tab control: a strip of SuperTabItems above the panel attached to the selected one.</summary>
    public class SuperTabControl : Control, ISupportInitialize, IItemHost
    {
        private readonly ToolStrip _strip;
        private int _selectedTabIndex = -1;

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(this);
            ControlBox = new SuperTabControlBox();
            _strip = ItemViews.CreateStrip(false);
            _strip.Dock = DockStyle.Top;
            _strip.AutoSize = true;
            _strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Controls.Add(_strip);
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs { get; }
        public SuperTabControlBox ControlBox { get; }
        /// <summary>
        /// ReorderTabsEnabled only holds its value: tabs can never be dragged to a new place here,
        /// as DotNetBar lets the user do when it is set.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                BaseItem old = TabAt(_selectedTabIndex);
                _selectedTabIndex = value;
                ShowSelected();
                BaseItem selected = TabAt(value);
                if (selected != old && SelectedTabChanged != null)
                    SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs(old, selected));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private BaseItem TabAt(int index)
        {
            return index >= 0 && index < Tabs.Count ? Tabs[index] : null;
        }

        private void ShowSelected()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                SuperTabItem tab = Tabs[i] as SuperTabItem;
                if (tab == null)
                    continue;
                ToolStripButton view = tab.View as ToolStripButton;
                if (view != null)
                    view.Checked = i == _selectedTabIndex;
                if (tab.AttachedControl != null)
                    tab.AttachedControl.Visible = i == _selectedTabIndex;
            }
        }

        Control IItemHost.HostControl
        {
            get { return this; }
        }

        void IItemHost.ItemsChanged()
        {
            ItemViews.Fill(_strip.Items, Tabs, false);
            ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
            {
                e.Control.Dock = DockStyle.Fill;
                _strip.SendToBack();
                ShowSelected();
            }
        }
    }

    /// <summary>The panel shown for one SuperTabItem.</summary>
    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>The close and menu boxes of a SuperTabControl's strip.</summary>
    public class SuperTabControlBox
    {
        public SuperTabControlBox()
        {
            SubItems = new SubItemsCollection(this);
            CloseBox = new BaseItem();
            MenuBox = new BaseItem();
        }

        public BaseItem CloseBox { get; }
        public BaseItem MenuBox { get; }
        public string Name { get; set; }
        public SubItemsCollection SubItems { get; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    /// <summary>A wizard: shows one of its pages at a time, with Back, Next and Finish buttons below.</summary>
    public class Wizard : UserControl
    {
        private readonly Panel _pageArea = new Panel();
        private readonly Label _header = new Label();
        private readonly Button _back = new Button();
        private readonly Button _next = new Button();
        private readonly Button _finish = new Button();
        private int _selectedPageIndex = -1;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            FooterStyle = new ElementStyle();
            HeaderStyle = new ElementStyle();
            FlowLayoutPanel footer = new FlowLayoutPanel();
            footer.Dock = DockStyle.Bottom;
            footer.Height = 36;
            footer.FlowDirection = FlowDirection.RightToLeft;
            _back.Text = "< Back";
            _next.Text = "Next >";
            _finish.Text = "Finish";
            // The footer has only Back, Next and Finish, so HelpButtonVisible changes nothing
            // here; DotNetBar's Wizard also has a Cancel button and shows a Help button when
            // HelpButtonVisible is set.
            footer.Controls.AddRange(new Control[] { _finish, _next, _back });
            _header.Dock = DockStyle.Top;
            _header.Height = 40;
            _header.TextAlign = ContentAlignment.MiddleLeft;
            _pageArea.Dock = DockStyle.Fill;
            Controls.Add(_pageArea);
            Controls.Add(_header);
            Controls.Add(footer);
            // Back moves to the previous page without raising any event; DotNetBar's Wizard raises
            // BackButtonClick first, and that event can cancel the move.
            _back.Click += delegate { SelectedPageIndex--; };
            _next.Click += delegate
            {
                CancelEventArgs e = new CancelEventArgs();
                if (NextButtonClick != null)
                    NextButtonClick(this, e);
                if (!e.Cancel)
                    SelectedPageIndex++;
            };
            _finish.Click += delegate
            {
                if (FinishButtonClick != null)
                    FinishButtonClick(this, new CancelEventArgs());
            };
        }

        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;

        public WizardPageCollection WizardPages { get; }
        public ElementStyle FooterStyle { get; }
        public ElementStyle HeaderStyle { get; }
        public eWizardStyle ButtonStyle { get; set; }
        public int FinishButtonTabIndex { get; set; }
        public Font HeaderCaptionFont { get; set; }
        public Font HeaderDescriptionFont { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public bool HeaderDescriptionVisible { get; set; }
        public eWizardTitleImageAlignment HeaderImageAlignment { get; set; }
        public int HeaderTitleIndent { get; set; }
        public bool HelpButtonVisible { get; set; }

        public int SelectedPageIndex
        {
            get { return _selectedPageIndex; }
            set
            {
                if (value < 0 || value >= WizardPages.Count)
                    return;
                _selectedPageIndex = value;
                ShowSelected();
            }
        }

        internal void PagesChanged()
        {
            _pageArea.Controls.Clear();
            foreach (WizardPage page in WizardPages)
            {
                // A page's text is applied after it is added, so the header follows it
                page.TextChanged -= PageTextChanged;
                page.TextChanged += PageTextChanged;
                page.Dock = DockStyle.Fill;
                _pageArea.Controls.Add(page);
            }
            if (_selectedPageIndex < 0 || _selectedPageIndex >= WizardPages.Count)
                _selectedPageIndex = WizardPages.Count > 0 ? 0 : -1;
            ShowSelected();
        }

        private void PageTextChanged(object sender, EventArgs e)
        {
            if (_selectedPageIndex >= 0 && sender == WizardPages[_selectedPageIndex])
                _header.Text = WizardPages[_selectedPageIndex].Text;
        }

        private void ShowSelected()
        {
            for (int i = 0; i < WizardPages.Count; i++)
                WizardPages[i].Visible = i == _selectedPageIndex;
            int last = WizardPages.Count - 1;
            // The header shows only the page's Text in the label's own font, so the Header font,
            // indent and image members only hold their values; DotNetBar's Wizard header shows the
            // page's title and description.
            _header.Text = _selectedPageIndex >= 0 ? WizardPages[_selectedPageIndex].Text : "";
            _back.Enabled = _selectedPageIndex > 0;
            _next.Enabled = _selectedPageIndex < last;
            _finish.Enabled = _selectedPageIndex == last;
        }
    }

    public class WizardPage : Panel
    {
        public bool AntiAlias { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>The pages of a wizard; adding them puts them into the wizard.</summary>
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard _wizard;

        internal WizardPageCollection(Wizard wizard)
        {
            _wizard = wizard;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
                Items.Add(page);
            _wizard.PagesChanged();
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            _wizard.PagesChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _wizard.PagesChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _wizard.PagesChanged();
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
    }

    public class InputButtonSettings
    {
        public int DisplayPosition { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
    }

    /// <summary>A combo box. The project sets owner drawing without drawing, so the items are drawn here.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }

    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class RichTextBoxEx : RichTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>A panel shown while IsOpen.</summary>
    public class SlidePanel : Panel
    {
        private bool _isOpen = true;

        public bool IsOpen
        {
            get { return _isOpen; }
            // Setting IsOpen just shows or hides the panel at once, and SlideOutButtonVisible and
            // UsesBlockingAnimation only hold their values; DotNetBar's SlidePanel slides the
            // panel in or out.
            set { _isOpen = value; Visible = value; }
        }

        public bool SlideOutButtonVisible { get; set; }
        public bool UsesBlockingAnimation { get; set; }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class DataGridViewX : DataGridView
    {
    }
}
