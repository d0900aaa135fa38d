// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum PageViewMode { Strip, Stack, Outlook, ExplorerBar, Backstage }
    public enum StripViewButtons { None = 0, Scroll = 1, ItemList = 2, Close = 4, LeftScroll = 8, RightScroll = 16, Auto = 32, All = 63 }
    public enum StripViewAlignment { Top, Left, Right, Bottom }
    public enum StripViewNewItemVisibility { Hidden, Front, End }
    public enum PageViewContentOrientation { Auto, Horizontal, Vertical180, Vertical90, Vertical270, Horizontal180 }
    public enum TabStripAlignment { Default, Top, Left, Right, Bottom }
    public enum TabPositions { Top, Left, Right, Bottom }

    /// <summary>The tab of a page.</summary>
    public class RadPageViewItem : LightVisualElement
    {
        internal RadPageViewPage Page { get; set; }
        public StripViewButtonsPanel ButtonsPanel { get; } = new StripViewButtonsPanel();
        public bool IsSelected { get { return Page?.Owner?.SelectedPage == Page; } }

        protected override void OnVisibilityChanged()
        {
            Page?.Owner?.RefreshTabs();
        }
    }

    public class StripViewButtonsPanel : LightVisualElement
    {
        public RadPageViewStripButtonElement CloseButton { get; } = new RadPageViewStripButtonElement();
    }

    public class RadPageViewStripItem : RadPageViewItem { }

    public class RadPageViewElement : LightVisualElement
    {
        internal RadPageView Owner { get; set; }
        public RadPageViewItem NewItem { get; } = new RadPageViewItem();
        /// <summary>
        /// This value is only stored, and no tab gets a close button, because the underlying
        /// TabControl draws none. In Telerik, setting it to true shows a close button on each tab.
        /// </summary>
        public bool ShowItemCloseButton { get; set; }
        public StripViewButtons StripButtons { get; set; }
        public StripViewAlignment StripAlignment { get { return Owner != null ? Owner.StripAlignment : StripViewAlignment.Top; } set { if (Owner != null) { Owner.StripAlignment = value; } } }
        public PageViewContentOrientation ItemContentOrientation { get; set; }
        public StripViewNewItemVisibility NewItemVisibility { get; set; }
        public int ItemSpacing { get; set; }
        public Padding ContentArea { get; set; }
    }

    public class RadPageViewStripElement : RadPageViewElement { }

    public class RadPageViewBackstageElement : RadPageViewStripElement { }

    public class RadPageViewStripButtonElement : LightVisualElement { }

    /// <summary>A page: a tab page of the page view.</summary>
    public class RadPageViewPage : TabPage
    {
        private readonly RadPageViewItem item = new RadPageViewItem();

        public RadPageViewPage()
        {
            item.Page = this;
        }

        public RadPageViewPage(string text) : this()
        {
            Text = text;
        }

        internal RadPageView Owner { get; set; }

        public RadPageViewItem Item { get { return item; } }
        public Image Image { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsContentVisible { get { return Owner?.SelectedPage == this; } }
        public Size ItemSize { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; item.Text = value; }
        }
    }

    /// <summary>The pages of a page view, in order, whether their tabs are shown or not.</summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView owner;
        internal readonly List<RadPageViewPage> List = new List<RadPageViewPage>();

        internal RadPageViewPageCollection(RadPageView owner)
        {
            this.owner = owner;
        }

        public int Count { get { return List.Count; } }
        public RadPageViewPage this[int index] { get { return List[index]; } }
        public RadPageViewPage this[string name] { get { return List.FirstOrDefault(p => p.Name == name); } }

        public void Add(RadPageViewPage page) { owner.Controls.Add(page); }
        public void Insert(int index, RadPageViewPage page) { owner.InsertPage(index, page); }
        public void Remove(RadPageViewPage page) { owner.RemovePage(page); }
        public void RemoveAt(int index) { owner.RemovePage(List[index]); }
        public bool Contains(RadPageViewPage page) { return List.Contains(page); }
        public int IndexOf(RadPageViewPage page) { return List.IndexOf(page); }
        public void Clear() { foreach (RadPageViewPage p in List.ToList()) { owner.RemovePage(p); } }
        public void ChangeIndex(RadPageViewPage page, int newIndex) { List.Remove(page); List.Insert(Math.Min(newIndex, List.Count), page); owner.RefreshTabs(); }

        public IEnumerator<RadPageViewPage> GetEnumerator() { return List.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    public class RadPageViewEventArgs : EventArgs
    {
        public RadPageViewEventArgs(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    /// <summary>Page view: a tab control whose pages can be hidden, with the page view events.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewPageCollection pages;
        private RootRadElement rootElement;
        private readonly RadPageViewStripElement viewElement = new RadPageViewStripElement();
        private PageViewMode viewMode;
        private StripViewAlignment stripAlignment;
        private bool refreshing;
        private RadPageViewPage lastSelected;

        public RadPageView()
        {
            pages = new RadPageViewPageCollection(this);
            viewElement.Owner = this;
        }

        public RootRadElement RootElement
        {
            get
            {
                if (rootElement == null)
                {
                    rootElement = new RootRadElement(this);
                    rootElement.SetPlaceholderType("0/0/1/0", typeof(RadPageViewStripButtonElement));
                    rootElement.SetPlaceholderType("0/0/1/1", typeof(RadPageViewStripButtonElement));
                    rootElement.SetPlaceholderType("0/0/1/2", typeof(RadPageViewStripButtonElement));
                    rootElement.SetPlaceholderType("0/0/1/3", typeof(RadPageViewStripButtonElement));
                    rootElement.Children.Add(viewElement);
                }
                return rootElement;
            }
        }

        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }

        public RadPageViewPageCollection Pages { get { return pages; } }
        public RadPageViewElement ViewElement { get { return viewElement; } }
        /// <summary>
        /// The theme name is only stored and no styling follows. In Telerik, setting it restyles
        /// the control.
        /// </summary>
        public string ThemeName { get; set; }
        public bool EnableTheming { get; set; } = true;
        public Color PageBackColor { get; set; }
        public string DefaultPage { get; set; }
        public bool AutoScroll { get; set; }

        /// <summary>Space around the page content; kept.</summary>
        public new Padding Padding { get; set; }

        /// <summary>
        /// Setting the mode here only moves the tabs to the left for Backstage. ViewElement stays
        /// the same strip element, and the control still draws as a plain TabControl. Telerik
        /// instead swaps in a view element of the mode's own kind, such as stack, Outlook or
        /// explorer bar.
        /// </summary>
        public PageViewMode ViewMode
        {
            get { return viewMode; }
            set { viewMode = value; if (value == PageViewMode.Backstage) { StripAlignment = StripViewAlignment.Left; } }
        }

        internal StripViewAlignment StripAlignment
        {
            get { return stripAlignment; }
            set
            {
                stripAlignment = value;
                Alignment = value == StripViewAlignment.Left ? TabAlignment.Left : value == StripViewAlignment.Right ? TabAlignment.Right : value == StripViewAlignment.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { if (value != null && TabPages.Contains(value)) { SelectedTab = value; } }
        }

        public event EventHandler SelectedPageChanged;
        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler<RadPageViewCancelEventArgs> PageRemoving;
        public event EventHandler<RadPageViewEventArgs> PageRemoved;
        public event EventHandler<RadPageViewEventArgs> PageAdded;
        /// <summary>
        /// This stub never raises this event, and NewItemVisibility is only stored. Telerik raises
        /// it when the user clicks the new-page item that NewItemVisibility shows.
        /// </summary>
        public event EventHandler NewPageRequested;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page != null && !refreshing && !pages.List.Contains(page))
            {
                page.Owner = this;
                pages.List.Add(page);
                PageAdded?.Invoke(this, new RadPageViewEventArgs(page));
                if (page.Item.Visibility != ElementVisibility.Visible)
                {
                    RefreshTabs();
                }
            }
        }

        internal void InsertPage(int index, RadPageViewPage page)
        {
            page.Owner = this;
            pages.List.Insert(Math.Min(index, pages.List.Count), page);
            RefreshTabs();
            PageAdded?.Invoke(this, new RadPageViewEventArgs(page));
        }

        internal void RemovePage(RadPageViewPage page)
        {
            RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(page);
            PageRemoving?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            pages.List.Remove(page);
            refreshing = true;
            try
            {
                TabPages.Remove(page);
            }
            finally
            {
                refreshing = false;
            }
            PageRemoved?.Invoke(this, new RadPageViewEventArgs(page));
        }

        /// <summary>Shows the tabs of the pages whose item is visible, in page order.</summary>
        internal void RefreshTabs()
        {
            if (refreshing)
            {
                return;
            }
            RadPageViewPage selected = SelectedPage;
            refreshing = true;
            try
            {
                List<RadPageViewPage> shown = pages.List.Where(p => p.Item.Visibility == ElementVisibility.Visible).ToList();
                if (shown.SequenceEqual(TabPages.Cast<TabPage>().OfType<RadPageViewPage>()))
                {
                    return;
                }
                SuspendLayout();
                TabPages.Clear();
                foreach (RadPageViewPage p in shown)
                {
                    TabPages.Add(p);
                }
                if (selected != null && shown.Contains(selected))
                {
                    SelectedTab = selected;
                }
                ResumeLayout();
            }
            finally
            {
                refreshing = false;
            }
            if (SelectedPage != selected)
            {
                lastSelected = SelectedPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (refreshing || e.TabPage == null)
            {
                return;
            }
            RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(e.TabPage as RadPageViewPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (refreshing)
            {
                return;
            }
            if (SelectedPage != lastSelected)
            {
                lastSelected = SelectedPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Tab panel of the older tab strip.</summary>
    public class TabPanel : TabPage
    {
        public TabItem TabStripItem { get; } = new TabItem();
    }

    public class TabItem : LightVisualElement
    {
        public bool ShowCloseButton { get; set; } = true;
    }
}
