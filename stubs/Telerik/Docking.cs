// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    /// <summary>
    /// Imitates Telerik's RadDock with plain WinForms tab controls. Every dock window is a TabPage
    /// inside a DockTabStrip, and the strips sit somewhere inside the RadDock's split containers.
    /// DockControl wraps a control or form in a HostWindow, adds it as a tab of the first document
    /// strip (creating that strip if there is none), selects it and makes it the active window.
    /// RadDock finds its windows by walking its child controls, skipping forms, and follows tab
    /// selection to keep the active window current. CloseWindow asks the closing handlers, closes a
    /// hosted form, removes the tab and raises the closed event.
    /// </summary>
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }
    public enum DockPosition { Left, Top, Right, Bottom, Fill }
    public enum DockType { ToolWindow, Document }
    public enum DockState { Docked, TabbedDocument, Hidden, AutoHide, Floating }
    public enum DockWindowInsertOrder { Default, ToBack, InFront }
    public enum ToolStripCaptionButtons { None = 0, Close = 1, AutoHide = 2, SystemMenu = 4, All = 7 }
    public enum ContextMenuType { DockWindow, ActiveWindowList }
    public enum DockWindowCloseAction { Hide, Close, CloseAndDispose }

    /// <summary>A window of the dock: a tab page of a dock tab strip.</summary>
    public class DockWindow : TabPanel
    {
        public DockWindow() { }
        public DockWindow(string text) { Text = text; }

        public DockState DockState { get; set; }
        public DockState PreviousDockState { get; set; }
        public DockType DockType { get; protected set; }
        /// <summary>
        /// CloseWindow in this stub never reads this value, so a closed window's tab is always
        /// removed. Telerik honours the close action and only hides the window when it is Hide.
        /// </summary>
        public DockWindowCloseAction CloseAction { get; set; } = DockWindowCloseAction.CloseAndDispose;
        public string Caption { get { return Text; } set { Text = value; } }
        public Image Image { get; set; }
        public virtual Control Content { get { return this; } }

        /// <summary>The dock this window lives in.</summary>
        public RadDock DockManager
        {
            get
            {
                Control c = Parent;
                while (c != null && !(c is RadDock))
                {
                    c = c.Parent;
                }
                return (RadDock)c;
            }
        }

        public DockTabStrip DockTabStrip { get { return Parent as DockTabStrip; } }

        public void EnsureVisible()
        {
            TabControl strip = Parent as TabControl;
            if (strip != null)
            {
                strip.SelectedTab = this;
            }
        }

        public void Select()
        {
            EnsureVisible();
        }

        public virtual void Close()
        {
            RadDock dock = DockManager;
            if (dock != null)
            {
                dock.CloseWindow(this);
            }
            else
            {
                Parent?.Controls.Remove(this);
            }
        }
    }


    /// <summary>Window that hosts a form or control docked with DockControl.</summary>
    public class HostWindow : DockWindow
    {
        private Control content;

        public HostWindow() { }

        public HostWindow(Control content)
        {
            LoadContent(content);
        }

        public HostWindow(Control content, DockType dockType)
        {
            DockType = dockType;
            LoadContent(content);
        }

        public override Control Content { get { return content; } }
        public Form MdiChild { get { return content as Form; } }

        public void LoadContent(Control value)
        {
            content = value;
            if (value == null)
            {
                return;
            }
            Text = value.Text;
            Name = value.Name;
            Form form = value as Form;
            if (form != null)
            {
                if (form is RadForm)
                {
                    ((RadForm)form).MdiParent = null;
                }
                else if (form.MdiParent != null)
                {
                    form.MdiParent = null;
                }
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;
                form.ShowInTaskbar = false;
                form.FormClosed += (s, e) =>
                {
                    if (Parent != null)
                    {
                        Parent.Controls.Remove(this);
                    }
                };
                form.TextChanged += (s, e) => Text = form.Text;
            }
            if (form != null)
            {
                // A hosted form is sized by hand and never to nothing: under Mono a shown form that
                // grows from zero size loops on its show message until the stack runs out.
                form.Dock = DockStyle.None;
                form.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                FitContent();
                Controls.Add(value);
                form.Show();
            }
            else
            {
                value.Dock = DockStyle.Fill;
                Controls.Add(value);
                value.Visible = true;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            FitContent();
        }

        private void FitContent()
        {
            if (content is Form && (content.Parent == this || content.Parent == null))
            {
                Size size = ClientSize;
                content.Bounds = new Rectangle(0, 0, Math.Max(1, size.Width), Math.Max(1, size.Height));
            }
        }
    }

    public class DocumentWindow : DockWindow
    {
        public DocumentWindow() { DockType = DockType.Document; DockState = DockState.TabbedDocument; }
        public DocumentWindow(string text) : this() { Text = text; }
    }

    public class ToolWindow : DockWindow
    {
        public ToolWindow() { DockType = DockType.ToolWindow; }
        public ToolWindow(string text) : this() { Text = text; }

        public TabItem AutoHideTab { get { return TabStripItem; } }
        public ToolStripCaptionButtons ToolCaptionButtons { get; set; } = ToolStripCaptionButtons.All;
    }

    /// <summary>Placeholder of a window that was auto-hidden in the designer.</summary>
    public class DockWindowPlaceholder : DockWindow
    {
        public DockWindowPlaceholder() { }
        public DockWindowPlaceholder(DockWindow window) { DockWindowName = window?.Name; DockWindowText = window?.Text; }
        public string DockWindowName { get; set; }
        public string DockWindowText { get; set; }
    }

    /// <summary>Tab strip of dock windows: a tab control with the element members the designer sets.</summary>
    public class DockTabStrip : TabControl, ISupportInitialize
    {
        private RootRadElement rootElement;

        public DockTabStrip()
        {
            MouseUp += (s, e) =>
            {
                for (int i = 0; i < TabCount; i++)
                {
                    bool onClose = e.Button == MouseButtons.Left && HasCloseButton(i) && CloseButtonBounds(i).Contains(e.Location);
                    if (GetTabRect(i).Contains(e.Location) && (e.Button == MouseButtons.Middle || onClose))
                    {
                        (TabPages[i] as DockWindow)?.Close();
                        break;
                    }
                }
            };
        }

        #region Close buttons

        private bool closeButtons;

        /// <summary>Draws a close mark on each tab whose item allows it; a click on the mark closes the window.</summary>
        internal bool CloseButtons
        {
            get { return closeButtons; }
            set
            {
                if (closeButtons == value)
                {
                    return;
                }
                closeButtons = value;
                DrawMode = value ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Padding = value ? new Point(14, 3) : new Point(6, 3);
                Invalidate();
            }
        }

        private bool HasCloseButton(int index)
        {
            TabPanel panel = TabPages[index] as TabPanel;
            return closeButtons && (panel == null || panel.TabStripItem.ShowCloseButton);
        }

        private Rectangle CloseButtonBounds(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - 15, tab.Top + (tab.Height - 9) / 2, 9, 9);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabCount)
            {
                return;
            }
            Rectangle tab = GetTabRect(e.Index);
            bool close = HasCloseButton(e.Index);
            Rectangle textBounds = new Rectangle(tab.X + 4, tab.Y, tab.Width - (close ? 22 : 8), tab.Height);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, textBounds, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            if (close)
            {
                Rectangle mark = CloseButtonBounds(e.Index);
                using (Pen pen = new Pen(ForeColor, 1.6f))
                {
                    e.Graphics.DrawLine(pen, mark.Left, mark.Top, mark.Right, mark.Bottom);
                    e.Graphics.DrawLine(pen, mark.Left, mark.Bottom, mark.Right, mark.Top);
                }
            }
        }

        #endregion

        public RootRadElement RootElement { get { return rootElement ?? (rootElement = new RootRadElement(this)); } }
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        public string ThemeName { get; set; }
        public bool CanUpdateChildIndex { get; set; }
        public DockWindow ActiveWindow { get { return SelectedTab as DockWindow; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DocumentTabStrip : DockTabStrip
    {
        public DocumentTabStrip() { }
        public DocumentTabStrip(RadDock dock) { }
    }

    public class ToolTabStrip : DockTabStrip
    {
        public ToolTabStrip() { }
        public ToolTabStrip(RadDock dock) { }
        public bool CaptionVisible { get; set; } = true;
    }

    /// <summary>The split container that holds the document tab strips.</summary>
    public class DocumentContainer : RadSplitContainer
    {
        public DocumentContainer()
        {
            SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
        }
    }

    public class AutoHideGroup
    {
        public List<DockWindow> Windows { get; } = new List<DockWindow>();
    }

    public class AutoHideContainer
    {
        public List<AutoHideGroup> LeftAutoHideGroups { get; } = new List<AutoHideGroup>();
        public List<AutoHideGroup> TopAutoHideGroups { get; } = new List<AutoHideGroup>();
        public List<AutoHideGroup> RightAutoHideGroups { get; } = new List<AutoHideGroup>();
        public List<AutoHideGroup> BottomAutoHideGroups { get; } = new List<AutoHideGroup>();
    }

    public class DocumentManager
    {
        public DockWindowInsertOrder DocumentInsertOrder { get; set; }
        public DockWindow ActiveDocument { get; internal set; }
    }

    public class ContextMenuService
    {
        public bool AllowDocumentContextMenu { get; set; } = true;
        public bool AllowActiveWindowListContextMenu { get; set; } = true;
        public bool AllowToolContextMenu { get; set; } = true;
        /// <summary>
        /// This stub never raises this event and never shows a context menu, so the Allow flags
        /// above change nothing. Telerik raises it before it shows a docking context menu.
        /// </summary>
        public event ContextMenuDisplayingEventHandler ContextMenuDisplaying;
    }

    /// <summary>The windows of a dock.</summary>
    public class DockWindowCollection : IEnumerable<DockWindow>
    {
        private readonly RadDock dock;

        internal DockWindowCollection(RadDock dock)
        {
            this.dock = dock;
        }

        private IEnumerable<DockWindow> All()
        {
            return RadDock.Windows(dock);
        }

        public DockWindow[] DocumentWindows { get { return All().Where(w => w.Parent is DocumentTabStrip || w.DockType == DockType.Document).ToArray(); } }
        public DockWindow[] ToolWindows { get { return All().Where(w => w.Parent is ToolTabStrip).ToArray(); } }
        public int Count { get { return All().Count(); } }

        public DockWindow this[string name] { get { return All().FirstOrDefault(w => w.Name == name); } }
        public DockWindow this[int index] { get { return All().ElementAt(index); } }

        public IEnumerator<DockWindow> GetEnumerator() { return All().ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Dock: document windows as tabs in the main document container; DockControl adds a form as a new tab.</summary>
    public class RadDock : RadSplitContainer
    {
        private DocumentContainer mainDocumentContainer;
        private DockWindow activeWindow;
        private readonly DocumentManager documentManager = new DocumentManager();

        public RadDock()
        {
            Orientation = Orientation.Vertical;
        }

        public DocumentContainer MainDocumentContainer
        {
            get { return mainDocumentContainer; }
            set { mainDocumentContainer = value; }
        }

        public DocumentManager DocumentManager { get { return documentManager; } }
        public DockWindowCollection DockWindows { get { return new DockWindowCollection(this); } }
        public AutoHideContainer SerializableAutoHideContainer { get; } = new AutoHideContainer();
        public TabStripAlignment DocumentTabsAlignment { get; set; }
        public bool ShowDocumentCloseButton
        {
            get { return showDocumentCloseButton; }
            set
            {
                showDocumentCloseButton = value;
                foreach (DocumentTabStrip strip in FindAll<DocumentTabStrip>(this))
                {
                    strip.CloseButtons = value;
                }
            }
        }

        private bool showDocumentCloseButton;
        public bool ShowToolCloseButton { get; set; }
        public bool AutoDetectMdiChildren { get; set; }
        public ContextMenuService ContextMenuService { get; } = new ContextMenuService();

        /// <summary>The dock's service of the given type (the context menu service), or null.</summary>
        public T GetService<T>() where T : class
        {
            return ContextMenuService as T;
        }

        public event DockWindowCancelEventHandler DockWindowClosing;
        public event DockWindowEventHandler DockWindowClosed;
        public event DockWindowEventHandler ActiveWindowChanged;
        public event DockWindowCancelEventHandler ActiveWindowChanging;
        public event DockWindowEventHandler DockWindowAdded;

        public DockWindow ActiveWindow
        {
            get
            {
                if (activeWindow == null || activeWindow.Parent == null)
                {
                    activeWindow = Windows(this).FirstOrDefault(w => ((TabControl)w.Parent).SelectedTab == w);
                }
                return activeWindow;
            }
            set
            {
                if (value != null)
                {
                    value.EnsureVisible();
                    SetActive(value);
                }
            }
        }

        internal static IEnumerable<DockWindow> Windows(Control root)
        {
            foreach (Control c in root.Controls)
            {
                TabControl strip = c as TabControl;
                if (strip != null)
                {
                    foreach (TabPage page in strip.TabPages)
                    {
                        DockWindow w = page as DockWindow;
                        if (w != null)
                        {
                            yield return w;
                        }
                    }
                }
                else if (!(c is Form))
                {
                    foreach (DockWindow w in Windows(c))
                    {
                        yield return w;
                    }
                }
            }
        }

        private void SetActive(DockWindow window)
        {
            if (window == activeWindow)
            {
                return;
            }
            // Before the dock is on screen a window is only recorded as active: activation and its
            // events start once the dock has a window of its own.
            bool live = IsHandleCreated;
            if (live)
            {
                DockWindowCancelEventArgs changing = new DockWindowCancelEventArgs(activeWindow, window);
                // Cancel is never read after the handlers run, so the change always goes ahead. In
                // Telerik, cancelling ActiveWindowChanging keeps the previous window active.
                ActiveWindowChanging?.Invoke(this, changing);
            }
            activeWindow = window;
            if (window != null && window.DockType == DockType.Document)
            {
                documentManager.ActiveDocument = window;
            }
            if (live)
            {
                ActiveWindowChanged?.Invoke(this, new DockWindowEventArgs(window));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Hook(e.Control);
        }

        private void Hook(Control c)
        {
            TabControl strip = c as TabControl;
            if (strip is DocumentTabStrip)
            {
                ((DocumentTabStrip)strip).CloseButtons = showDocumentCloseButton;
            }
            if (strip != null)
            {
                strip.SelectedIndexChanged -= OnStripSelected;
                strip.SelectedIndexChanged += OnStripSelected;
                return;
            }
            c.ControlAdded -= OnChildAdded;
            c.ControlAdded += OnChildAdded;
            foreach (Control child in c.Controls)
            {
                Hook(child);
            }
        }

        private void OnChildAdded(object sender, ControlEventArgs e)
        {
            Hook(e.Control);
        }

        private void OnStripSelected(object sender, EventArgs e)
        {
            if (switchingTabs)
            {
                return;
            }
            TabControl tabs = (TabControl)sender;
            if (tabs.SelectedIndex < 0 || tabs.SelectedIndex >= tabs.TabPages.Count)
            {
                return;
            }
            DockWindow w = tabs.SelectedTab as DockWindow;
            if (w != null)
            {
                SetActive(w);
            }
        }

        private DocumentTabStrip MainStrip()
        {
            Control container = (Control)mainDocumentContainer ?? this;
            DocumentTabStrip strip = Find<DocumentTabStrip>(container);
            if (strip == null)
            {
                strip = new DocumentTabStrip(this) { Dock = DockStyle.Fill };
                if (container is RadSplitContainer)
                {
                    SplitPanel holder = new SplitPanel();
                    holder.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                    holder.Controls.Add(strip);
                    strip.Dock = DockStyle.Fill;
                    container.Controls.Add(holder);
                }
                else
                {
                    container.Controls.Add(strip);
                }
                Hook(strip);
            }
            return strip;
        }

        private static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                else if (!(c is Form))
                {
                    foreach (T t in FindAll<T>(c))
                    {
                        yield return t;
                    }
                }
            }
        }

        private static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T t = c as T ?? (c is Form ? null : Find<T>(c));
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>Puts a control (usually a form) into a new window of the dock and shows it.</summary>
        public HostWindow DockControl(Control control, DockPosition position, DockType dockType)
        {
            // The position argument is ignored, and every control lands as a tab in the main
            // document strip. Telerik docks a tool window on the given side of the dock.
            HostWindow host = new HostWindow(control, dockType);
            host.DockState = dockType == DockType.Document ? DockState.TabbedDocument : DockState.Docked;
            DockTabStrip strip = MainStrip();
            if (documentManager.DocumentInsertOrder == DockWindowInsertOrder.InFront)
            {
                strip.TabPages.Insert(0, host);
            }
            else
            {
                strip.TabPages.Add(host);
            }
            DockWindowAdded?.Invoke(this, new DockWindowEventArgs(host));
            ShowWindow(strip, host);
            SetActive(host);
            return host;
        }

        private bool switchingTabs;

        /// <summary>
        /// Brings a window's tab forward. A tab put in front of the selected one takes over its index,
        /// and Mono's tab control then keeps showing the old page; stepping to another tab first
        /// makes it show the new one. A tab put in front of any other shifts the selected page off its
        /// index, and Mono leaves that page shown; so only the window's page stays visible (set
        /// through Control, as a tab page's own Visible does nothing under Mono).
        /// </summary>
        private void ShowWindow(TabControl strip, DockWindow window)
        {
            if (strip.SelectedTab == window && strip.TabCount > 1)
            {
                switchingTabs = true;
                try
                {
                    strip.SelectedIndex = strip.TabPages.IndexOf(window) == 0 ? 1 : 0;
                }
                finally
                {
                    switchingTabs = false;
                }
            }
            strip.SelectedTab = window;
            foreach (Control page in strip.TabPages)
            {
                page.Visible = page == window;
            }
        }

        public HostWindow DockControl(Control control, DockPosition position)
        {
            return DockControl(control, position, DockType.ToolWindow);
        }

        public void DockWindow(DockWindow window, DockPosition position)
        {
            // The position argument is ignored here as well. Unlike Telerik, which places the
            // window at that position, every window becomes a tab of the main document strip.
            DockTabStrip strip = MainStrip();
            strip.TabPages.Add(window);
            ShowWindow(strip, window);
            SetActive(window);
        }

        public void AddDocument(DockWindow window)
        {
            DockWindow(window, DockPosition.Fill);
        }

        public void ActivateWindow(DockWindow window)
        {
            ActiveWindow = window;
        }

        public void RemoveAllDocumentWindows()
        {
            foreach (DockWindow w in DockWindows.DocumentWindows)
            {
                CloseWindow(w);
            }
        }

        /// <summary>Closes a window: asks the handlers, closes a hosted form, and takes the tab away.</summary>
        internal void CloseWindow(DockWindow window)
        {
            DockWindowCancelEventArgs args = new DockWindowCancelEventArgs(window);
            DockWindowClosing?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            HostWindow host = window as HostWindow;
            Form form = host?.Content as Form;
            TabControl strip = window.Parent as TabControl;
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                if (!form.IsDisposed && form.Visible && window.Parent != null)
                {
                    return;
                }
            }
            if (window.Parent != null)
            {
                window.Parent.Controls.Remove(window);
            }
            // Mono's tab control gives a closed tab's index to the next page and leaves that page hidden.
            strip?.SelectedTab?.Show();
            if (activeWindow == window)
            {
                activeWindow = null;
                SetActive(strip != null ? strip.SelectedTab as DockWindow : null);
            }
            DockWindowClosed?.Invoke(this, new DockWindowEventArgs(window));
        }

        public void CloseWindow(DockWindow window, bool force)
        {
            CloseWindow(window);
        }
    }

    public class DockWindowEventArgs : EventArgs
    {
        public DockWindowEventArgs(DockWindow window) { DockWindow = window; }
        public DockWindow DockWindow { get; }
    }

    public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);

    public class DockWindowCancelEventArgs : CancelEventArgs
    {
        public DockWindowCancelEventArgs(DockWindow window) { NewWindow = window; DockWindow = window; }
        public DockWindowCancelEventArgs(DockWindow oldWindow, DockWindow newWindow) { OldWindow = oldWindow; NewWindow = newWindow; DockWindow = newWindow; }
        public DockWindow DockWindow { get; }
        public DockWindow OldWindow { get; }
        public DockWindow NewWindow { get; }
    }

    public delegate void DockWindowCancelEventHandler(object sender, DockWindowCancelEventArgs e);

    public class ContextMenuDisplayingEventArgs : CancelEventArgs
    {
        public ContextMenuDisplayingEventArgs(DockWindow window, ContextMenuType type, List<RadMenuItemBase> items) { DockWindow = window; MenuType = type; MenuItems = items; }
        public DockWindow DockWindow { get; }
        public ContextMenuType MenuType { get; }
        public List<RadMenuItemBase> MenuItems { get; }
    }

    public delegate void ContextMenuDisplayingEventHandler(object sender, ContextMenuDisplayingEventArgs e);
}
