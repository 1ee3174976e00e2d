// Stand-in for DevExpress's controls (DevExpress.XtraTab): only the members the plug-in uses, on TabControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// This stub's version carries no pages. DevExpress's TabPageChangedEventArgs gives both the
    /// new page and the previous one.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public class PageAppearance
    {
        private readonly AppearanceObject pageClient = new AppearanceObject();
        public AppearanceObject PageClient { get { return pageClient; } }
    }

    public class XtraTabPage : TabPage
    {
        private readonly PageAppearance appearance = new PageAppearance();
        public PageAppearance Appearance { get { return appearance; } }
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl owner;

        public XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return owner.BasePages.Count; } }
        public XtraTabPage this[int index] { get { return (XtraTabPage)owner.BasePages[index]; } }

        public void AddRange(XtraTabPage[] pages)
        {
            owner.BasePages.AddRange(pages);
        }

        public bool Contains(XtraTabPage page)
        {
            return owner.BasePages.Contains(page);
        }

        public void Remove(XtraTabPage page)
        {
            owner.BasePages.Remove(page);
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection pages;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        internal TabPageCollection BasePages { get { return base.TabPages; } }

        public new XtraTabPageCollection TabPages { get { return pages; } }

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
