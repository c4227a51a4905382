// Stand-in for the host client's BrariVan.Core.Localization, written from the add-in's calls.
namespace BrariVan.Core.Localization
{
    public static class DevExpressCommon
    {
    }

    public static class Inventory
    {
    }

}
