// Stand-in for the DevExpress control suite's DevExpress.XtraNavBar (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// A navigation bar on a vertical tool strip: each group's caption, then the items its links
    /// name. Hidden groups and their items are left out.
    /// </summary>
    public class NavBarControl : System.Windows.Forms.ToolStrip, ISupportInitialize
    {
        int _updates;

        public NavBarControl()
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            GripStyle = ToolStripGripStyle.Hidden;
            Groups = new NavBarGroupCollection(this);
            Items = new List<BrariVanNavBarItem>();
        }

        public BrariVanNavBarGroup ActiveGroup { get; set; }
        public NavBarGroupCollection Groups { get; private set; }
        public new List<BrariVanNavBarItem> Items { get; private set; }
        public XPExplorerBarViewInfoRegistrator View { get; set; }

        public void BeginUpdate() { _updates++; }

        public void EndUpdate()
        {
            if (_updates > 0) _updates--;
            Arrange();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Lays out the groups and their items again.</summary>
        internal void Arrange()
        {
            if (_updates > 0) return;
            SuspendLayout();
            base.Items.Clear();
            foreach (BrariVanNavBarGroup group in Groups)
            {
                if (!group.Visible) continue;
                base.Items.Add(group);
                foreach (NavBarItemLink link in group.ItemLinks) base.Items.Add(link.Item);
            }
            ResumeLayout();
        }
    }

    public class NavBarGroupCollection : List<BrariVanNavBarGroup>
    {
        readonly NavBarControl _navBar;

        public NavBarGroupCollection(NavBarControl navBar) { _navBar = navBar; }

        public new void Add(BrariVanNavBarGroup group)
        {
            group.NavBar = _navBar;
            base.Add(group);
            _navBar.Arrange();
        }

        public new void Clear()
        {
            base.Clear();
            _navBar.Arrange();
        }
    }

    public enum NavBarGroupStyle
    {
        SmallIconsText
    }

    /// <summary>A group's link to an item of the bar.</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(BrariVanNavBarItem item) { Item = item; }
        public BrariVanNavBarItem Item { get; private set; }
    }

    public class NavBarLinkEventArgs : System.EventArgs
    {
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

}
