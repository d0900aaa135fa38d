// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    #region Forms

    /// <summary>Form behaviour objects that the designer attaches to forms; kept only.</summary>
    public class FormControlBehavior
    {
        public Form Form { get; set; }
    }

    public class RadFormBehavior : FormControlBehavior
    {
        public RadFormBehavior() { }
        public RadFormBehavior(Form form) { Form = form; }
        public RadFormBehavior(Form form, bool handleCreated) { Form = form; }
    }

    public class RadRibbonFormBehavior : FormControlBehavior
    {
        public RadRibbonFormBehavior() { }
        public RadRibbonFormBehavior(Form form) { Form = form; }
    }

    public class RadFormElement : LightVisualElement
    {
        public RadFormTitleBarElement TitleBar { get; } = new RadFormTitleBarElement();
    }

    public class RadFormTitleBarElement : LightVisualElement { }

    /// <summary>Form with a theme name, an element tree and begin/end init.</summary>
    public class RadForm : Form, ISupportInitialize
    {
        private RootRadElement rootElement;

        public RootRadElement RootElement { get { return rootElement ?? (rootElement = new RootRadElement(this)); } }
        public RadFormElement FormElement { get; } = new RadFormElement();
        public FormControlBehavior FormBehavior { get; set; }
        /// <summary>
        /// ThemeName, EnableTheming and AllowTheming are only stored in this stub, and no theme is
        /// ever loaded or applied. In Telerik, setting ThemeName restyles the form's elements.
        /// </summary>
        public string ThemeName { get; set; }
        public bool EnableTheming { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public bool AllowTheming { get; set; } = true;
        public bool EnableGestures { get; set; }
        public bool AllowShowFocusCues { get; set; }
        public ImageScaling IconScaling { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        #region MDI children hosted in a dock

        private RadForm mdiParent;
        private readonly List<Form> mdiChildren = new List<Form>();

        /// <summary>
        /// The form's MDI parent. Kept as a plain reference: the children live as documents of a dock
        /// rather than inside the parent's MDI client, so the window relation itself is not set up.
        /// </summary>
        public new RadForm MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null)
                {
                    mdiParent.mdiChildren.Remove(this);
                }
                mdiParent = value;
                if (value != null && !value.mdiChildren.Contains(this))
                {
                    value.mdiChildren.Add(this);
                }
            }
        }

        /// <summary>The open forms that name this form as their MDI parent.</summary>
        public new Form[] MdiChildren
        {
            get { return base.MdiChildren.Concat(mdiChildren.Where(f => !f.IsDisposed)).Distinct().ToArray(); }
        }

        #endregion
    }

    /// <summary>Form that carries a ribbon bar.</summary>
    public class RadRibbonForm : RadForm
    {
        private RadRibbonBar ribbonBar;

        public RadRibbonBar RibbonBar
        {
            get { return ribbonBar ?? Controls.OfType<RadRibbonBar>().FirstOrDefault(); }
            set { ribbonBar = value; }
        }

        public bool AllowAero { get; set; }
    }

    #endregion

    #region Ribbon

    public class RadRibbonBarElement : LightVisualElement
    {
        public RadApplicationMenuButtonElement ApplicationButtonElement { get { return (RadApplicationMenuButtonElement)GetChildAt(5); } }
        public RadTabStripElement TabStripElement { get; } = new RadTabStripElement();
        public RadQuickAccessToolBar QuickAccessToolBar { get { return (RadQuickAccessToolBar)GetChildAt(2); } }
    }

    public class RadTabStripElement : LightVisualElement
    {
        internal RadRibbonBar Owner { get; set; }

        public RadItem SelectedItem
        {
            get { return Owner?.SelectedCommandTab; }
            set { RibbonTab tab = value as RibbonTab; if (tab != null) { tab.IsSelected = true; } }
        }

        public RadItemOwnerCollection Items { get { return Owner?.CommandTabs; } }
    }

    /// <summary>The ribbon's application button: a border, then a part that holds the image and, one level down, the button's fill.</summary>
    public class RadApplicationMenuButtonElement : RadDropDownButtonElement
    {
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            LightVisualElement face = new LightVisualElement();
            LightVisualElement fillHolder = new LightVisualElement();
            fillHolder.Children.Add(ButtonFillElement);
            face.Children.Add(ImagePrimitive);
            face.Children.Add(fillHolder);
            Children.Add(BorderElement);
            Children.Add(face);
        }
    }

    public class RadQuickAccessToolBar : LightVisualElement
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }

    /// <summary>Ribbon tab: a text and its groups.</summary>
    public class RibbonTab : LightVisualElement
    {
        private RadItemOwnerCollection items;
        internal RadRibbonBar Owner { get; set; }

        public RadItemOwnerCollection Items { get { return items ?? (items = new RadItemOwnerCollection(this)); } }
        public ContextualTabGroup ContextualTabGroup { get; set; }

        public bool IsSelected
        {
            get { return Owner != null && Owner.SelectedCommandTab == this; }
            set { if (value && Owner != null) { Owner.SelectCommandTab(this); } }
        }
    }

    public class ContextualTabGroup : RadItem
    {
        public Color BaseColor { get; set; }
        public RadItemOwnerCollection TabItems { get; } = new RadItemOwnerCollection();
    }

    /// <summary>Ribbon group: a caption and its items.</summary>
    public class RadRibbonBarGroup : LightVisualElement
    {
        private RadItemOwnerCollection items;

        public RadItemOwnerCollection Items { get { return items ?? (items = new RadItemOwnerCollection(this)); } }
        public Orientation Orientation { get; set; }
        public bool ShowBackColor { get; set; }
    }

    public class RadRibbonBarButtonGroup : LightVisualElement
    {
        private RadItemOwnerCollection items;

        public RadItemOwnerCollection Items { get { return items ?? (items = new RadItemOwnerCollection(this)); } }
        public Orientation Orientation { get; set; }
        public bool ShowBackColor { get; set; }
    }

    public class CommandTabSelectingEventArgs : CancelEventArgs
    {
        public CommandTabSelectingEventArgs(RibbonTab oldTab, RibbonTab newTab) { OldCommandTab = oldTab; NewCommandTab = newTab; }
        public RibbonTab OldCommandTab { get; }
        public RibbonTab NewCommandTab { get; }
    }

    public delegate void CommandTabSelectingEventHandler(object sender, CommandTabSelectingEventArgs args);

    public class CommandTabEventArgs : EventArgs
    {
        public CommandTabEventArgs(RibbonTab tab) { CommandTab = tab; }
        public RibbonTab CommandTab { get; }
    }

    /// <summary>
    /// Ribbon bar: shows each command tab as a tab page, each group as a captioned row and each button
    /// element as a real button whose click is the element's Click.
    /// </summary>
    public class RadRibbonBar : RadControl
    {
        private readonly RadRibbonBarElement ribbonBarElement = new RadRibbonBarElement();
        private readonly RadItemOwnerCollection commandTabs = new RadItemOwnerCollection();
        private readonly RadItemOwnerCollection contextualTabGroups = new RadItemOwnerCollection();
        private readonly TabControl tabs = new TabControl();
        private readonly Dictionary<TabPage, RibbonTab> pageTabs = new Dictionary<TabPage, RibbonTab>();
        private bool built;
        private bool selecting;

        public RadRibbonBar()
        {
            Dock = DockStyle.Top;
            Height = 150;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            ribbonBarElement.TabStripElement.Owner = this;
            commandTabs.ItemsChanged += (s, e) => { if (built) { Build(); } };
            tabs.Selecting += (s, e) =>
            {
                if (selecting || e.TabPage == null)
                {
                    return;
                }
                RibbonTab newTab;
                pageTabs.TryGetValue(e.TabPage, out newTab);
                CommandTabSelectingEventArgs args = new CommandTabSelectingEventArgs(SelectedCommandTab, newTab);
                CommandTabSelecting?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            tabs.SelectedIndexChanged += (s, e) => CommandTabSelected?.Invoke(this, new CommandTabEventArgs(SelectedCommandTab));
        }

        protected override void CreateChildItems(RadElement parent)
        {
            RootRadElement root = (RootRadElement)parent;
            root.SetPlaceholderType("0/1", typeof(Telerik.WinControls.UI.RibbonBar.RibbonBarCaptionFillPrimitive));
            root.SetPlaceholderType("0/1/0", typeof(BorderPrimitive));
            root.SetPlaceholderType("0/2", typeof(RadQuickAccessToolBar));
            root.SetPlaceholderType("0/2/0", typeof(InnerItem));
            root.SetPlaceholderType("0/2/0/0", typeof(FillPrimitive));
            root.SetPlaceholderType("0/5", typeof(RadApplicationMenuButtonElement));
            parent.Children.Add(ribbonBarElement);
        }

        public RadRibbonBarElement RibbonBarElement { get { return ribbonBarElement; } }
        public RadItemOwnerCollection CommandTabs { get { return commandTabs; } }
        public RadItemOwnerCollection ContextualTabGroups { get { return contextualTabGroups; } }
        /// <summary>
        /// Items added to the quick access toolbar are only kept: Build never makes controls for
        /// them. Telerik shows them as buttons in the ribbon's quick access toolbar.
        /// </summary>
        public RadItemOwnerCollection QuickAccessToolBarItems { get { return ribbonBarElement.QuickAccessToolBar.Items; } }
        /// <summary>
        /// StartButtonImage and the MaximizeButton, MinimizeButton and CloseButton flags are only
        /// stored here. Nothing draws the image on an application button, and nothing hides the
        /// caption buttons. Telerik's ribbon acts on all four properties.
        /// </summary>
        public Image StartButtonImage { get; set; }
        public bool MaximizeButton { get; set; } = true;
        public bool MinimizeButton { get; set; } = true;
        public bool CloseButton { get; set; } = true;
        public bool ShowExpandButton { get; set; }
        public bool Expanded { get; set; } = true;
        public bool EnableKeyboardNavigation { get; set; }
        public bool ApplicationMenuRightColumnWidth { get; set; }

        /// <summary>
        /// Start menu items are only kept in this stub, and no application menu is ever shown for
        /// them. In Telerik, clicking the application button opens a menu with these items.
        /// </summary>
        public RadItemOwnerCollection StartMenuItems { get { return ribbonBarElement.ApplicationButtonElement.Items; } }

        public event CommandTabSelectingEventHandler CommandTabSelecting;
        public event CommandTabSelectedEventHandler CommandTabSelected;

        internal RibbonTab SelectedCommandTab
        {
            get
            {
                RibbonTab t;
                return tabs.SelectedTab != null && pageTabs.TryGetValue(tabs.SelectedTab, out t) ? t : null;
            }
        }

        internal void SelectCommandTab(RibbonTab tab)
        {
            if (!built)
            {
                Build();
            }
            foreach (KeyValuePair<TabPage, RibbonTab> pair in pageTabs)
            {
                if (pair.Value == tab)
                {
                    tabs.SelectedTab = pair.Key;
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!built)
            {
                Build();
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Build();
        }

        private void Build()
        {
            built = true;
            RibbonTab selected = SelectedCommandTab;
            selecting = true;
            try
            {
                tabs.TabPages.Clear();
                pageTabs.Clear();
                foreach (RadItem item in commandTabs)
                {
                    RibbonTab tab = item as RibbonTab;
                    if (tab == null)
                    {
                        continue;
                    }
                    tab.Owner = this;
                    TabPage page = new TabPage(tab.Text);
                    FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                    foreach (RadItem groupItem in tab.Items)
                    {
                        Control shown = RibbonItems.Show(groupItem);
                        if (shown != null)
                        {
                            row.Controls.Add(shown);
                        }
                    }
                    page.Controls.Add(row);
                    pageTabs[page] = tab;
                    tab.StateChanged -= OnTabStateChanged;
                    tab.StateChanged += OnTabStateChanged;
                    if (tab.Visibility == ElementVisibility.Visible)
                    {
                        tabs.TabPages.Add(page);
                    }
                }
            }
            finally
            {
                selecting = false;
            }
            if (selected != null)
            {
                SelectCommandTab(selected);
            }
        }

        private void OnTabStateChanged(object sender, EventArgs e)
        {
            RibbonTab tab = (RibbonTab)sender;
            foreach (KeyValuePair<TabPage, RibbonTab> pair in pageTabs)
            {
                if (pair.Value != tab)
                {
                    continue;
                }
                pair.Key.Text = tab.Text;
                bool shown = tabs.TabPages.Contains(pair.Key);
                if (tab.Visibility == ElementVisibility.Visible && !shown)
                {
                    int index = 0;
                    foreach (TabPage p in pageTabs.Keys)
                    {
                        if (p == pair.Key)
                        {
                            break;
                        }
                        if (tabs.TabPages.Contains(p))
                        {
                            index++;
                        }
                    }
                    tabs.TabPages.Insert(index, pair.Key);
                }
                else if (tab.Visibility != ElementVisibility.Visible && shown)
                {
                    tabs.TabPages.Remove(pair.Key);
                }
            }
        }
    }

    public delegate void CommandTabSelectedEventHandler(object sender, CommandTabEventArgs args);

    /// <summary>Makes real controls for ribbon elements and keeps them in step with the elements.</summary>
    internal static class RibbonItems
    {
        public static Control Show(RadItem item)
        {
            Control c = Make(item);
            if (c == null)
            {
                return null;
            }
            c.Tag = item;
            Sync(item, c);
            item.StateChanged += (s, e) => Sync(item, c);
            return c;
        }

        private static void Sync(RadItem item, Control c)
        {
            c.Visible = item.Visibility == ElementVisibility.Visible;
            c.Enabled = item.Enabled;
            if (!(item is RadRibbonBarButtonGroup))
            {
                GroupBox box = c as GroupBox;
                if (box != null)
                {
                    box.Text = item.Text;
                }
                else if (!(c is FlowLayoutPanel))
                {
                    LightVisualElement v = item as LightVisualElement;
                    c.Text = v != null && v.DisplayStyle == DisplayStyle.Image && v.Image != null ? string.Empty : item.Text;
                }
            }
        }

        private static Control Make(RadItem item)
        {
            RadRibbonBarGroup group = item as RadRibbonBarGroup;
            if (group != null)
            {
                GroupBox box = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(3, 3, 3, 3) };
                FlowLayoutPanel inner = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = group.Orientation == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight };
                AddItems(inner, group.Items);
                box.Controls.Add(inner);
                return box;
            }
            RadRibbonBarButtonGroup buttonGroup = item as RadRibbonBarButtonGroup;
            if (buttonGroup != null)
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = buttonGroup.Orientation == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight, Margin = new Padding(0) };
                AddItems(panel, buttonGroup.Items);
                return panel;
            }
            RadDropDownButtonElement dropDown = item as RadDropDownButtonElement;
            if (dropDown != null)
            {
                Button b = NewButton(dropDown);
                b.Text = dropDown.Text + " \u25BE";
                b.Click += (s, e) =>
                {
                    dropDown.PerformClick();
                    dropDown.ShowDropDown(b, new Point(0, b.Height));
                };
                return b;
            }
            RadToggleButtonElement toggle = item as RadToggleButtonElement;
            if (toggle != null)
            {
                CheckBox box = new CheckBox { Appearance = toggle is RadCheckBoxElement || toggle is RadRadioButtonElement ? Appearance.Normal : Appearance.Button, AutoSize = true, Checked = toggle.IsChecked };
                LightVisualElement v = toggle;
                if (v.Image != null && !(toggle is RadCheckBoxElement))
                {
                    box.Image = v.Image;
                    box.TextImageRelation = v.TextImageRelation;
                }
                bool updating = false;
                box.Click += (s, e) => { if (!updating) { updating = true; toggle.PerformClick(); box.Checked = toggle.IsChecked; updating = false; } };
                toggle.ToggleStateChanged += (s, e) => { if (!updating) { updating = true; box.Checked = toggle.IsChecked; updating = false; } };
                return box;
            }
            RadButtonItem button = item as RadButtonItem;
            if (button != null)
            {
                Button b = NewButton(button);
                b.Click += (s, e) => button.PerformClick();
                return b;
            }
            RadLabelElement label = item as RadLabelElement;
            if (label != null)
            {
                return new Label { AutoSize = true };
            }
            // A drop-down list element becomes a plain label that shows the element's text, so the
            // user cannot pick an item. In Telerik, it is a working drop-down list.
            RadDropDownListElement list = item as RadDropDownListElement;
            if (list != null)
            {
                return new Label { AutoSize = true };
            }
            return null;
        }

        private static Button NewButton(LightVisualElement element)
        {
            Button b = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, UseVisualStyleBackColor = true };
            if (element.Image != null && element.DisplayStyle != DisplayStyle.Text)
            {
                b.Image = element.Image;
                b.TextImageRelation = element.TextImageRelation == TextImageRelation.Overlay ? TextImageRelation.ImageBeforeText : element.TextImageRelation;
            }
            if (!string.IsNullOrEmpty(element.ToolTipText))
            {
                new ToolTip().SetToolTip(b, element.ToolTipText);
            }
            return b;
        }

        private static void AddItems(Control target, IEnumerable<RadItem> items)
        {
            foreach (RadItem child in items)
            {
                Control c = Show(child);
                if (c != null)
                {
                    target.Controls.Add(c);
                }
            }
        }
    }

    #endregion

    #region Split container

    /// <summary>Size settings of a split panel.</summary>
    public class SplitPanelSizeInfo
    {
        public Telerik.WinControls.UI.Docking.SplitPanelSizeMode SizeMode { get; set; }
        public Size AbsoluteSize { get; set; }
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size MinimumSize { get; set; }
        public Size MaximumSize { get; set; }
        public SizeF RelativeRatio { get; set; }
    }

    /// <summary>Panel of a split container.</summary>
    public class SplitPanel : RadControl
    {
        public SplitPanel()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        public bool Collapsed { get { return !Visible; } set { Visible = !value; } }
        public SplitPanelElement SplitPanelElement { get; } = new SplitPanelElement();
    }

    public class SplitPanelElement : LightVisualElement { }

    /// <summary>Split container: lays out its split panels side by side or one above the other.</summary>
    public class RadSplitContainer : SplitPanel
    {
        public Orientation Orientation { get; set; } = Orientation.Vertical;
        public int SplitterWidth { get; set; } = 4;
        public bool IsCleanUpTarget { get; set; }
        public bool UseSplitterButtons { get; set; }
        public bool EnableCollapsing { get; set; }

        /// <summary>
        /// SplitterMoved is never raised in this stub. No splitter is drawn or can be dragged, so
        /// the gap of SplitterWidth between panels stays empty. In Telerik, the user drags
        /// splitters, and the container raises this event after a move.
        /// </summary>
        public event SplitterEventHandler SplitterMoved;

        public List<SplitPanel> SplitPanels { get { return Controls.OfType<SplitPanel>().ToList(); } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            List<Control> panels = Controls.Cast<Control>().Where(c => c.Visible && c is SplitPanel).ToList();
            if (panels.Count == 0)
            {
                base.OnLayout(e);
                return;
            }
            Rectangle area = DisplayRectangle;
            if (area.Width <= 0 || area.Height <= 0)
            {
                // Not sized yet: a hosted form shrunk to nothing loops on its show message under Mono.
                base.OnLayout(e);
                return;
            }
            bool horizontal = Orientation == Orientation.Vertical;
            int total = (horizontal ? area.Width : area.Height) - SplitterWidth * (panels.Count - 1);
            int fixedSum = 0;
            int fillCount = 0;
            foreach (SplitPanel p in panels)
            {
                if (p.SizeInfo.SizeMode == Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute)
                {
                    fixedSum += horizontal ? p.SizeInfo.AbsoluteSize.Width : p.SizeInfo.AbsoluteSize.Height;
                }
                else
                {
                    fillCount++;
                }
            }
            // Every panel not in Absolute mode gets an equal share of the space the absolute
            // panels leave, and AutoSizeScale is ignored. For example, a width of 400 with two
            // panels, one absolute at 100, gives the other (400 − 4 − 100) = 296. Telerik weights
            // Auto panels by AutoSizeScale instead of splitting equally.
            int fill = fillCount > 0 ? Math.Max(0, (total - fixedSum) / fillCount) : 0;
            int pos = horizontal ? area.Left : area.Top;
            foreach (SplitPanel p in panels)
            {
                int size = p.SizeInfo.SizeMode == Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute
                    ? (horizontal ? p.SizeInfo.AbsoluteSize.Width : p.SizeInfo.AbsoluteSize.Height)
                    : fill;
                if (fillCount == 0 && p == panels[panels.Count - 1])
                {
                    size = Math.Max(size, (horizontal ? area.Right : area.Bottom) - pos);
                }
                size = Math.Max(1, size);
                p.Dock = DockStyle.None;
                p.Bounds = horizontal ? new Rectangle(pos, area.Top, size, area.Height) : new Rectangle(area.Left, pos, area.Width, size);
                pos += size + SplitterWidth;
            }
            base.OnLayout(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }
    }

    #endregion
}

namespace Telerik.WinControls.UI.RibbonBar
{
    public class RibbonBarCaptionFillPrimitive : FillPrimitive { }
}
