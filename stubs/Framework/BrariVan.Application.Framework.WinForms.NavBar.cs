// Stand-in for the host client's navigation bar controls of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A group of a NavBarControl: its caption heads its item links.</summary>
    public class BrariVanNavBarGroup : System.Windows.Forms.ToolStripLabel
    {
        public BrariVanNavBarGroup()
        {
            ItemLinks = new BrariVanNavBarGroupItemLinks(this);
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        }

        public string Caption { get { return Text; } set { Text = value; } }
        public bool Expanded { get; set; }
        public object GroupStyle { get; set; }
        public BrariVanNavBarGroupItemLinks ItemLinks { get; private set; }
        internal NavBarControl NavBar { get; set; }

        public new bool Visible
        {
            get { return Available; }
            set { Available = value; if (NavBar != null) NavBar.Arrange(); }
        }
    }

    /// <summary>The links of a group to its items.</summary>
    public class BrariVanNavBarGroupItemLinks : List<NavBarItemLink>
    {
        readonly BrariVanNavBarGroup _group;

        public BrariVanNavBarGroupItemLinks(BrariVanNavBarGroup group) { _group = group; }

        public new void Add(NavBarItemLink link)
        {
            base.Add(link);
            if (_group.NavBar != null) _group.NavBar.Arrange();
        }
    }

    /// <summary>An item of a navigation bar: a link with a small image; a click raises LinkClicked.</summary>
    public class BrariVanNavBarItem : System.Windows.Forms.ToolStripButton
    {
        public BrariVanNavBarItem()
        {
            Appearance = new BrariVanNavBarItemAppearance();
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public event NavBarLinkEventHandler LinkClicked;
        public BrariVanNavBarItemAppearance Appearance { get; private set; }
        public string Caption { get { return Text; } set { Text = value; } }
        public Image SmallImage { get { return Image; } set { Image = value; } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs());
        }
    }

    public class BrariVanNavBarItemAppearance
    {
        public BrariVanNavBarItemAppearance()
        {
            Options = new BrariVanNavBarItemAppearanceOptions();
            TextOptions = new BrariVanNavBarItemTextOptions();
        }

        public BrariVanNavBarItemAppearanceOptions Options { get; private set; }
        public BrariVanNavBarItemTextOptions TextOptions { get; private set; }
    }

    public class BrariVanNavBarItemAppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class BrariVanNavBarItemTextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

}
