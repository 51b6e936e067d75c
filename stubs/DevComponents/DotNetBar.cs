// Stand-in for the DevComponents DotNetBar controls (namespace DevComponents.DotNetBar) that FullScrOper54V3
// and CyveLio build their forms with: thin subclasses of the WinForms controls that do the work (a ButtonX
// is a Button, a RibbonBar a panel that lays out its items, a TabControl switches its panels,
// MessageBoxEx shows a MessageBox ...). Only the members the callers use; style settings are kept
// as plain properties and do not change the look. Written from the callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2007, Office2010, Windows7, Metro, StyleManagerControlled }
    public enum eCornerType { Square, Rounded, Rectangular }
    public enum eStyleBorderType { None, Solid, Double }
    public enum eBorderType { None, SingleLine }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, BarBackground, BarBackground2, ItemText, ItemOnBarBorder }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground, MagentaWithBackground }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eImagePosition { Left, Top, Right, Bottom }
    public enum eOrientation { Horizontal, Vertical }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eTabStripStyle { Document }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eShortcut { None, F2 }
    public enum eProgressBarItemColor { Normal, Error }

    /// <summary>
    /// The look of an element (border, corners, colours, padding): kept, not drawn.
    /// </summary>
    public class ElementStyle : Component
    {
        public string Class { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
    }

    /// <summary>
    /// A colour, or a part of the colour scheme.
    /// </summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>
    /// The look of a panel: its background image and text alignment are drawn (PanelEx).
    /// </summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public Image BackgroundImage { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>
    /// The shape of a button's corners.
    /// </summary>
    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int topLeft, int topRight, int bottomLeft, int bottomRight)
        {
        }
    }

    /// <summary>
    /// A control with a background style (the editors).
    /// </summary>
    public interface VisualControlBase
    {
        ElementStyle BackgroundStyle { get; }
    }

    /// <summary>
    /// A control with a background style (labels and buttons).
    /// </summary>
    public interface BaseItemControl
    {
        ElementStyle BackgroundStyle { get; }
    }

    /// <summary>
    /// A control with a style (buttons).
    /// </summary>
    public interface PopupItemControl : BaseItemControl
    {
        eDotNetBarStyle Style { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>
    /// Shows a balloon by a control: its text.
    /// </summary>
    public class BalloonTip : Component
    {
        private readonly ToolTip tip = new ToolTip { IsBalloon = true };

        public void ShowBalloon(Control control)
        {
            tip.Show(control.Text, control, control.Width / 2, control.Height / 2, 3000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class CancelIntValueEventArgs : EventArgs
    {
        public int NewValue { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void CancelIntValueEventHandler(object sender, CancelIntValueEventArgs e);

    /// <summary>
    /// Items (of a bar, a container, a button's menu), telling their owner when they change.
    /// </summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        internal event Action Changed;

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                Items.Add(item);
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        /// <summary>
        /// The items as menu entries (a separator before an item that begins a group); a container's
        /// items stand in the menu itself, a label without text is left out.
        /// </summary>
        internal void AddTo(ToolStripItemCollection menu)
        {
            foreach (BaseItem item in this)
            {
                if (item.BeginGroup && menu.Count > 0)
                    menu.Add(new ToolStripSeparator());
                if (item is ItemContainer)
                    item.SubItems.AddTo(menu);
                else if (!(item is LabelItem && string.IsNullOrEmpty(item.Text)))
                    menu.Add(item.CreateMenuItem());
            }
        }

        internal ContextMenuStrip CreateMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddTo(menu.Items);
            return menu;
        }
    }

    /// <summary>
    /// An item of a bar, a container or a menu. On a bar it shows as a control (its view), in a
    /// menu as a menu entry; both follow its Text, Visible and Enabled.
    /// </summary>
    public class BaseItem : Component
    {
        private string text;
        private bool visible = true, enabled = true;
        private Control view;

        public BaseItem()
        {
            SubItems.Changed += () => Update();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool GlobalItem { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value; Update(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        /// <summary>
        /// The control that shows the item on a bar.
        /// </summary>
        internal Control View
        {
            get
            {
                if (view == null)
                {
                    view = CreateView();
                    Update();
                }
                return view;
            }
        }

        protected virtual Control CreateView()
        {
            return new Label { AutoSize = true };
        }

        /// <summary>
        /// Brings the view in line with the item.
        /// </summary>
        protected void Update()
        {
            if (view != null)
                UpdateView(view);
        }

        protected virtual void UpdateView(Control view)
        {
            view.Text = Text;
            view.Visible = Visible;
            view.Enabled = Enabled;
        }

        internal virtual ToolStripItem CreateMenuItem()
        {
            ToolStripMenuItem entry = new ToolStripMenuItem(Text) { Name = Name, Visible = Visible, Enabled = Enabled };
            entry.Click += delegate { OnClick(EventArgs.Empty); };
            SubItems.AddTo(entry.DropDownItems);
            return entry;
        }
    }

    public class ButtonItem : BaseItem
    {
        public Image Image { get; set; }
        public Size ImageFixedSize { get; set; }
        public bool Checked { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public eButtonColor ColorTable { get; set; }
        public string Symbol { get; set; }

        /// <summary>
        /// Shows the sub-items as a menu at a point of the screen.
        /// </summary>
        public void PopupMenu(int x, int y)
        {
            SubItems.CreateMenu().Show(x, y);
        }

        protected override Control CreateView()
        {
            Button button = new Button { AutoSize = true };
            button.Click += delegate
            {
                if (SubItems.Count > 0)
                    SubItems.CreateMenu().Show(button, 0, button.Height);
                else
                    OnClick(EventArgs.Empty);
            };
            return button;
        }

        internal override ToolStripItem CreateMenuItem()
        {
            ToolStripMenuItem entry = (ToolStripMenuItem)base.CreateMenuItem();
            entry.Checked = Checked;
            entry.Image = Image;
            if (Image != null && !ImageFixedSize.IsEmpty)
            {
                entry.Image = new Bitmap(Image, ImageFixedSize);
                entry.ImageScaling = ToolStripItemImageScaling.None;
            }
            return entry;
        }
    }

    public class CheckBoxItem : BaseItem
    {
        private CheckState state;

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public bool Checked
        {
            get { return state != CheckState.Unchecked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return state; }
            set { state = value; Update(); }
        }

        protected override Control CreateView()
        {
            CheckBox box = new CheckBox { AutoSize = true };
            box.CheckStateChanged += delegate { state = box.CheckState; };
            return box;
        }

        protected override void UpdateView(Control view)
        {
            base.UpdateView(view);
            ((CheckBox)view).CheckState = state;
        }
    }

    public class LabelItem : BaseItem
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
    }

    /// <summary>
    /// A drop-down list on a bar; ComboBoxEx is the list itself.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        public Controls.ComboBoxEx ComboBoxEx { get; } = new Controls.ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };

        public int ComboWidth
        {
            get { return ComboBoxEx.Width; }
            set { ComboBoxEx.Width = value; }
        }

        public string DisplayMember
        {
            get { return ComboBoxEx.DisplayMember; }
            set { ComboBoxEx.DisplayMember = value; }
        }

        public int DropDownHeight
        {
            get { return ComboBoxEx.DropDownHeight; }
            set { ComboBoxEx.DropDownHeight = value; }
        }

        public int DropDownWidth
        {
            get { return ComboBoxEx.DropDownWidth; }
            set { ComboBoxEx.DropDownWidth = value; }
        }

        public int ItemHeight
        {
            get { return ComboBoxEx.ItemHeight; }
            set { ComboBoxEx.ItemHeight = value; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return ComboBoxEx.Items; }
        }

        public int SelectedIndex
        {
            get { return ComboBoxEx.SelectedIndex; }
            set { ComboBoxEx.SelectedIndex = value; }
        }

        public event EventHandler SelectedIndexChanged
        {
            add { ComboBoxEx.SelectedIndexChanged += value; }
            remove { ComboBoxEx.SelectedIndexChanged -= value; }
        }

        protected override Control CreateView()
        {
            return ComboBoxEx;
        }

        protected override void UpdateView(Control view)
        {
            view.Visible = Visible;
            view.Enabled = Enabled;
        }
    }

    /// <summary>
    /// Lays its sub-items out in a row (or a column).
    /// </summary>
    public class ItemContainer : BaseItem
    {
        private eOrientation orientation;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public eOrientation LayoutOrientation
        {
            get { return orientation; }
            set { orientation = value; Update(); }
        }

        protected override Control CreateView()
        {
            return new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(0) };
        }

        protected override void UpdateView(Control view)
        {
            FlowLayoutPanel panel = (FlowLayoutPanel)view;
            panel.Visible = Visible;
            panel.FlowDirection = orientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            panel.Controls.Clear();
            foreach (BaseItem item in SubItems)
                panel.Controls.Add(item.View);
        }
    }

    /// <summary>
    /// Shows a control as an item.
    /// </summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return control; }
            set { control = value; }
        }

        protected override Control CreateView()
        {
            return control ?? new Panel { Size = Size.Empty };
        }

        protected override void UpdateView(Control view)
        {
            view.Visible = Visible;
        }
    }

    /// <summary>
    /// A group of a ribbon: its items laid out in a row at the top, its controls where they are
    /// placed, its title at the bottom, and the dialog launcher button in the bottom corner.
    /// </summary>
    public class RibbonBar : Panel
    {
        private const int TitleHeight = 17;
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Location = new Point(2, 2) };
        private readonly Button launcher = new Button { Text = "...", Size = new Size(16, 15), Visible = false, FlatStyle = FlatStyle.Flat };

        public RibbonBar()
        {
            Items.Changed += LayoutItems;
            Controls.Add(itemsPanel);
            Controls.Add(launcher);
            launcher.MouseDown += (sender, e) => DialogLauncherMouseDown?.Invoke(this, e);
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public event MouseEventHandler DialogLauncherMouseDown;

        public bool DialogLauncherVisible
        {
            get { return launcher.Visible; }
            set { launcher.Visible = value; }
        }

        private void LayoutItems()
        {
            itemsPanel.Controls.Clear();
            foreach (BaseItem item in Items)
                itemsPanel.Controls.Add(item.View);
        }

        /// <summary>
        /// Controls placed on the bar stay in front of its items.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != itemsPanel)
                itemsPanel.SendToBack();
        }

        /// <summary>
        /// The launcher sits in the bottom corner of the part of the bar that its parent shows (a
        /// bar scaled to a larger font can reach below a parent of fixed height).
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int bottom = Parent == null ? ClientSize.Height : Math.Min(ClientSize.Height, Parent.ClientSize.Height - Top);
            launcher.Location = new Point(ClientSize.Width - launcher.Width - 1, bottom - launcher.Height - 1);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.SizeChanged += delegate { PerformLayout(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, ClientSize.Height - TitleHeight, ClientSize.Width, TitleHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, title.Top, title.Right, title.Top);
            TextRenderer.DrawText(e.Graphics, Text, Font, title, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    /// <summary>
    /// Holds menus (its items' sub-items) for controls: SetContextMenuEx gives a control the menu of
    /// an item. Not shown itself.
    /// </summary>
    public class ContextMenuBar : Control, ISupportInitialize
    {
        public ContextMenuBar()
        {
            Visible = false;
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public bool AntiAlias { get; set; }
        public bool Stretch { get; set; }
        public bool AutoHideTabTextAlwaysVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void SetContextMenuEx(Control control, BaseItem item)
        {
            control.ContextMenuStrip = item == null ? null : item.SubItems.CreateMenu();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ButtonX : Button, PopupItemControl
    {
        private static readonly ToolTip tips = new ToolTip();
        private bool isChecked;
        private string tooltip;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eButtonColor ColorTable { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
        public bool AutoExpandOnClick { get; set; }
        public bool SplitButton { get; set; }
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; tips.SetToolTip(this, value); }
        }

        /// <summary>
        /// A button with sub-items that expands on click shows them as a menu instead.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (SubItems.Count > 0 && AutoExpandOnClick)
                SubItems.CreateMenu().Show(this, 0, Height);
            else
                base.OnClick(e);
        }
    }

    public class LabelX : Label, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool WordWrap { get; set; }
    }

    /// <summary>
    /// A panel that draws its background image and its text (as Style aligns it); it can be a
    /// form's accept button (a click on it).
    /// </summary>
    public class PanelEx : Panel, IButtonControl
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.BackgroundImage != null)
                e.Graphics.DrawImage(Style.BackgroundImage, ClientRectangle);
            using (StringFormat format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    /// <summary>
    /// A tab of a TabControl: its header text and the panel it shows.
    /// </summary>
    public class TabItem : Component
    {
        private string text;
        private bool visible = true;
        internal Button Header;

        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        public string Name { get; set; }
        public Control AttachedControl { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; if (Header != null) Header.Text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Header != null) Header.Visible = value; }
        }
    }

    /// <summary>
    /// The page of a tab, filled with Style.BackColor1 (or the control colour), so that it does not
    /// take on a transparent tab control's background.
    /// </summary>
    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            BackColor = SystemColors.Control;
        }

        public ItemStyle Style { get; } = new ItemStyle();
        public TabItem TabItem { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Style.BackColor1.Color.IsEmpty)
                base.OnPaintBackground(e);
            else
                using (Brush brush = new SolidBrush(Style.BackColor1.Color))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabItem OldTab { get; set; }
        public TabItem NewTab { get; set; }
    }

    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabItem OldTab { get; set; }
        public TabItem NewTab { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// The event handler types of the tab controls.
    /// </summary>
    public static class TabStrip
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
    }

    /// <summary>
    /// Tab headers in a row at the top; a click on one (or SelectedTabIndex) shows its panel and
    /// hides the others, after SelectedTabChanging let it.
    /// </summary>
    public class TabControl : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
        private int selected = -1;

        public TabControl()
        {
            Controls.Add(strip);
            Tabs.Changed += AddHeaders;
        }

        public TabsCollection Tabs { get; } = new TabsCollection();
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;

        public TabItem SelectedTab
        {
            get { return selected >= 0 && selected < Tabs.Count ? Tabs[selected] : null; }
        }

        public int SelectedTabIndex
        {
            get { return selected; }
            set
            {
                TabItem old = SelectedTab, tab = value >= 0 && value < Tabs.Count ? Tabs[value] : null;
                if (value == selected)
                    return;
                TabStripTabChangingEventArgs changing = new TabStripTabChangingEventArgs { OldTab = old, NewTab = tab };
                SelectedTabChanging?.Invoke(this, changing);
                if (changing.Cancel)
                    return;
                selected = value;
                ShowSelected();
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs { OldTab = old, NewTab = tab });
            }
        }

        private void AddHeaders()
        {
            foreach (TabItem tab in Tabs)
                if (tab.Header == null)
                {
                    TabItem item = tab;
                    tab.Header = new Button { Text = tab.Text, Visible = tab.Visible, AutoSize = true };
                    tab.Header.Click += delegate { SelectedTabIndex = Tabs.IndexOf(item); };
                    strip.Controls.Add(tab.Header);
                }
            if (selected < 0 && Tabs.Count > 0)
                SelectedTabIndex = 0;
            else
                ShowSelected();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ShowSelected()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i].AttachedControl != null)
                    Tabs[i].AttachedControl.Visible = i == selected;
                if (Tabs[i].Header != null)
                    Tabs[i].Header.Font = i == selected && SelectedTabFont != null ? SelectedTabFont : Font;
            }
        }

        /// <summary>
        /// The header strip docks first (last in the z-order), so the panels fill what is left.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            strip.SendToBack();
            ShowSelected();
        }

        public class TabsCollection : Collection<TabItem>
        {
            internal event Action Changed;

            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                Changed?.Invoke();
            }
        }
    }
}
