// Stand-in for the host client's BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    public class ActionOutcomeDialog : System.Windows.Forms.Form
    {
        public ActionOutcomeDialog(string actionDescription, ArrayList outcomeSummaries, string arg3, string arg4) { }
        public ActionOutcomeDialog() { }
    }

    public class BrariVanContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public BrariVanContextMenuStrip(IContainer components) { }
        public BrariVanContextMenuStrip_MetadataIds MetadataIds { get; set; }
        public BrariVanContextMenuStrip() { }
    }

    public class BrariVanContextMenuStrip_MetadataIds
    {
        public void Add(MetadataLinkableContainer assignLicenseMenuItemMetadata) { throw new NotImplementedException(); }
    }

    public class BrariVanDetailWindow : BrariVan.Application.Framework.WinForms.BrariVanForm, BrariVan.Application.Framework.AOM.IEditor
    {
        public BrariVanDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType) { }
        public void Cancel() { throw new NotImplementedException(); }
        public virtual void CreateWindowIdentifier() { }
        protected virtual void DisposeCore() { }
        protected virtual void PostApplyMetadata() { }
        public void Save() { throw new NotImplementedException(); }
        public void SetMetadataId(Component fileMenuItem, int arg2) { throw new NotImplementedException(); }
        public bool ShouldPromptToSave(bool arg1) { throw new NotImplementedException(); }
        public void ShowStatus(object labelLocalized) { throw new NotImplementedException(); }
        public BrariVanDetailWindow__formConversationManager _formConversationManager { get; set; }
        public EditableObjectChangeType EditableObjectChangeType { get; set; }
        public BrariVanDetailWindow_EditorCommandObservers EditorCommandObservers { get; set; }
        public BrariVanDetailWindow_EditorCommands EditorCommands { get; set; }
        public virtual ApplicationEntity Entity { get; }
        public object ReadOnlyLocalizedString { get; set; }
        public BrariVanToolStripStatusLabel StatusLabel { get; set; }
        public string WindowCaption { get; set; }
        public string WindowIdentifier { get; set; }
        public BrariVanDetailWindow() { }
    }

    public class BrariVanDetailWindow__formConversationManager
    {
        public EditableObjectChangeType EditableObjectChangeType { get; set; }
    }

    public class BrariVanDetailWindow_EditorCommandObservers
    {
        public void Add(string arg1, CommandObserver newTitleCommandObserver) { throw new NotImplementedException(); }
    }

    public class BrariVanDetailWindow_EditorCommands
    {
        public void Add(ApplicationCommand newTitleCommand) { throw new NotImplementedException(); }
        public void ValidateCommandsState() { throw new NotImplementedException(); }
        public ApplicationCommand this[string arg1] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanDialog : BrariVan.Application.Framework.WinForms.BrariVanForm
    {
        public BrariVanDialog(object license, object dbSession) { }
        protected virtual void BindFormToData() { }
        public void CancelAndClose() { throw new NotImplementedException(); }
        protected virtual void PreBindFormToData() { }
        public void PromptToSave(FormClosingEventArgs e) { throw new NotImplementedException(); }
        protected virtual ErrorCode CloseErrorCode { get; }
        public int FormMetadataId { get; set; }
        protected virtual ErrorCode SaveErrorCode { get; }
        public BrariVanDialog() { }
    }

    public class BrariVanForm : System.Windows.Forms.Form
    {
        public void ApplyMetadata(BrariVanToolStripMenuItem newTitleMenuItem, object arg2) { throw new NotImplementedException(); }
        public void Help() { throw new NotImplementedException(); }
        public virtual void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) { }
        public virtual void Persist() { }
        protected virtual void PostBindFormToData() { }
        protected virtual void PreApplyMetadata() { }
        public void SaveAndClose() { throw new NotImplementedException(); }
        public void SetControlsReadOnly(BrariVanForm owner) { throw new NotImplementedException(); }
        public object AutomaticMnemonics { get; set; }
        public DBSession DBSession { get; set; }
        public object EditableObject { get; set; }
        public int HelpContextId { get; set; }
        public bool IsDirty { get; set; }
        public BrariVanForm_Localizer Localizer { get; set; }
        public BrariVanForm_MetadataIds MetadataIds { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class BrariVanForm_Localizer
    {
        public string GetLabelLocalized(int ownedLicenseCountLessMetadataId) { throw new NotImplementedException(); }
    }

    public class BrariVanForm_MetadataIds
    {
        public void Add(object dialogButtonBar_MetadataContainer) { throw new NotImplementedException(); }
    }

    public class BrariVanMenuStrip : System.Windows.Forms.MenuStrip
    {
        public BrariVanMenuStrip_MetadataIds MetadataIds { get; set; }
    }

    public class BrariVanMenuStrip_MetadataIds
    {
        public void Add(MetadataLinkableContainer mlcFileMenu) { throw new NotImplementedException(); }
    }

    public class BrariVanPanel : System.Windows.Forms.UserControl
    {
        public BrariVanPanel(BrariVanForm parent) { }
        protected virtual void BeginApplyMetadata() { }
        protected virtual void BindPanelToData() { }
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        protected virtual void EndApplyMetadata() { }
        protected virtual void PostBindPanelToData() { }
        protected virtual void PreBindPanelToData() { }
        public void SetMetadataId(object assignLicenseToolStripMenuItem, int metaDataIdAssignLicenseToolStripMenuItem) { throw new NotImplementedException(); }
        public void ShowStatus(string licenseStatus) { throw new NotImplementedException(); }
        public void ShowStatus(string licenseStatus, object count) { throw new NotImplementedException(); }
        public BrariVanPanel__parentBrariVanForm _parentBrariVanForm { get; set; }
        public BrariVanPanel_MetadataIds MetadataIds { get; set; }
        public BrariVanForm ParentBrariVanForm { get; set; }
        public DBSession ParentDBSession { get; set; }
        public object ParentEditableObject { get; set; }
        public BrariVanPanel() { }
    }

    public class BrariVanPanel__parentBrariVanForm
    {
        public object EditableObject { get; set; }
        public bool IsDirty { get; set; }
    }

    public class BrariVanPanel_MetadataIds
    {
        public void Add(object revokeLicenseButtonMetadata) { throw new NotImplementedException(); }
    }

    public class BrariVanStatusStrip : System.Windows.Forms.StatusStrip
    {
        public BrariVanStatusStrip_MetadataIds MetadataIds { get; set; }
    }

    public class BrariVanStatusStrip_MetadataIds
    {
        public void Add(MetadataLeaf mmlStatusBarText) { throw new NotImplementedException(); }
    }

    public class BrariVanTabControl : System.Windows.Forms.Control
    {
        public void AddPage(BrariVanTabPage tabPage, bool arg2) { throw new NotImplementedException(); }
        public void LoadComponentSettings() { throw new NotImplementedException(); }
        public void SaveComponentSettings() { throw new NotImplementedException(); }
        public object BorderStylePage { get; set; }
        public object PageImagePosition { get; set; }
        public object PreferredTabPageName { get; set; }
        public bool ShowTabHeader { get; set; }
        public object TabControlBorderStyle { get; set; }
        public bool TabSelectionMenuVisible { get; set; }
        public string UserSettingsKey { get; set; }
    }

    public class BrariVanTabControlPair : System.Windows.Forms.UserControl
    {
        public void AddPage(BrariVanTabPage tabPage, BrariVanTabControlPair.TabControlsPresent tabControlSelection) { throw new NotImplementedException(); }
        public ToolStripDropDown GetTabMenu(IContainer components) { throw new NotImplementedException(); }
        public int MainControlWidthPercentage { get; set; }
        public BrariVanTabControlPair_MainTabControl MainTabControl { get; set; }
        public BrariVanTabControlPair_SecondaryTabControl SecondaryTabControl { get; set; }
        public string UserSettingsKey { get; set; }
        public enum TabControlsPresent
        {
            TabControl1, TabControl2
        }
    }

    public class BrariVanTabControlPair_MainTabControl
    {
        public string PreferredTabPageName { get; set; }
    }

    public class BrariVanTabControlPair_SecondaryTabControl
    {
        public string PreferredTabPageName { get; set; }
    }

    public class BrariVanTabPage : System.Windows.Forms.Control
    {
        public BrariVanTabPage(string localizedName, string tabName, BrariVanPanel tabPanel) { }
        public BrariVanTabPage() { }
    }

    public class BrariVanToolStrip : System.Windows.Forms.ToolStrip
    {
        public void LoadComponentSettings() { throw new NotImplementedException(); }
        public BrariVanToolStrip_MetadataIds MetadataIds { get; set; }
        public string SettingsKey { get; set; }
        public int ToolStripMetadataId { get; set; }
    }

    public class BrariVanToolStrip_MetadataIds
    {
        public void Add(MetadataLeaf addAssetLeaf) { throw new NotImplementedException(); }
    }

    public class BrariVanToolStripButton : System.Windows.Forms.ToolStripButton
    {
    }

    public class BrariVanToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        public void AutomaticallyAssignReusableMnemonics(object automaticMnemonics) { throw new NotImplementedException(); }
        public void SetMetadataId(BrariVanToolStripMenuItem newMenuItem, int arg2) { throw new NotImplementedException(); }
    }

    public class BrariVanToolStripPanel : System.Windows.Forms.UserControl
    {
        protected virtual void ApplyMetadata() { }
        public void CleanupPanelResources() { throw new NotImplementedException(); }
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        public bool IsMetadataApplied { get; set; }
        public BrariVanToolStripPanel_MetadataIds MetadataIds { get; set; }
        public virtual BrariVanToolStrip ToolStrip { get; }
    }

    public class BrariVanToolStripPanel_MetadataIds
    {
        public void Add(MetadataContainer metadataContainer1) { throw new NotImplementedException(); }
    }

    public class BrariVanToolStripSplitButton : System.Windows.Forms.ToolStripSplitButton
    {
        public void LoadComponentSettings() { throw new NotImplementedException(); }
        public string SettingsKey { get; set; }
    }

    public class BrariVanToolStripStatusLabel : System.Windows.Forms.ToolStripStatusLabel
    {
    }

    public enum ControlValidationStatus
    {
        Error
    }

    public class DialogButtonBar : System.Windows.Forms.UserControl
    {
        public event EventHandler AcceptButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        public DialogButtonBar_AcceptButton AcceptButton { get; set; }
        public DialogResult AcceptResult { get; set; }
        public DialogResult CancelResult { get; set; }
        public bool FormDefaultButtons { get; set; }
        public DialogButtonBar_MetadataIds MetadataIds { get; set; }
    }

    public class DialogButtonBar_AcceptButton
    {
        public bool Enabled { get; set; }
    }

    public class DialogButtonBar_MetadataIds
    {
        public void Add(MetadataLeaf helpButton_MetadataLeaf) { throw new NotImplementedException(); }
    }

    public class MetadataContainer
    {
        public string ComponentName { get; set; }
        public MetadataContainer_MetadataIds MetadataIds { get; set; }
        public ScrollableControl ThisComponent { get; set; }
    }

    public class MetadataContainer_MetadataIds : System.Collections.IEnumerable
    {
        public void Add(object internalMenuStrip_LinkableMetadataContainer) { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }

    public class MetadataLeaf
    {
        public string ComponentName { get; set; }
        public int Id { get; set; }
        public Component ThisComponent { get; set; }
    }

    public class MetadataLinkableContainer
    {
        public object ComponentName { get; set; }
        public int Id { get; set; }
        public BrariVanToolStripMenuItem ThisComponent { get; set; }
    }

    public enum Outcome
    {
        Failed, Succeeded
    }

    public class OutcomeSummary
    {
        public OutcomeSummary(object name, object failed, object reason, string resourceName) { }
        public OutcomeSummary() { }
    }

    public enum Reason
    {
        Dependency, Locked, NotProvided
    }

    public class TableLayoutOrganizer : System.ComponentModel.Component
    {
        public TableLayoutOrganizer(IContainer components) { }
        public bool IsSettingTabIndexes { get; set; }
        public TableLayoutOrganizer() { }
    }

    public static class UiUtils
    {
        public static void BindLookupList(UserControl departmentComboBox, object departmentInfos) { throw new NotImplementedException(); }
        /// <summary>Adds to the collection an observer that keeps the controls enabled while the command is.</summary>
        public static void CreateCommandObserver(ApplicationCommand command, CommandObserverCollection commandObservers, params Component[] controls)
        {
            var observer = new CommandObserver(command);
            foreach (Component control in controls) observer.Add(control);
            commandObservers.Add(observer);
        }
    }

    public class ValidatingCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public object ValidationStatus { get; set; }
    }

    public static class ValidatorManager
    {
        public static void RegisterCustomValidator(object parentBrariVanForm, BrariVanLabeledTextBox licensesOwnedTextBox, int arg3, object validatingEventHandler) { throw new NotImplementedException(); }
    }

    public class WaitCursor : System.IDisposable
    {
        public void Dispose() { throw new NotImplementedException(); }
    }

    public class WinFormErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        public static readonly WinFormErrorCode CreateAttachment = new WinFormErrorCode("WinForms.001");
        public WinFormErrorCode(string code) : base(code) { }
    }

}
