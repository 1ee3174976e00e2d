// Stand-in for DevExpress's controls (DevExpress.XtraBars, DevExpress.XtraBars.Docking): only the
// members the plug-in uses. Bars are ToolStrips, popup menus are ContextMenuStrips, dock panels are Panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Left, Right }
    public enum BarCanDockStyle { All, Top }
    public enum BarItemVisibility { Always, Never }
    public enum BarButtonStyle { Default, Check }
    public enum BarLinkUserDefines { None, PaintStyle }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarMdiMenuMergeStyle { Never, Always }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool a, int width, object b, BarItemPaintStyle paintStyle)
            : this(item, beginGroup) { }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false) { }

        public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup) { }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    public class LinksPersistInfoCollection
    {
        internal readonly List<LinkPersistInfo> List = new List<LinkPersistInfo>();
        internal Action Changed;

        public void AddRange(LinkPersistInfo[] links)
        {
            List.AddRange(links);
            if (Changed != null)
                Changed();
        }
    }

    /// <summary>Builds ToolStrip items from links; shared by bars, submenus and popup menus.</summary>
    internal static class Links
    {
        public static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool menu)
        {
            target.Clear();
            foreach (LinkPersistInfo link in links)
            {
                if (link.Item == null)
                    continue;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(menu));
            }
        }
    }

    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        internal BarManager Manager;

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return caption; }
            set { caption = value; Apply(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Apply(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Apply(); }
        }

        protected abstract ToolStripItem NewView(bool menu);

        internal ToolStripItem CreateView(bool menu)
        {
            ToolStripItem view = NewView(menu);
            view.Click += (s, e) => OnClick();
            views.Add(view);
            ApplyTo(view);
            return view;
        }

        protected virtual void OnClick()
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this));
        }

        /// <summary>Shows the item's state on every toolbar button and menu entry made for it, on the UI thread.</summary>
        protected void Apply()
        {
            Control ui = Manager == null ? null : Manager.Form;
            if (ui != null && ui.IsHandleCreated && ui.InvokeRequired)
            {
                ui.BeginInvoke(new MethodInvoker(Apply));
                return;
            }
            foreach (ToolStripItem view in views)
                ApplyTo(view);
        }

        protected virtual void ApplyTo(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Visible = visibility != BarItemVisibility.Never;
        }

        protected Image LargeImage(int index)
        {
            ImageList images = Manager == null ? null : Manager.LargeImages;
            return images != null && index >= 0 && index < images.Images.Count ? images.Images[index] : null;
        }
    }

    public class BarLargeButtonItem : BarItem
    {
        private int largeImageIndex = -1;
        private bool down;

        public BarButtonStyle ButtonStyle { get; set; }
        public int LargeImageIndexHot { get; set; }
        public int LargeImageIndexDisabled { get; set; }

        public int LargeImageIndex
        {
            get { return largeImageIndex; }
            set { largeImageIndex = value; Apply(); }
        }

        public bool Down
        {
            get { return down; }
            set { down = value; Apply(); }
        }

        protected override ToolStripItem NewView(bool menu)
        {
            if (menu)
                return new ToolStripMenuItem();
            ToolStripButton button = new ToolStripButton();
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ImageScaling = ToolStripItemImageScaling.None;
            return button;
        }

        protected override void OnClick()
        {
            if (ButtonStyle == BarButtonStyle.Check)
                Down = !Down;
            base.OnClick();
        }

        protected override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            view.Image = LargeImage(largeImageIndex);
            ToolStripButton button = view as ToolStripButton;
            if (button != null)
                button.Checked = down;
        }
    }

    public class BarButtonItem : BarItem
    {
        public Guid CategoryGuid { get; set; }

        protected override ToolStripItem NewView(bool menu)
        {
            return menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }
    }

    public class BarItemLinkCollection
    {
        private readonly BarSubItem owner;

        internal BarItemLinkCollection(BarSubItem owner)
        {
            this.owner = owner;
        }

        public void Clear()
        {
            owner.LinksPersistInfo.List.Clear();
        }

        public object Add(BarItem item)
        {
            owner.LinksPersistInfo.List.Add(new LinkPersistInfo(item));
            return item;
        }
    }

    public class BarSubItem : BarItem
    {
        private readonly LinksPersistInfoCollection links = new LinksPersistInfoCollection();
        private readonly BarItemLinkCollection itemLinks;

        public BarSubItem()
        {
            itemLinks = new BarItemLinkCollection(this);
        }

        public LinksPersistInfoCollection LinksPersistInfo { get { return links; } }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        public object AddItem(BarItem item)
        {
            return itemLinks.Add(item);
        }

        protected override ToolStripItem NewView(bool menu)
        {
            ToolStripDropDownItem view = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            // The submenu is built when it opens, so items added at run time show too.
            view.DropDownItems.Add(new ToolStripSeparator());
            view.DropDownOpening += (s, e) => Links.Fill(view.DropDownItems, links.List, true);
            return view;
        }
    }

    public class BarOptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        private readonly LinksPersistInfoCollection links = new LinksPersistInfoCollection();
        private readonly BarOptionsBar optionsBar = new BarOptionsBar();
        internal readonly ToolStrip Strip = new ToolStrip();

        public Bar()
        {
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.Dock = System.Windows.Forms.DockStyle.Top;
            links.Changed = Build;
        }

        internal BarManager Manager;

        public LinksPersistInfoCollection LinksPersistInfo { get { return links; } }
        public BarOptionsBar OptionsBar { get { return optionsBar; } }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }

        internal void Build()
        {
            if (Manager != null)
                Links.Fill(Strip.Items, links.List, false);
        }
    }

    public class BarDockControl : Panel
    {
        internal void Host(ToolStrip strip)
        {
            Controls.Add(strip);
            strip.Dock = DockStyle.Top;
            int height = 0;
            foreach (Control c in Controls)
                height += c.PreferredSize.Height;
            Height = height;
        }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
        {
        }
    }

    public class ListAdder<T>
    {
        internal readonly List<T> List = new List<T>();
        internal Action<T> Added;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                List.Add(item);
                if (Added != null)
                    Added(item);
            }
        }

        public void Add(T item)
        {
            AddRange(new T[] { item });
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly ListAdder<Bar> bars = new ListAdder<Bar>();
        private readonly ListAdder<BarDockControl> dockControls = new ListAdder<BarDockControl>();
        private readonly ListAdder<BarItem> items = new ListAdder<BarItem>();
        private readonly ListAdder<BarManagerCategory> categories = new ListAdder<BarManagerCategory>();
        private static readonly DockStyle[] DockOrder = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };

        public BarManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
            bars.Added = bar => { bar.Manager = this; bar.Build(); HostBars(); };
            dockControls.Added = dock => { dock.Dock = DockOrder[Math.Min(dockControls.List.Count - 1, 3)]; dock.Height = 0; dock.Width = 0; HostBars(); };
            items.Added = item => item.Manager = this;
        }

        public ListAdder<Bar> Bars { get { return bars; } }
        public ListAdder<BarDockControl> DockControls { get { return dockControls; } }
        public ListAdder<BarItem> Items { get { return items; } }
        public ListAdder<BarManagerCategory> Categories { get { return categories; } }
        public Control Form { get; set; }
        public ImageList Images { get; set; }
        public ImageList LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public object DockManager { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public BarMdiMenuMergeStyle MdiMenuMergeStyle { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }

        private void HostBars()
        {
            if (dockControls.List.Count == 0)
                return;
            foreach (Bar bar in bars.List)
            {
                if (bar.Strip.Parent == null)
                    dockControls.List[0].Host(bar.Strip);
            }
        }

        /// <summary>A right click on the control opens the menu, after the control's own MouseDown.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            menu.Manager = this;
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    menu.ShowPopup(control, e.Location);
            };
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (Bar bar in bars.List)
                bar.Build();
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly LinksPersistInfoCollection links = new LinksPersistInfoCollection();
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public PopupMenu(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public LinksPersistInfoCollection LinksPersistInfo { get { return links; } }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        internal void ShowPopup(Control control, Point location)
        {
            Links.Fill(strip.Items, links.List, true);
            strip.Show(control, location);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
    }

    /// <summary>Fills its dock panel below the caption; what the code adds to the panel goes in here.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }

    public class DockPanelCollection
    {
        internal readonly List<DockPanel> List = new List<DockPanel>();
        internal Action Changed;

        public void AddRange(DockPanel[] panels)
        {
            List.AddRange(panels);
            Changed();
        }
    }

    public class StringList
    {
        public void AddRange(string[] names)
        {
        }
    }

    /// <summary>Hosts its hidden panels on the form once the designer's settings are in (EndInit), inside
    /// the bars and outside the form's other controls, each shown only while its Visibility is Visible.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private readonly DockPanelCollection hiddenPanels = new DockPanelCollection();
        private readonly StringList topZIndexControls = new StringList();
        private Control form;
        private bool initializing;

        public DockManager()
        {
            hiddenPanels.Changed = Host;
        }

        public DockPanelCollection HiddenPanels { get { return hiddenPanels; } }
        public StringList TopZIndexControls { get { return topZIndexControls; } }

        public Control Form
        {
            get { return form; }
            set { form = value; Host(); }
        }

        private void Host()
        {
            if (form == null || initializing)
                return;
            foreach (DockPanel panel in hiddenPanels.List)
            {
                if (panel.Parent != null)
                    continue;
                // A tabbed Fill panel shares the area where its saved parent sits, a tab each.
                Control hosted = panel;
                if (panel.Dock == DockingStyle.Fill && panel.SavedParent != null && panel.SavedTabbed)
                    hosted = new DockTabs(panel.SavedParent, panel);
                else
                    panel.HostDock(panel.Dock);
                int index = form.Controls.Count;
                for (int i = 0; i < form.Controls.Count; i++)
                {
                    if (form.Controls[i] is BarDockControl)
                    {
                        index = i;
                        break;
                    }
                }
                form.Controls.Add(hosted);
                form.Controls.SetChildIndex(hosted, index);
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Host(); }
    }

    /// <summary>A panel and the panel tabbed onto it, each on a tab while it is shown, at the first one's
    /// dock and size; hidden while neither is shown.</summary>
    internal class DockTabs : TabControl
    {
        private readonly DockPanel[] panels;

        internal DockTabs(DockPanel parent, DockPanel tabbed)
        {
            panels = new DockPanel[] { parent, tabbed };
            Size = parent.Size;
            Alignment = TabAlignment.Bottom;
            foreach (DockPanel panel in panels)
            {
                TabPage page = new TabPage(panel.Text);
                page.Controls.Add(panel);
                panel.HostDock(DockingStyle.Fill);
                panel.VisibilityChanged = Arrange;
            }
            Arrange(parent);
            Dock = DockPanel.ToDockStyle(parent.Dock);
        }

        private void Arrange(DockPanel changed)
        {
            TabPages.Clear();
            foreach (DockPanel panel in panels)
            {
                if (panel.Visibility == DockVisibility.Visible)
                    TabPages.Add((TabPage)panel.Parent);
            }
            if (changed.Visibility == DockVisibility.Visible)
                SelectedTab = (TabPage)changed.Parent;
            Visible = TabCount > 0;
        }
    }

    public class DockPanel : Panel
    {
        private readonly Panel caption = new Panel();
        private readonly Label title = new Label();
        private DockVisibility visibility = DockVisibility.Visible;
        private DockingStyle dock;

        public DockPanel()
        {
            caption.Dock = System.Windows.Forms.DockStyle.Top;
            caption.Height = 20;
            caption.BackColor = SystemColors.ActiveCaption;
            title.Dock = System.Windows.Forms.DockStyle.Fill;
            Button close = new Button();
            close.Text = "×";
            close.Width = 20;
            // Mono draws a button's text only where its line fits 4 px inside the border: 20 px needs 7 pt.
            close.Font = new Font(close.Font.FontFamily, 7f, FontStyle.Bold);
            close.Dock = System.Windows.Forms.DockStyle.Right;
            close.Click += (s, e) => ClosePanel();
            caption.Controls.Add(title);
            caption.Controls.Add(close);
            Controls.Add(caption);
        }

        public event DockPanelEventHandler ClosedPanel;

        public override string Text
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set { dock = value; }
        }

        internal void HostDock(DockingStyle style)
        {
            base.Dock = ToDockStyle(style);
            Visible = visibility == DockVisibility.Visible;
        }

        internal static System.Windows.Forms.DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Bottom: return System.Windows.Forms.DockStyle.Bottom;
                case DockingStyle.Right: return System.Windows.Forms.DockStyle.Right;
                case DockingStyle.Left: return System.Windows.Forms.DockStyle.Left;
                case DockingStyle.Top: return System.Windows.Forms.DockStyle.Top;
                default: return System.Windows.Forms.DockStyle.Fill;
            }
        }

        internal Action<DockPanel> VisibilityChanged;

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Visible = value == DockVisibility.Visible;
                if (VisibilityChanged != null)
                    VisibilityChanged(this);
            }
        }

        public void ClosePanel()
        {
            Visibility = DockVisibility.Hidden;
            if (ClosedPanel != null)
                ClosedPanel(this, new DockPanelEventArgs());
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == caption)
                return;
            if (e.Control is ControlContainer)
                container = (ControlContainer)e.Control;
            else if (container != null)
                container.Controls.Add(e.Control);
            caption.SendToBack();
        }

        private ControlContainer container;

        public bool FloatVertical { get; set; }
        public Guid ID { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }
        public bool SavedTabbed { get; set; }
    }
}
