// Stand-in for the host client's labelled editors, lookup commands and attachments control of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    public class AttachmentCountChangedEventArgs : System.EventArgs
    {
    }

    public class BrariVanAttachmentsControl : System.Windows.Forms.UserControl
    {
        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged;
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        public void LoadComponentSettings() { throw new NotImplementedException(); }
        public void SynchronizeAttachments() { throw new NotImplementedException(); }
        public int AttachmentCount { get; set; }
        public AttachmentHandler AttachmentHandler { get; set; }
        public string AttachmentRepository { get; set; }
        public bool AutoArrange { get; set; }
        public object BaseAttachmentType { get; set; }
        public object EntityId { get; set; }
        public bool IsSynchronizationEnabled { get; set; }
        public BrariVanAttachmentsControl_MetadataIds MetadataIds { get; set; }
        public bool SaveSettings { get; set; }
        public string SettingsKey { get; set; }
        public bool TextOnly { get; set; }
        public string UserSettingsKey { get; set; }
        public bool WrapText { get; set; }
    }

    public class BrariVanAttachmentsControl_MetadataIds
    {
        public void Add(MetadataLeaf insertButton) { throw new NotImplementedException(); }
    }

    public class BrariVanButton : System.Windows.Forms.Button
    {
    }

    public class BrariVanCheckBox : System.Windows.Forms.CheckBox
    {
    }

    public class BrariVanGroupBox : System.Windows.Forms.GroupBox
    {
    }

    public class BrariVanLabel : System.Windows.Forms.Label
    {
        public bool IsRequired { get; set; }
    }

    public class BrariVanLabeledComboBox : System.Windows.Forms.UserControl
    {
        public event EventHandler SelectedIndexChanged;
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }
        public string Caption { get; set; }
        public object ComboBox { get; set; }
        public CreateEntityCommand CreateEntityCommand { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public bool IsHyperLink { get; set; }
        public IEnumerable<WorkOrderTypeInfo> Items { get; set; }
        public WorkOrderTypeInfo SelectedItem { get; set; }
        public bool UpdateCollection { get; set; }
        public string ValueMember { get; set; }
    }

    public class BrariVanLabeledDateTimePicker : System.Windows.Forms.UserControl
    {
        public string Caption { get; set; }
        public DateTime DateTime { get; set; }
        public string DisplayFormatString { get; set; }
        public string EditFormatString { get; set; }
        public string EditMask { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
    }

    public class BrariVanLabeledMemo : System.Windows.Forms.UserControl
    {
        public string Caption { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public BrariVanLabeledMemo_TextBox TextBox { get; set; }
    }

    public class BrariVanLabeledMemo_TextBox
    {
        public event EventHandler TextChanged;
    }

    public class BrariVanLabeledNumericUpDown : System.Windows.Forms.UserControl
    {
        public string Caption { get; set; }
        public BrariVanLabeledNumericUpDown_Control Control { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public decimal Increment { get; set; }
        public decimal Maximum { get; set; }
        public decimal Minimum { get; set; }
        public BrariVanLabeledNumericUpDown_UpDown UpDown { get; set; }
        public decimal Value { get; set; }
    }

    public class BrariVanLabeledNumericUpDown_Control
    {
        public event EventHandler TextChanged;
    }

    public class BrariVanLabeledNumericUpDown_UpDown
    {
        public event EventHandler ValueChanged;
    }

    public class BrariVanLabeledTextBox : System.Windows.Forms.UserControl
    {
        public string Caption { get; set; }
        public bool CausesDirty { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public bool InheritReadOnly { get; set; }
        public bool ReadOnly { get; set; }
        public BrariVanLabeledTextBox_TextBox TextBox { get; set; }
    }

    public class BrariVanLabeledTextBox_TextBox
    {
        public event EventHandler TextChanged;
    }

    public class BrariVanLinkableComboBox : System.Windows.Forms.UserControl
    {
    }

    public class BrariVanMemo : System.Windows.Forms.TextBox
    {
    }

    public class BrariVanNumericUpDown : System.Windows.Forms.NumericUpDown
    {
    }

    public abstract class ComboBoxOpenEntityCommand<TInfo, TEntity> : BrariVan.Application.Framework.AOM.ApplicationCommand where TInfo : InfoObject where TEntity : class
    {
        public ComboBoxOpenEntityCommand(ApplicationModule module) : base(module) { }
        public void DisplayItemNotInLookupTableMessage(string name, int lookupTableNameMetadataId) { throw new NotImplementedException(); }
        protected abstract TEntity GetBOMObject(DBSession dbSession, TInfo tInfoObject);
        protected abstract TInfo GetInfoObject(DBSession dbSession, int Id);
        public TEntity RetrieveBOMObject(TInfo infoObject) { throw new NotImplementedException(); }
        public TInfo RetrieveInfoObject(object id) { throw new NotImplementedException(); }
        public void ValidateAdministratorAuthorization() { throw new NotImplementedException(); }
        public TInfo InfoObject { get; set; }
        public TInfo ModifiedInfoObject { get; set; }
        public ComboBoxOpenEntityCommand() { }
    }

    public abstract class CreateEntityCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public CreateEntityCommand(ApplicationModule module) : base(module) { }
        protected virtual object GetInfoObject(DBSession dbSession, int Id) { throw new NotImplementedException(); }
        public object RefreshInfoObject(object id) { throw new NotImplementedException(); }
        public void ValidateAdministratorAuthorizationOrOperation(SecurableOperation operation) { throw new NotImplementedException(); }
        public string EntityName { get; set; }
        public object NewEntity { get; set; }
        public object NewEntityInfo { get; set; }
        public CreateEntityCommand() { }
    }

    public abstract class GetEntityFromDataRowCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public GetEntityFromDataRowCommand(ApplicationModule module) : base(module) { }
        public object _result { get; set; }
        public string KeyField { get; set; }
        public GetEntityFromDataRowCommand() { }
    }

    public class OpenLookupTableEntityCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public AssetInfo InfoObject { get; set; }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { throw new NotImplementedException(); }
        public override object Clone() { return MemberwiseClone(); }
    }

}
