// Stand-in for DevExpress XtraTab (not served here): a WinForms tab control whose SelectedTabPage
// and SelectedPageChanged follow the selected tab.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    /// <summary>
    /// XtraTabPage here is a plain WinForms TabPage, and nothing reads its ImageOptions, so no
    /// image appears on the tab, whereas a DevExpress tab page shows the image set there.
    /// </summary>
    public class XtraTabPage : TabPage
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shownPage, pendingPage;

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>The selected page; a page not added yet is selected once it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                pendingPage = value != null && !TabPages.Contains(value) ? value : null;
                if (pendingPage == null)
                    SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == pendingPage)
                SelectedTabPage = pendingPage;
            else if (shownPage == null)
                shownPage = SelectedTabPage;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = shownPage;
            shownPage = SelectedTabPage;
            if (previous != shownPage)
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, shownPage));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
