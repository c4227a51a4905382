// Stand-in for the host client's grid and search windows of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanGrid : System.Windows.Forms.UserControl
    {
        public event EventHandler<GridDataChangedEventArgs> GridDataChanged;
        public event EventHandler<PreviewEventArgs> Previewing;
        public event EventHandler<RowChangedEventArgs> SelectedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        public void DeleteRows(int[] ids) { throw new NotImplementedException(); }
        public void InitializeGrid(object credentials, object associatedAssets) { throw new NotImplementedException(); }
        public void InitializeGrid(object credentials) { throw new NotImplementedException(); }
        public void LoadComponentSettings() { throw new NotImplementedException(); }
        public void RefreshData(object arg1) { throw new NotImplementedException(); }
        public object SelectedValue(string isRetiredColumnFieldName) { throw new NotImplementedException(); }
        public BrariVanGrid_ActiveView ActiveView { get; set; }
        public BrariVanGrid_ActiveViewDefinition ActiveViewDefinition { get; set; }
        public bool AllowAutoRefresh { get; set; }
        public bool AllowPreviewing { get; set; }
        public bool AllowViewManagement { get; set; }
        public BrariVanGrid_Grid Grid { get; set; }
        public bool IsDataRowActive { get; set; }
        public BrariVanGrid_MetadataIds MetadataIds { get; set; }
        public bool MultiSelect { get; set; }
        public BrariVanGrid_Renderer Renderer { get; set; }
        public bool SaveSettings { get; set; }
        public BrariVanDataRow SelectedDataRow { get; set; }
        public int SelectedDataRowCount { get; set; }
        public IEnumerable<BrariVanDataRow> SelectedDataRows { get; set; }
        public object SelectedRow { get; set; }
        public int SelectedRowCount { get; set; }
        public object[] SelectedRows { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowBestFitAllColumns { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowStatus { get; set; }
        public bool StoreFilter { get; set; }
        public BrariVanGrid_ViewDefinitions ViewDefinitions { get; set; }
        public string ViewKey { get; set; }
        public object ViewManagementType { get; set; }
        public ToolStripItem[] ViewMenuItems { get; set; }
    }

    public class BrariVanGrid_ActiveView
    {
        public void ClearSelection() { throw new NotImplementedException(); }
        public void DeleteSelectedRows() { throw new NotImplementedException(); }
    }

    public class BrariVanGrid_ActiveViewDefinition
    {
        public string Filter { get; set; }
        public BrariVanGrid_ActiveViewDefinition_HiddenFields HiddenFields { get; set; }
        public BrariVanGrid_ActiveViewDefinition_KeyFields KeyFields { get; set; }
        public BrariVanGrid_ActiveViewDefinition_UnboundFields UnboundFields { get; set; }
    }

    public class BrariVanGrid_ActiveViewDefinition_HiddenFields
    {
        public void Add(FieldObject fieldObject) { throw new NotImplementedException(); }
        public void CopyItems(BrariVanGrid_ActiveViewDefinition_HiddenFields hiddenFields) { throw new NotImplementedException(); }
    }

    public class BrariVanGrid_ActiveViewDefinition_KeyFields
    {
        public void Add(FieldObject fieldObject) { throw new NotImplementedException(); }
        public void CopyItems(BrariVanGrid_ActiveViewDefinition_KeyFields keyFields) { throw new NotImplementedException(); }
    }

    public class BrariVanGrid_ActiveViewDefinition_UnboundFields
    {
        public void Add(UnboundFieldObject unboundFieldObject) { throw new NotImplementedException(); }
        public void CopyItems(BrariVanGrid_ActiveViewDefinition_UnboundFields unboundFields) { throw new NotImplementedException(); }
    }

    public class BrariVanGrid_Grid
    {
        public void RefreshDataSource() { throw new NotImplementedException(); }
        public object DataSource { get; set; }
        public object MainView { get; set; }
    }

    public class BrariVanGrid_MetadataIds
    {
        public void Add(MetadataContainer grid_MetadataContainer) { throw new NotImplementedException(); }
    }

    public class BrariVanGrid_Renderer
    {
        public object Source { get; set; }
    }

    public class BrariVanGrid_ViewDefinitions
    {
        public void Add(ViewDefinition viewDefinition1) { throw new NotImplementedException(); }
        public int Count { get; set; }
        public BrariVanGrid_ActiveViewDefinition this[int arg1] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanGridView
    {
        public void BeginSelection() { throw new NotImplementedException(); }
        public void ClearSelection() { throw new NotImplementedException(); }
        public void EndSelection() { throw new NotImplementedException(); }
        public int GetRowHandle(int handle) { throw new NotImplementedException(); }
        public void SelectRow(int index) { throw new NotImplementedException(); }
    }

    public class BrariVanSearchToolStripPanel : BrariVan.Application.Framework.WinForms.BrariVanToolStripPanel
    {
        public BrariVanSearchToolStripPanel(string searchToolStripSettingsKey) { }
        public EntitySearchItem SelectedEntitySearchItem { get; set; }
        public BrariVanSearchToolStripPanel() { }
    }

    public class BrariVanSettingsProvider
    {
        public void Reset(object arg1) { throw new NotImplementedException(); }
    }

    public class EntitySearchControl : System.Windows.Forms.UserControl
    {
        public object ButtonAccessibleDefaultActionDescription { get; set; }
        public object ButtonAccessibleDescription { get; set; }
        public object ButtonAccessibleName { get; set; }
        public AccessibleRole ButtonAccessibleRole { get; set; }
        public string Caption { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }
        public object EntitySearchItem { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public bool IsHyperLink { get; set; }
        public bool IsValidationEnabled { get; set; }
        public string ValueMember { get; set; }
    }

    public class EntitySearchDialog : System.Windows.Forms.Form
    {
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }
        public EntitySearchItem EntitySearchItem { get; set; }
        public int HelpContextId { get; set; }
        public Dictionary<string, object> SearchAttributes { get; set; }
        public object SelectedEntity { get; set; }
    }

    public class FieldObject
    {
        public FieldObject(string arg1, bool arg2) { }
        public FieldObject() { }
        public FieldObject(string arg1) { }
        public string FieldName { get; set; }
        public bool IsPrimaryKey { get; set; }
    }

    public class GridDataChangedEventArgs : System.EventArgs
    {
    }

    public class ModuleSearchDialog : System.Windows.Forms.Form
    {
        public EntitySearchItem EntitySearchItem { get; set; }
    }

    public class PreviewEventArgs : System.EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RowChangedEventArgs : System.EventArgs
    {
    }

    public class SearchWaitDialog : System.Windows.Forms.Form
    {
        public SearchWaitDialog(Form parentForm, SearchEventHandler searchEventHandler) { }
        public bool DialogCanceled { get; set; }
        public SearchWaitDialog() { }
    }

    public class UnboundFieldObject : BrariVan.Application.Framework.WinForms.FieldObject
    {
        public UnboundFieldObject(string arg1, object @string, string arg3) { }
        public UnboundFieldObject() { }
        public string DisplayMember { get; set; }
    }

    public class ViewComboBox : System.Windows.Forms.ComboBox
    {
        public BrariVanGrid Grid { get; set; }
    }

    public class ViewDefinition
    {
        public ViewDefinition_DefaultFields DefaultFields { get; set; }
        public string Filter { get; set; }
        public ViewDefinition_HiddenFields HiddenFields { get; set; }
        public bool HideKeyFields { get; set; }
        public ViewDefinition_KeyFields KeyFields { get; set; }
        public int MaxFilterValues { get; set; }
        public int MaxRows { get; set; }
        public string MetaDataKey { get; set; }
        public string TableName { get; set; }
        public ViewDefinition_UnboundFields UnboundFields { get; set; }
    }

    public class ViewDefinition_DefaultFields
    {
        public void Add(FieldObject fieldObject1) { throw new NotImplementedException(); }
    }

    public class ViewDefinition_HiddenFields
    {
        public void Add(FieldObject fieldObject1) { throw new NotImplementedException(); }
    }

    public class ViewDefinition_KeyFields
    {
        public void Add(FieldObject fieldObject3) { throw new NotImplementedException(); }
    }

    public class ViewDefinition_UnboundFields
    {
        public void Add(UnboundFieldObject unboundFieldObject1) { throw new NotImplementedException(); }
    }

    public enum ViewManagementType
    {
        Default, None, SpecifiedStatic
    }

}
