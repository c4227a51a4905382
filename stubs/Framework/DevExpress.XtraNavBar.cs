// Stand-in for the DevExpress control suite's DevExpress.XtraNavBar (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraNavBar
{
    public class NavBarControl : System.Windows.Forms.Control
    {
        public void BeginUpdate() { throw new NotImplementedException(); }
        public void EndUpdate() { throw new NotImplementedException(); }
        public BrariVanNavBarGroup ActiveGroup { get; set; }
        public NavBarControl_Groups Groups { get; set; }
        public NavBarControl_Items Items { get; set; }
        public XPExplorerBarViewInfoRegistrator View { get; set; }
    }

    public class NavBarControl_Groups
    {
        public void Add(BrariVanNavBarGroup group) { throw new NotImplementedException(); }
        public void Clear() { throw new NotImplementedException(); }
    }

    public class NavBarControl_Items
    {
        public void Add(BrariVanNavBarItem navBarItem) { throw new NotImplementedException(); }
        public void Clear() { throw new NotImplementedException(); }
    }

    public enum NavBarGroupStyle
    {
        SmallIconsText
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(BrariVanNavBarItem navBarItem) { }
        public NavBarItemLink() { }
    }

    public class NavBarLinkEventArgs : System.EventArgs
    {
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

}
