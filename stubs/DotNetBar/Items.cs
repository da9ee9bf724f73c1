// Stand-in for DevComponents DotNetBar, which can't be had: the items (buttons, labels, boxes and
// containers that live in ribbon bars, item panels, menus and tab strips), written only from how this
// project's code calls them. Items are not controls: the control that hosts them shows each one as a
// Windows Forms ToolStrip item and routes its clicks and input back to it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows items; told when its item tree changes.</summary>
    internal interface IItemHost
    {
        Control HostControl { get; }
        void ItemsChanged();
    }

    /// <summary>The child items of an item or of a hosting control.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly object _owner;
        private bool _adding;

        internal SubItemsCollection(object owner)
        {
            _owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            _adding = true;
            try
            {
                foreach (BaseItem item in items)
                    Add(item);
            }
            finally
            {
                _adding = false;
            }
            Changed();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            Changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = _owner;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this)
                item.Owner = null;
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (_adding)
                return;
            if (_owner is BaseItem)
                ((BaseItem)_owner).OnSubItemsChanged();
            else if (_owner is IItemHost)
                ((IItemHost)_owner).ItemsChanged();
        }
    }

    /// <summary>Builds the ToolStrip items that show a list of items.</summary>
    internal static class ItemViews
    {
        internal static ToolStrip CreateStrip(bool vertical)
        {
            ToolStrip strip = new ToolStrip();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Fill;
            strip.AutoSize = false;
            strip.CanOverflow = false;
            strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            return strip;
        }

        internal static void Fill(ToolStripItemCollection target, SubItemsCollection items, bool menu)
        {
            ToolStrip owner = target.Count > 0 ? target[0].Owner : null;
            if (owner != null)
                owner.SuspendLayout();
            target.Clear();
            foreach (BaseItem item in items)
                item.AddViews(target, menu);
            if (owner != null)
                owner.ResumeLayout();
        }
    }

    /// <summary>The root of all items.</summary>
    public class BaseItem : Component
    {
        internal string text = "";
        private bool _enabled = true;
        private bool _visible = true;
        private Color _foreColor = Color.Empty;
        private ToolStripItem _view;
        private string _viewKind;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
            BackgroundStyle = new ElementStyle();
        }

        public event EventHandler Click;

        public string Name { get; set; } = "";
        public SubItemsCollection SubItems { get; }
        public ElementStyle BackgroundStyle { get; }
        public bool BeginGroup { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; }
        /// <summary>
        /// Stretch and ItemAlignment are only stored and never reach the ToolStrip view. DotNetBar
        /// uses them to widen an item to fill its container and to place an item at the far end.
        /// </summary>
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; UpdateView(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateView(); }
        }

        public virtual bool Visible
        {
            get { return _visible; }
            set { _visible = value; UpdateView(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; UpdateView(); }
        }

        /// <summary>The item, collection owner or hosting control this item belongs to.</summary>
        internal object Owner { get; set; }

        internal Control HostControl
        {
            get
            {
                if (Owner is BaseItem)
                    return ((BaseItem)Owner).HostControl;
                return Owner is IItemHost ? ((IItemHost)Owner).HostControl : null;
            }
        }

        internal ToolStripItem View
        {
            get { return _view; }
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        internal void RaiseClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        internal virtual void OnSubItemsChanged()
        {
            NotifyOwner();
        }

        internal void NotifyOwner()
        {
            if (Owner is BaseItem)
                ((BaseItem)Owner).OnSubItemsChanged();
            else if (Owner is IItemHost)
                ((IItemHost)Owner).ItemsChanged();
        }

        /// <summary>Adds what shows this item to a ToolStrip or menu.</summary>
        internal virtual void AddViews(ToolStripItemCollection target, bool menu)
        {
            if (BeginGroup && target.Count > 0)
                target.Add(new ToolStripSeparator());
            target.Add(GetView(menu));
        }

        internal ToolStripItem GetView(bool menu)
        {
            string kind = ViewKind(menu);
            if (_view == null || _viewKind != kind)
            {
                _view = CreateView(menu);
                _viewKind = kind;
                _view.Click += delegate { RaiseClick(); };
            }
            UpdateView();
            return _view;
        }

        internal virtual string ViewKind(bool menu)
        {
            return menu ? "menu" : "strip";
        }

        internal virtual ToolStripItem CreateView(bool menu)
        {
            return new ToolStripLabel();
        }

        internal virtual void UpdateView()
        {
            if (_view == null)
                return;
            _view.Enabled = _enabled;
            bool shown = _view.Available;
            _view.Available = _visible;
            // Mono lays a strip out again only for the items it shows, so an item coming back asks for it
            if (_visible && !shown && _view.Owner != null)
                _view.Owner.PerformLayout();
            if (!_foreColor.IsEmpty)
                _view.ForeColor = _foreColor;
            UpdateViewText(_view);
        }

        internal virtual void UpdateViewText(ToolStripItem view)
        {
            view.Text = text;
        }
    }

    /// <summary>A button; with sub-items it opens them as a drop-down menu.</summary>
    public class ButtonItem : BaseItem
    {
        private Image _image;
        private Icon _icon;
        private bool _checked;

        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateView(); }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; UpdateView(); }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                UpdateView();
                OnCheckedChanged();
            }
        }

        public bool ShowSubItems { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public ePopupType PopupType { get; set; }
        public int PopupWidth { get; set; }
        /// <summary>
        /// ButtonStyle and the properties after it are only stored and the view ignores them.
        /// DotNetBar lays out and paints the button by them, so FontBold, for one, gives bold text
        /// there but not here.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public Size FixedSize { get; set; }
        public bool FontBold { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public Size ImageFixedSize { get; set; }

        internal virtual void OnCheckedChanged()
        {
        }

        internal void SetCheckedSilently(bool value)
        {
            _checked = value;
            UpdateView();
        }

        internal override string ViewKind(bool menu)
        {
            return menu ? "menu" : SubItems.Count > 0 ? "dropdown" : "strip";
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            if (!menu && SubItems.Count == 0)
                return new ToolStripButton();
            ToolStripDropDownItem item = menu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownOpening += delegate
            {
                if (PopupOpen != null)
                    PopupOpen(this, new PopupOpenEventArgs());
            };
            return item;
        }

        internal override void UpdateView()
        {
            base.UpdateView();
            ToolStripItem view = View;
            if (view == null)
                return;
            view.Image = _image != null ? _image : _icon != null ? _icon.ToBitmap() : null;
            view.ImageScaling = ToolStripItemImageScaling.None;
            if (view.Image != null && view.Image.Height > 16 && !(view is ToolStripMenuItem))
                view.TextImageRelation = TextImageRelation.ImageAboveText;
            if (view is ToolStripButton)
                ((ToolStripButton)view).Checked = _checked;
            else if (view is ToolStripMenuItem)
                ((ToolStripMenuItem)view).Checked = _checked;
            if (view is ToolStripDropDownItem)
                ItemViews.Fill(((ToolStripDropDownItem)view).DropDownItems, SubItems, true);
        }
    }

    /// <summary>The application-menu button at the start of the ribbon; its sub-items are the menu.</summary>
    public class Office2007StartButton : ButtonItem
    {
    }

    /// <summary>A tab of the ribbon; selecting it shows its panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel _panel;

        public RibbonPanel Panel
        {
            get { return _panel; }
            set { _panel = value; RibbonControl ribbon = Owner as RibbonControl; if (ribbon != null) ribbon.ItemsChanged(); }
        }

        public override bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; RibbonControl ribbon = Owner as RibbonControl; if (ribbon != null) ribbon.ShowSelectedPanel(); }
        }

        internal override void OnCheckedChanged()
        {
            RibbonControl ribbon = Owner as RibbonControl;
            if (Checked && ribbon != null)
                ribbon.SelectedRibbonTabItem = this;
        }

        protected override void OnClick(EventArgs e)
        {
            RibbonControl ribbon = Owner as RibbonControl;
            if (ribbon != null)
                ribbon.SelectedRibbonTabItem = this;
            base.OnClick(e);
        }
    }

    /// <summary>A button that lets the user pick a colour.</summary>
    public class ColorPickerDropDown : ButtonItem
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
                UpdateView();
                if (SelectedColorChanged != null)
                    SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        public Rectangle SelectedColorImageRectangle { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }

        /// <summary>Shows the selected colour in SelectedColorImageRectangle of the image.</summary>
        internal override void UpdateView()
        {
            base.UpdateView();
            if (View == null || View.Image == null || SelectedColorImageRectangle.IsEmpty || _selectedColor.IsEmpty)
                return;
            Bitmap image = new Bitmap(View.Image);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(_selectedColor))
                g.FillRectangle(brush, SelectedColorImageRectangle);
            View.Image = image;
        }

        /// <summary>
        /// A click opens the standard ColorDialog here, where DotNetBar's ColorPickerDropDown shows
        /// its own colour palette in a popup. Choosing OK sets SelectedColor, which raises
        /// SelectedColorChanged only when the colour differs.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = _selectedColor;
                if (dialog.ShowDialog(HostControl != null ? HostControl.FindForm() : null) == DialogResult.OK)
                    SelectedColor = dialog.Color;
            }
        }
    }

    /// <summary>Groups items; its sub-items are shown in its place.</summary>
    public class ItemContainer : BaseItem
    {
        /// <summary>
        /// LayoutOrientation, the alignments, ItemSpacing and MinimumSize are only stored. The
        /// sub-items are laid flat into the host's strip in order, whereas DotNetBar's
        /// ItemContainer arranges them in a row or column by LayoutOrientation.
        /// </summary>
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }

        /// <summary>The sub-items are shown in the container's place, so showing or hiding it rebuilds the host.</summary>
        public override bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; NotifyOwner(); }
        }

        internal override void AddViews(ToolStripItemCollection target, bool menu)
        {
            if (!Visible)
                return;
            if ((BeginGroup || menu) && target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
                target.Add(new ToolStripSeparator());
            foreach (BaseItem item in SubItems)
                item.AddViews(target, menu);
        }
    }

    /// <summary>A list of items in the application menu.</summary>
    public class GalleryContainer : ItemContainer
    {
        /// <summary>
        /// These settings are only stored, so the items appear as ordinary entries with no gallery
        /// popup or multi-line layout, which DotNetBar's GalleryContainer provides.
        /// </summary>
        public bool EnableGalleryPopup { get; set; }
        public bool MultiLine { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; }
    }

    /// <summary>A text label.</summary>
    public class LabelItem : BaseItem
    {
        /// <summary>
        /// BorderSide, BorderType and the paddings are only stored: the label shows no border and
        /// no extra padding, where DotNetBar draws the chosen border sides and pads the text.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingTop { get; set; }

        /// <summary>True when called from a thread other than the one of the control that shows the label.</summary>
        public bool InvokeRequired
        {
            get
            {
                Control host = View != null && View.Owner != null ? View.Owner : HostControl;
                return host != null && host.InvokeRequired;
            }
        }
    }

    /// <summary>A text box.</summary>
    public class TextBoxItem : BaseItem
    {
        private int _textBoxWidth = 64;

        public int TextBoxWidth
        {
            get { return _textBoxWidth; }
            set { _textBoxWidth = value; UpdateView(); }
        }

        /// <summary>
        /// Only stored: the ToolStripTextBox shows no watermark, while DotNetBar's TextBoxItem
        /// draws its watermark in this colour.
        /// </summary>
        public Color WatermarkColor { get; set; }

        internal override string ViewKind(bool menu)
        {
            return "textbox";
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            ToolStripTextBox box = new ToolStripTextBox();
            // Mono's flow layout measures a text box as 0 wide, so the box keeps the width it is given
            box.AutoSize = false;
            box.TextChanged += delegate { text = box.Text; };
            return box;
        }

        internal override void UpdateViewText(ToolStripItem view)
        {
            if (view.Text != text)
                view.Text = text;
            view.Width = _textBoxWidth;
        }
    }

    /// <summary>A combo box.</summary>
    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox _combo = new ComboBox();

        public ComboBoxItem()
        {
            _combo.Width = 64;
            _combo.SelectedIndexChanged += delegate
            {
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            };
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBox.ObjectCollection Items
        {
            get { return _combo.Items; }
        }

        public int SelectedIndex
        {
            get { return _combo.SelectedIndex; }
            set { _combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return _combo.SelectedItem; }
            set { _combo.SelectedItem = value; }
        }

        public override string Text
        {
            get { return _combo.Text; }
            set { _combo.Text = value; }
        }

        public int ComboWidth
        {
            get { return _combo.Width; }
            set { _combo.Width = value; }
        }

        public int DropDownHeight
        {
            get { return _combo.DropDownHeight; }
            set { _combo.DropDownHeight = value; }
        }

        public int ItemHeight
        {
            get { return _combo.ItemHeight; }
            set { _combo.ItemHeight = value; }
        }

        internal override string ViewKind(bool menu)
        {
            return "combo";
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            return new ToolStripControlHost(_combo);
        }

        internal override void UpdateViewText(ToolStripItem view)
        {
        }
    }

    /// <summary>A check box.</summary>
    public class CheckBoxItem : BaseItem
    {
        private readonly CheckBox _box = new CheckBox();

        public CheckBoxItem()
        {
            _box.AutoSize = true;
            _box.CheckedChanged += delegate
            {
                if (CheckedChanged != null)
                    CheckedChanged(this, new CheckBoxChangeEventArgs());
            };
        }

        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return _box.Checked; }
            set { _box.Checked = value; }
        }

        internal override string ViewKind(bool menu)
        {
            return "checkbox";
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            return new BoxHost(_box);
        }

        internal override void UpdateViewText(ToolStripItem view)
        {
            _box.Text = text;
        }

        /// <summary>Keeps the box as large as its item, which the strip sizes to the text in the strip's font;
        /// Mono's host resizes its control only when the item's bounds change, and the box shrinks to its text when it is set.</summary>
        private class BoxHost : ToolStripControlHost
        {
            internal BoxHost(Control box) : base(box)
            {
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                if (Control != null)
                    Control.Size = Size;
                base.OnLayout(e);
            }
        }
    }

    /// <summary>An on/off switch; it shows its state after its text.</summary>
    public class SwitchButtonItem : BaseItem
    {
        private bool _value;

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                    return;
                _value = value;
                UpdateView();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            ToolStripButton button = new ToolStripButton();
            button.CheckOnClick = true;
            button.CheckedChanged += delegate { Value = button.Checked; };
            return button;
        }

        internal override void UpdateViewText(ToolStripItem view)
        {
            // The switch is shown as a checkable toolbar button with ON or OFF after the text,
            // where DotNetBar draws a sliding switch. A click toggles Checked, which sets Value
            // and raises ValueChanged.
            view.Text = (text + " " + (_value ? "ON" : "OFF")).Trim();
            ((ToolStripButton)view).Checked = _value;
        }
    }

    /// <summary>The item of a dock bar that holds a control.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;

        public Control Control
        {
            get { return _control; }
            set { _control = value; NotifyOwner(); }
        }
    }

    /// <summary>A tab of a SuperTabControl; selecting it shows its attached panel.</summary>
    public class SuperTabItem : BaseItem
    {
        private SuperTabControlPanel _attachedControl;

        public SuperTabControlPanel AttachedControl
        {
            get { return _attachedControl; }
            set { _attachedControl = value; NotifyOwner(); }
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            return new ToolStripButton();
        }

        protected override void OnClick(EventArgs e)
        {
            SuperTabControl tabs = Owner as SuperTabControl;
            if (tabs != null)
                tabs.SelectedTabIndex = tabs.Tabs.IndexOf(this);
            base.OnClick(e);
        }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public class PopupOpenEventArgs : EventArgs
    {
    }
}
