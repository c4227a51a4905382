// Stand-in for the host client's navigation bar controls of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanNavBarGroup
    {
        public string Caption { get; set; }
        public bool Expanded { get; set; }
        public object GroupStyle { get; set; }
        public BrariVanNavBarGroup_ItemLinks ItemLinks { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
    }

    public class BrariVanNavBarGroup_ItemLinks
    {
        public void Add(NavBarItemLink navBarItemLink) { throw new NotImplementedException(); }
        public int Count { get; set; }
    }

    public class BrariVanNavBarItem
    {
        public event NavBarLinkEventHandler LinkClicked;
        public BrariVanNavBarItem_Appearance Appearance { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public Image SmallImage { get; set; }
    }

    public class BrariVanNavBarItem_Appearance
    {
        public BrariVanNavBarItem_Appearance_Options Options { get; set; }
        public BrariVanNavBarItem_Appearance_TextOptions TextOptions { get; set; }
    }

    public class BrariVanNavBarItem_Appearance_Options
    {
        public bool UseTextOptions { get; set; }
    }

    public class BrariVanNavBarItem_Appearance_TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

}
