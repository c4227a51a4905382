// Stand-in for the host client's search items and search commands of BrariVan.Application.Framework.AOM, written from the add-in's calls.
namespace BrariVan.Application.Framework.AOM
{
    /// <summary>A module's search items; a key finds the item of that key, or null.</summary>
    public class EntitySearchItemCollection : List<EntitySearchItem>
    {
        public EntitySearchItem this[string key] { get { return Find(item => item.Key == key); } }
    }

    /// <summary>
    /// What a search dialog searches: the module, the commands that search, convert, create, edit
    /// and preview, the grid and view it shows, and the rights it needs.
    /// </summary>
    public class EntitySearchItem
    {
        public EntitySearchItem() { HiddenFields = new List<string>(); IsVisible = true; }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }
        public bool AllowPreviewing { get; set; }
        public object ColumnWidths { get; set; }
        public string CreateCommandName { get; set; }
        public string DataRowConversionCommandName { get; set; }
        public string DefaultViewNameForSystemViewDropDownOnEntitySearchDialog { get; set; }
        public object DisplayName { get; set; }
        public string EditCommandName { get; set; }
        public EntitySearchMetadata EntitySearchMetadata { get; set; }
        public string GridTableName { get; set; }
        public string GridViewKey { get; set; }
        public int HelpContextId { get; set; }
        public List<string> HiddenFields { get; private set; }
        public Bitmap Image { get; set; }
        public bool IsVisible { get; set; }
        public string Key { get; set; }
        public string MetaDataKey { get; set; }
        public ApplicationModule Module { get; set; }
        public bool MultiSelectOnEntitySearchDialog { get; set; }
        public string SearchCommandName { get; set; }
        public bool ShowAllResultsOnStartupOnEntitySearchDialog { get; set; }
        public string ShowItemPreviewCommandName { get; set; }
        public bool ShowNewButtonOnEntitySearchDialog { get; set; }
        public bool ShowSystemViewDropDownOnEntitySearchDialog { get; set; }
        public SecurableOperation ViewSecurableOperation { get; set; }
    }

    public class EntitySearchMetadata
    {
        public int AcceptButtonIdForEntitySearch { get; set; }
        public int AcceptButtonIdForModuleSearch { get; set; }
        public int CancelButtonId { get; set; }
        public int DescriptionLabelId { get; set; }
        public int FormId { get; set; }
        public int GridLabelId { get; set; }
        public int GridViewComboBoxId { get; set; }
        public int HelpButtonId { get; set; }
        public int NewButtinId { get; set; }
        public int SearchButtonId { get; set; }
        public int SearchInComboBoxId { get; set; }
        public int SearchTextBoxId { get; set; }
    }

    /// <summary>A command that searches for SearchString (with SearchAttributes) and puts the found rows, a DataSet, in Result.</summary>
    public abstract class SearchCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        protected SearchCommand(ApplicationModule module) : base(module) { SearchAttributes = new Dictionary<string, object>(); }
        public Dictionary<string, object> SearchAttributes { get; set; }
        public string SearchString { get; set; }
    }

}
