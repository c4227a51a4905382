// Stand-in for the host client's BrariVan.Application.Framework.WinForms, written from the add-in's calls.
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>Lists what an action did to each of several objects: name, outcome and reason.</summary>
    public class ActionOutcomeDialog : System.Windows.Forms.Form
    {
        public ActionOutcomeDialog() : this(string.Empty, new ArrayList(), null, null) { }

        /// <summary>The settings key and layout name under which the list's layout is kept; UI settings are not persisted here.</summary>
        public ActionOutcomeDialog(string actionDescription, ArrayList outcomeSummaries, string settingsKey, string layoutName)
        {
            Text = actionDescription;
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            var list = new ListView { Name = "outcomeList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Name", 200);
            list.Columns.Add("Outcome", 90);
            list.Columns.Add("Reason", 200);
            foreach (OutcomeSummary summary in outcomeSummaries)
                list.Items.Add(new ListViewItem(new[] { summary.Name, summary.Outcome.ToString(), summary.ReasonText }));
            var okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }

    public class BrariVanContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public BrariVanContextMenuStrip(IContainer components) : base(components) { }
        public BrariVanContextMenuStrip() { }

        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();

        protected override void OnOpening(CancelEventArgs e)
        {
            MetadataApplier.Apply(MetadataIds, this);
            base.OnOpening(e);
        }
    }

    /// <summary>Holds the change type of the object a form edits (the form's conversation with it).</summary>
    public class FormConversationManager
    {
        public EditableObjectChangeType EditableObjectChangeType { get; set; }
    }

    /// <summary>
    /// A window that edits one entity (IEditor): Save persists and keeps the window open, closing
    /// with changes asks to save them; its commands and their observers are kept by name.
    /// </summary>
    public class BrariVanDetailWindow : BrariVan.Application.Framework.WinForms.BrariVanForm, BrariVan.Application.Framework.AOM.IEditor
    {
        bool _disposed;

        public BrariVanDetailWindow() : this(null, EditableObjectChangeType.Edit) { }

        public BrariVanDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            EditableObjectChangeType = editableObjectChangeType;
            EditorCommands = new CommandCollection();
            EditorCommandObservers = new Dictionary<string, CommandObserver>();
            ReadOnlyLocalizedString = "Read Only";
        }

        public EditableObjectChangeType EditableObjectChangeType
        {
            get { return _formConversationManager.EditableObjectChangeType; }
            set { _formConversationManager.EditableObjectChangeType = value; }
        }

        public CommandCollection EditorCommands { get; private set; }
        public Dictionary<string, CommandObserver> EditorCommandObservers { get; private set; }
        public virtual ApplicationEntity Entity { get { return null; } }
        public string ReadOnlyLocalizedString { get; set; }
        public ToolStripStatusLabel StatusLabel { get; set; }
        public string WindowIdentifier { get; set; }

        /// <summary>The window's title bar text.</summary>
        public string WindowCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public virtual void CreateWindowIdentifier() { WindowIdentifier = GetType().Name + "-" + GetHashCode(); }

        /// <summary>Shows the window the first time, then brings it to the front.</summary>
        public new void Activate()
        {
            if (!Visible) Show();
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            base.Activate();
        }

        public void Save() { SaveChanges(); }
        public void Cancel() { CancelChanges(); }

        /// <summary>True when the editable window has unsaved changes (or, if asked, holds an object never saved).</summary>
        public bool ShouldPromptToSave(bool includeUnsavedObject)
        {
            return !ReadOnly && (IsDirty || includeUnsavedObject && IsNewObject);
        }

        public void ShowStatus(string text)
        {
            if (StatusLabel != null) StatusLabel.Text = text;
        }

        protected virtual void DisposeCore() { }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && ShouldPromptToSave(false)) PromptToSave(e);
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                _disposed = true;
                foreach (CommandObserver observer in EditorCommandObservers.Values) observer.Dispose();
                EditorCommandObservers.Clear();
                DisposeCore();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A modal dialog on an editable object; its caption is the label of FormMetadataId.</summary>
    public class BrariVanDialog : BrariVan.Application.Framework.WinForms.BrariVanForm
    {
        public BrariVanDialog() { }

        public BrariVanDialog(object editableObject, EditableObjectChangeType editableObjectChangeType)
        {
            EditableObject = editableObject;
            _formConversationManager.EditableObjectChangeType = editableObjectChangeType;
        }

        /// <summary>A dialog that works in the session of the window that opened it.</summary>
        public BrariVanDialog(object editableObject, DBSession dbSession)
        {
            EditableObject = editableObject;
            DBSession = dbSession;
        }

        public int FormMetadataId { get; set; }

        /// <summary>Drops the changes and closes with Cancel.</summary>
        public void CancelAndClose()
        {
            CloseRequests++;
            CancelChanges();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        internal override void ApplyFormMetadata() { MetadataApplier.SetText(this, FormMetadataId); }
    }

    /// <summary>
    /// The base of the client's windows. On load it applies metadata (label texts by id) to its
    /// components and panels, then binds them to the editable object (Pre/Bind/PostBind of the
    /// form, then of each hosted panel), begins the object's edit and starts watching the bound
    /// controls for changes (IsDirty). SaveAndClose validates, persists and closes.
    /// </summary>
    public class BrariVanForm : System.Windows.Forms.Form
    {
        readonly List<CustomValidator> _validators = new List<CustomValidator>();
        readonly Dictionary<Control, bool> _designerReadOnly = new Dictionary<Control, bool>();
        ErrorProvider _errorProvider;
        DBSession _dbSession;
        bool _ownsSession;
        bool _binding;

        protected FormConversationManager _formConversationManager = new FormConversationManager();

        public BrariVanForm()
        {
            Localizer = new Localizer();
            AutomaticMnemonics = true;
        }

        /// <summary>Whether menus get mnemonics assigned automatically.</summary>
        public bool AutomaticMnemonics { get; set; }
        public object EditableObject { get; set; }
        public int HelpContextId { get; set; }
        public bool IsDirty { get; set; }
        public Localizer Localizer { get; private set; }
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();
        public bool ReadOnly { get; set; }

        /// <summary>The form's session; one of its own is opened on first use unless one was given.</summary>
        public DBSession DBSession
        {
            get
            {
                if (_dbSession == null)
                {
                    _dbSession = DBSession.OpenNew(TDE.Credentials);
                    _ownsSession = true;
                }
                return _dbSession;
            }
            set
            {
                _dbSession = value;
                _ownsSession = false;
            }
        }

        /// <summary>True once the load cycle (metadata and binding) has run.</summary>
        internal bool IsLoaded { get; private set; }

        /// <summary>Counts SaveAndClose/CancelAndClose calls, so the button bar knows a handler took over closing.</summary>
        internal int CloseRequests { get; set; }

        internal bool IsNewObject
        {
            get { return _formConversationManager.EditableObjectChangeType == EditableObjectChangeType.Add; }
        }

        protected virtual ErrorCode SaveErrorCode { get { return null; } }
        protected virtual ErrorCode CloseErrorCode { get { return null; } }

        protected virtual void PreApplyMetadata() { }
        protected virtual void PostApplyMetadata() { }
        protected virtual void PreBindFormToData() { }
        protected virtual void BindFormToData() { }
        protected virtual void PostBindFormToData() { }
        public virtual void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType) { }
        public virtual void Persist() { }
        internal virtual void ApplyFormMetadata() { }

        /// <summary>Puts the label text of a metadata id on a component (id 0 or less leaves its text).</summary>
        public void ApplyMetadata(Component component, int metadataId) { MetadataApplier.SetText(component, metadataId); }
        public void SetMetadataId(Component component, int metadataId) { MetadataApplier.SetText(component, metadataId); }

        /// <summary>The help viewer is not rebuilt: the request is only traced.</summary>
        public void Help() { System.Diagnostics.Trace.WriteLine("Help requested for context " + HelpContextId); }

        protected override void OnLoad(EventArgs e)
        {
            PreApplyMetadata();
            MetadataApplier.Apply(MetadataIds, this);
            ApplyFormMetadata();
            List<BrariVanPanel> panels = MetadataApplier.Descendants(this).OfType<BrariVanPanel>().ToList();
            foreach (BrariVanPanel panel in panels) panel.ApplyPanelMetadata();
            PostApplyMetadata();

            _binding = true;
            IEditableObject editable = EditableObject as IEditableObject;
            if (editable != null) editable.BeginEdit();
            PreBindFormToData();
            foreach (BrariVanPanel panel in panels) panel.PreBind();
            BindFormToData();
            foreach (BrariVanPanel panel in panels) panel.Bind();
            PostBindFormToData();
            foreach (BrariVanPanel panel in panels) panel.PostBind();
            FollowBindingSources();
            if (ReadOnly) SetControlsReadOnly(this);
            TrackBoundControls();
            _binding = false;
            IsDirty = false;
            IsLoaded = true;
            base.OnLoad(e);
        }

        /// <summary>
        /// Makes the bound editors under the root follow ReadOnly (editors with a ReadOnly property
        /// keep a read-only state their designer gave them; others are disabled). Editors whose
        /// InheritReadOnly is false are left alone. A labelled combo box's bindings are its combo's.
        /// </summary>
        public void SetControlsReadOnly(Control root)
        {
            foreach (Control control in MetadataApplier.Descendants(root))
            {
                var labeledComboBox = control as BrariVanLabeledComboBox;
                ControlBindingsCollection bindings = labeledComboBox != null ? labeledComboBox.DataBindings : control.DataBindings;
                if (bindings.Count == 0 || MetadataApplier.BoolProperty(control, "InheritReadOnly") == false) continue;
                PropertyInfo readOnly = control.GetType().GetProperty("ReadOnly", typeof(bool));
                if (readOnly != null && readOnly.CanWrite)
                {
                    bool designerReadOnly;
                    if (!_designerReadOnly.TryGetValue(control, out designerReadOnly))
                        _designerReadOnly[control] = designerReadOnly = (bool)readOnly.GetValue(control, null);
                    readOnly.SetValue(control, ReadOnly || designerReadOnly, null);
                }
                else control.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// Lets the editors bound to a BindingSource follow it, as Mono's do not: the source that
        /// Mono makes for a nested path ("Status.Description") is joined to its parent (it is left
        /// with the parent's value at the time it was made), and a property change of the bound
        /// item (ItemChanged) is shown by the editors bound to that property (Mono's
        /// CurrencyManager shows it only while it edits the item itself).
        /// </summary>
        void FollowBindingSources()
        {
            foreach (Control control in MetadataApplier.Descendants(this))
                foreach (Binding binding in control.DataBindings)
                {
                    var source = binding.DataSource as BindingSource;
                    if (source == null) continue;
                    Action follow = () => Follow(binding, source);
                    if (binding.BindingMemberInfo.BindingPath.Length > 0) follow();
                    string property = binding.BindingMemberInfo.BindingMember.Split('.')[0];
                    source.ListChanged += (sender, e) =>
                    {
                        if (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == property)) follow();
                    };
                }
        }

        /// <summary>Shows the source's value again; the source of a nested path is joined to its parent anew, which gives it the parent's value.</summary>
        static void Follow(Binding binding, BindingSource source)
        {
            var manager = binding.BindingManagerBase as CurrencyManager;
            var nested = manager == null ? null : manager.List as BindingSource;
            if (nested == null || nested == source)
            {
                binding.ReadValue();
                return;
            }
            string member = nested.DataMember;
            nested.DataSource = null;
            nested.DataMember = member;
            nested.DataSource = source;
        }

        /// <summary>A change of a bound value (its &lt;Property&gt;Changed event) makes the form dirty, unless the control's CausesDirty is false.</summary>
        void TrackBoundControls()
        {
            foreach (Control control in MetadataApplier.Descendants(this))
            {
                if (MetadataApplier.BoolProperty(control, "CausesDirty") == false) continue;
                foreach (Binding binding in control.DataBindings)
                {
                    EventInfo changed = control.GetType().GetEvent(binding.PropertyName + "Changed");
                    if (changed != null && changed.EventHandlerType == typeof(EventHandler))
                        changed.AddEventHandler(control, new EventHandler(BoundValueChanged));
                }
            }
        }

        void BoundValueChanged(object sender, EventArgs e)
        {
            if (!_binding) IsDirty = true;
        }

        internal void AddValidator(CustomValidator validator)
        {
            if (_errorProvider == null) _errorProvider = new ErrorProvider { ContainerControl = this };
            _validators.Add(validator);
        }

        /// <summary>
        /// Pushes the editors' values into the object, runs the custom validators (an error shows
        /// its message beside the control and refuses the save), persists, ends the object's edit
        /// and tells the form's listeners. An object saved the first time is edited from then on.
        /// </summary>
        internal bool SaveChanges()
        {
            if (ReadOnly) return false;
            ValidateChildren();
            CustomValidator failed = null;
            foreach (CustomValidator validator in _validators)
                if (!validator.Validate(_errorProvider) && failed == null) failed = validator;
            if (failed != null)
            {
                failed.Control.Focus();
                return false;
            }
            try
            {
                Persist();
            }
            catch (Exception ex)
            {
                ShowError(ex, SaveErrorCode);
                return false;
            }
            IEditableObject editable = EditableObject as IEditableObject;
            if (editable != null) editable.EndEdit();
            IsDirty = false;
            NotifyEditableObjectChanged(_formConversationManager.EditableObjectChangeType);
            if (IsNewObject) _formConversationManager.EditableObjectChangeType = EditableObjectChangeType.Edit;
            if (editable != null) editable.BeginEdit();
            return true;
        }

        /// <summary>Puts the object's values back as they were when the form bound it, and shows them.</summary>
        internal void CancelChanges()
        {
            try
            {
                IEditableObject editable = EditableObject as IEditableObject;
                if (editable != null) editable.CancelEdit();
                foreach (Control control in MetadataApplier.Descendants(this))
                    foreach (Binding binding in control.DataBindings) binding.ReadValue();
                IsDirty = false;
            }
            catch (Exception ex)
            {
                ShowError(ex, CloseErrorCode);
            }
        }

        void ShowError(Exception ex, ErrorCode code)
        {
            TDE.ShowDialog((code == null ? "" : code + ": ") + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Saves (a read-only form just closes) and closes with OK; stays open when the save is refused.</summary>
        public void SaveAndClose()
        {
            CloseRequests++;
            if (ReadOnly)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (SaveChanges())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>Asks whether to save the changes: Yes saves (a refused save keeps the form open), No drops them, Cancel keeps the form open.</summary>
        public void PromptToSave(FormClosingEventArgs e)
        {
            DialogResult answer = TDE.ShowDialog("Do you want to save your changes?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                if (!SaveChanges()) e.Cancel = true;
                else if (Modal) DialogResult = DialogResult.OK;
            }
            else if (answer == DialogResult.No) CancelChanges();
            else e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_ownsSession && _dbSession != null) _dbSession.Close();
                _dbSession = null;
                if (_errorProvider != null) _errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class BrariVanMenuStrip : System.Windows.Forms.MenuStrip
    {
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            MetadataApplier.Apply(MetadataIds, this);
        }
    }

    /// <summary>
    /// A panel of a form. The form applies its metadata and binds it with itself (Pre/Bind/Post);
    /// a panel shown in a form that has already loaded, or in no form, does so itself on load.
    /// </summary>
    public class BrariVanPanel : System.Windows.Forms.UserControl
    {
        protected BrariVanForm _parentBrariVanForm;
        bool _bound;

        public BrariVanPanel() { }
        public BrariVanPanel(BrariVanForm parent) { _parentBrariVanForm = parent; }

        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();

        /// <summary>The form given to the panel, else the form it sits in.</summary>
        public BrariVanForm ParentBrariVanForm
        {
            get { return _parentBrariVanForm ?? FindForm() as BrariVanForm; }
            set { _parentBrariVanForm = value; }
        }

        public DBSession ParentDBSession { get { return ParentBrariVanForm.DBSession; } }
        public object ParentEditableObject { get { return ParentBrariVanForm.EditableObject; } }

        protected virtual void BeginApplyMetadata() { }
        protected virtual void EndApplyMetadata() { }
        protected virtual void PreBindPanelToData() { }
        protected virtual void BindPanelToData() { }
        protected virtual void PostBindPanelToData() { }

        /// <summary>The designer's metadata ids are used as they are: nothing to merge.</summary>
        public void ConsolidateMetadataIds() { }

        public void SetMetadataId(Component component, int metadataId) { MetadataApplier.SetText(component, metadataId); }

        /// <summary>Shows a text in the status bar of the detail window the panel belongs to.</summary>
        public void ShowStatus(string text)
        {
            BrariVanDetailWindow window = ParentBrariVanForm as BrariVanDetailWindow;
            if (window != null) window.ShowStatus(text);
        }

        public void ShowStatus(string format, object count) { ShowStatus(string.Format(format, count)); }

        internal void ApplyPanelMetadata()
        {
            BeginApplyMetadata();
            MetadataApplier.Apply(MetadataIds, this);
            EndApplyMetadata();
        }

        internal void PreBind()
        {
            _bound = true;
            PreBindPanelToData();
        }

        internal void Bind() { BindPanelToData(); }
        internal void PostBind() { PostBindPanelToData(); }

        protected override void OnLoad(EventArgs e)
        {
            BrariVanForm form = ParentBrariVanForm;
            if (!_bound && (form == null || form.IsLoaded))
            {
                ApplyPanelMetadata();
                PreBind();
                Bind();
                PostBind();
            }
            base.OnLoad(e);
        }
    }

    public class BrariVanStatusStrip : System.Windows.Forms.StatusStrip
    {
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            MetadataApplier.Apply(MetadataIds, this);
        }
    }

    /// <summary>
    /// A tab control; the page whose Name is PreferredTabPageName is selected. Its layout settings
    /// are not persisted (Load/Save/ResetComponentSettings do nothing).
    /// </summary>
    public class BrariVanTabControl : System.Windows.Forms.TabControl, IPersistComponentSettings
    {
        string _preferredTabPageName;

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles TabControlBorderStyle { get; set; }
        public bool ShowTabHeader { get; set; }
        public bool TabSelectionMenuVisible { get; set; }
        public string UserSettingsKey { get; set; }
        public bool SaveSettings { get; set; }
        public string SettingsKey { get; set; }

        /// <summary>The space around the pages (the tab control's own Padding is the space around the captions).</summary>
        public new Padding Padding
        {
            get { return ((Control)this).Padding; }
            set { ((Control)this).Padding = value; }
        }

        public string PreferredTabPageName
        {
            get { return _preferredTabPageName; }
            set
            {
                _preferredTabPageName = value;
                SelectPreferredPage();
            }
        }

        /// <summary>Adds a page (a page that is not visible is left out).</summary>
        public void AddPage(BrariVanTabPage tabPage, bool visible)
        {
            if (!visible) return;
            TabPages.Add(tabPage);
            SelectPreferredPage();
        }

        void SelectPreferredPage()
        {
            foreach (TabPage page in TabPages)
                if (page.Name == _preferredTabPageName) SelectedTab = page;
        }

        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
    }

    /// <summary>Two tab controls side by side; MainControlWidthPercentage is the left one's share of the width.</summary>
    public class BrariVanTabControlPair : System.Windows.Forms.UserControl
    {
        readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill };
        int _mainControlWidthPercentage = 50;

        public BrariVanTabControlPair()
        {
            MainTabControl = new BrariVanTabControl { Name = "mainTabControl", Dock = DockStyle.Fill };
            SecondaryTabControl = new BrariVanTabControl { Name = "secondaryTabControl", Dock = DockStyle.Fill };
            _split.Panel1.Controls.Add(MainTabControl);
            _split.Panel2.Controls.Add(SecondaryTabControl);
            Controls.Add(_split);
        }

        public BrariVanTabControl MainTabControl { get; private set; }
        public BrariVanTabControl SecondaryTabControl { get; private set; }
        public string UserSettingsKey { get; set; }

        public int MainControlWidthPercentage
        {
            get { return _mainControlWidthPercentage; }
            set
            {
                _mainControlWidthPercentage = value;
                SetSplitter();
            }
        }

        public void AddPage(BrariVanTabPage tabPage, BrariVanTabControlPair.TabControlsPresent tabControlSelection)
        {
            (tabControlSelection == TabControlsPresent.TabControl1 ? MainTabControl : SecondaryTabControl).AddPage(tabPage, true);
        }

        /// <summary>A menu with an item for each page of the pair; choosing one shows that page.</summary>
        public ToolStripDropDown GetTabMenu(IContainer components)
        {
            var menu = new ContextMenuStrip(components);
            foreach (BrariVanTabControl tabControl in new[] { MainTabControl, SecondaryTabControl })
                foreach (TabPage page in tabControl.TabPages)
                {
                    BrariVanTabControl owner = tabControl;
                    TabPage shown = page;
                    menu.Items.Add(page.Text, null, (sender, e) => owner.SelectedTab = shown);
                }
            return menu;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetSplitter();
        }

        void SetSplitter()
        {
            int distance = _split.Width * _mainControlWidthPercentage / 100;
            if (distance > _split.Panel1MinSize && distance < _split.Width - _split.Panel2MinSize) _split.SplitterDistance = distance;
        }

        public enum TabControlsPresent
        {
            TabControl1, TabControl2
        }
    }

    /// <summary>A tab page that shows a panel; its Name identifies it and its Text is the caption.</summary>
    public class BrariVanTabPage : System.Windows.Forms.TabPage
    {
        public BrariVanTabPage() { }

        public BrariVanTabPage(string localizedName, string tabName, BrariVanPanel tabPanel) : base(localizedName)
        {
            Name = tabName;
            tabPanel.Dock = DockStyle.Fill;
            Controls.Add(tabPanel);
        }
    }

    /// <summary>
    /// A tool strip; when it is placed it applies its metadata ids (its own name is the label of
    /// ToolStripMetadataId) and those of the tool strip panel it came from. Settings are not persisted.
    /// </summary>
    public class BrariVanToolStrip : System.Windows.Forms.ToolStrip, IPersistComponentSettings, ISupportInitialize
    {
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();
        public int ToolStripMetadataId { get; set; }
        public string SettingsKey { get; set; }
        public bool SaveSettings { get; set; }

        internal BrariVanToolStripPanel OwnerPanel { get; set; }

        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null) return;
            MetadataApplier.SetText(this, ToolStripMetadataId);
            MetadataApplier.Apply(MetadataIds, this);
            if (OwnerPanel != null && Parent != OwnerPanel) OwnerPanel.ApplyAllMetadata();
        }
    }

    public class BrariVanToolStripButton : System.Windows.Forms.ToolStripButton
    {
    }

    public class BrariVanToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>Gives each drop-down item without a mnemonic the first letter of its text that no sibling uses yet.</summary>
        public void AutomaticallyAssignReusableMnemonics(bool automaticMnemonics)
        {
            if (!automaticMnemonics) return;
            var used = new HashSet<char>();
            foreach (ToolStripItem item in DropDownItems)
            {
                int ampersand = item.Text == null ? -1 : item.Text.IndexOf('&');
                if (ampersand >= 0 && ampersand + 1 < item.Text.Length) used.Add(char.ToUpperInvariant(item.Text[ampersand + 1]));
            }
            foreach (ToolStripItem item in DropDownItems)
            {
                if (item is ToolStripSeparator || string.IsNullOrEmpty(item.Text) || item.Text.Contains("&")) continue;
                for (int i = 0; i < item.Text.Length; i++)
                    if (char.IsLetterOrDigit(item.Text[i]) && used.Add(char.ToUpperInvariant(item.Text[i])))
                    {
                        item.Text = item.Text.Insert(i, "&");
                        break;
                    }
            }
        }

        public void SetMetadataId(ToolStripItem item, int metadataId) { MetadataApplier.SetText(item, metadataId); }
    }

    /// <summary>
    /// A panel that holds a window's tool strip; the toolbar manager moves the strip into the
    /// window, and the strip then applies the panel's metadata (ApplyMetadata of the subclass).
    /// </summary>
    public class BrariVanToolStripPanel : System.Windows.Forms.UserControl
    {
        public bool IsMetadataApplied { get; set; }
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();
        public virtual BrariVanToolStrip ToolStrip { get { return null; } }

        protected virtual void ApplyMetadata() { }

        /// <summary>The designer's metadata ids are used as they are: nothing to merge.</summary>
        public void ConsolidateMetadataIds() { }

        /// <summary>Takes the panel's tool strip out of the window it was put in.</summary>
        public void CleanupPanelResources()
        {
            BrariVanToolStrip toolStrip = ToolStrip;
            if (toolStrip != null && toolStrip.Parent != null && toolStrip.Parent != this) toolStrip.Parent.Controls.Remove(toolStrip);
        }

        internal void ApplyAllMetadata()
        {
            MetadataApplier.Apply(MetadataIds, this);
            ApplyMetadata();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            BrariVanToolStrip toolStrip = e.Control as BrariVanToolStrip;
            if (toolStrip != null) toolStrip.OwnerPanel = this;
            base.OnControlAdded(e);
        }

        /// <summary>The panel's tool strip goes with it, also when it was taken out into a window.</summary>
        protected override void Dispose(bool disposing)
        {
            BrariVanToolStrip toolStrip = disposing ? ToolStrip : null;
            if (toolStrip != null && toolStrip.Parent != this) toolStrip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A split button; a click on its face runs its DefaultItem (Mono's does not). Its settings are not persisted.</summary>
    public class BrariVanToolStripSplitButton : System.Windows.Forms.ToolStripSplitButton, IPersistComponentSettings
    {
        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
        public string SettingsKey { get; set; }
        public bool SaveSettings { get; set; }

        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
            if (DefaultItem != null) DefaultItem.PerformClick();
        }
    }

    public class BrariVanToolStripStatusLabel : System.Windows.Forms.ToolStripStatusLabel
    {
    }

    public enum ControlValidationStatus
    {
        Valid, Error
    }

    /// <summary>
    /// OK, Cancel and Help buttons. A click raises its event; if the handler did not close the
    /// form itself (SaveAndClose/CancelAndClose), OK and Cancel close it with AcceptResult and
    /// CancelResult. FormDefaultButtons makes them the form's Enter and Escape buttons.
    /// </summary>
    public class DialogButtonBar : System.Windows.Forms.UserControl
    {
        readonly Button _acceptButton = new Button { Name = "acceptButton", Text = "OK" };
        readonly Button _cancelButton = new Button { Name = "cancelButton", Text = "Cancel" };
        readonly Button _helpButton = new Button { Name = "helpButton", Text = "Help" };
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };

        public event EventHandler AcceptButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public DialogButtonBar()
        {
            AcceptResult = DialogResult.OK;
            CancelResult = DialogResult.Cancel;
            _buttons.Controls.AddRange(new Control[] { _helpButton, _cancelButton, _acceptButton });
            Controls.Add(_buttons);
            _acceptButton.Click += (sender, e) => Raise(AcceptButtonClick, AcceptResult, e);
            _cancelButton.Click += (sender, e) => Raise(CancelButtonClick, CancelResult, e);
            _helpButton.Click += (sender, e) => { if (HelpButtonClick != null) HelpButtonClick(this, e); };
        }

        public Button AcceptButton { get { return _acceptButton; } }
        public DialogResult AcceptResult { get; set; }
        public DialogResult CancelResult { get; set; }
        public bool FormDefaultButtons { get; set; }
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();

        /// <summary>The designer's metadata ids are used as they are: nothing to merge.</summary>
        public void ConsolidateMetadataIds() { }

        /// <summary>As tall as its padding and its buttons need (Mono's own size leaves out the docked buttons).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(base.GetPreferredSize(proposedSize).Width, Padding.Vertical + _buttons.PreferredSize.Height);
        }

        void Raise(EventHandler handler, DialogResult result, EventArgs e)
        {
            BrariVanForm brariVanForm = FindForm() as BrariVanForm;
            int closeRequests = brariVanForm == null ? 0 : brariVanForm.CloseRequests;
            if (handler != null) handler(this, e);
            Form form = FindForm();
            if (form == null || form.IsDisposed || brariVanForm != null && brariVanForm.CloseRequests != closeRequests) return;
            form.DialogResult = result;
            if (!form.Modal) form.Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            MetadataApplier.Apply(MetadataIds, this);
            Form form = FindForm();
            if (FormDefaultButtons && form != null)
            {
                form.AcceptButton = _acceptButton;
                form.CancelButton = _cancelButton;
                _cancelButton.DialogResult = DialogResult.None;
            }
            base.OnLoad(e);
        }
    }

    /// <summary>A list of metadata nodes (MetadataLeaf, MetadataLinkableContainer, MetadataContainer).</summary>
    public class MetadataIdCollection : List<object>
    {
    }

    /// <summary>
    /// A node of a metadata tree: the label with id Id goes on ThisComponent, or on the component
    /// named ComponentName inside the enclosing container's component.
    /// </summary>
    public abstract class MetadataNode
    {
        public string ComponentName { get; set; }
        public int Id { get; set; }
        public Component ThisComponent { get; set; }
    }

    /// <summary>A component with its own label and nodes for the components inside it.</summary>
    public class MetadataContainer : MetadataNode
    {
        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();
    }

    public class MetadataLeaf : MetadataNode
    {
    }

    /// <summary>A menu item whose own items get their ids through SetMetadataId.</summary>
    public class MetadataLinkableContainer : MetadataNode
    {
    }

    /// <summary>Puts label texts on components: a Caption where the control has one, else Text.</summary>
    internal static class MetadataApplier
    {
        internal static void Apply(IEnumerable nodes, object scope)
        {
            foreach (MetadataNode node in nodes.OfType<MetadataNode>())
            {
                object component = node.ThisComponent ?? Find(scope, node.ComponentName);
                SetText(component, node.Id);
                MetadataContainer container = node as MetadataContainer;
                if (container != null) Apply(container.MetadataIds, component ?? scope);
            }
        }

        /// <summary>Id 0 or less, or an id with no label, leaves the designer's text.</summary>
        internal static void SetText(object component, int metadataId)
        {
            if (component == null || metadataId <= 0) return;
            string text = new Localizer().GetLabelLocalized(metadataId, null);
            if (text == null) return;
            PropertyInfo caption = component.GetType().GetProperty("Caption", typeof(string));
            if (caption != null && caption.CanWrite) caption.SetValue(component, text, null);
            else if (component is ToolStripItem) ((ToolStripItem)component).Text = text;
            else if (component is Control) ((Control)component).Text = text;
        }

        static object Find(object scope, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            ToolStrip toolStrip = scope as ToolStrip;
            if (toolStrip != null && toolStrip.Items.Find(name, true).Length > 0) return toolStrip.Items.Find(name, true)[0];
            Control control = scope as Control;
            if (control == null) return null;
            if (control.Name == name) return control;
            Control[] found = control.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        internal static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child)) yield return descendant;
            }
        }

        internal static bool? BoolProperty(object component, string name)
        {
            PropertyInfo property = component.GetType().GetProperty(name, typeof(bool));
            return property == null ? (bool?)null : (bool)property.GetValue(component, null);
        }
    }

    public enum Outcome
    {
        Failed, Succeeded
    }

    /// <summary>What an action did to one object, and why it failed (the resource that holds a lock).</summary>
    public class OutcomeSummary
    {
        public OutcomeSummary() { }

        public OutcomeSummary(string name, Outcome outcome, Reason reason, string resourceName)
        {
            Name = name;
            Outcome = outcome;
            Reason = reason;
            ResourceName = resourceName;
        }

        public string Name { get; set; }
        public Outcome Outcome { get; set; }
        public Reason Reason { get; set; }
        public string ResourceName { get; set; }

        public string ReasonText
        {
            get
            {
                switch (Reason)
                {
                    case Reason.Locked: return "Locked by " + ResourceName;
                    case Reason.Dependency: return "Other records depend on it";
                    default: return string.Empty;
                }
            }
        }
    }

    public enum Reason
    {
        Dependency, Locked, NotProvided
    }

    /// <summary>Keeps the tab order the designer gave the table layouts' controls (TabIndex): nothing to reorder.</summary>
    public class TableLayoutOrganizer : System.ComponentModel.Component
    {
        public TableLayoutOrganizer(IContainer components) { components.Add(this); }
        public TableLayoutOrganizer() { }
        public bool IsSettingTabIndexes { get; set; }
    }

    public static class UiUtils
    {
        /// <summary>Makes a lookup list the items of a labelled combo box or an entity search control.</summary>
        public static void BindLookupList(Control lookupControl, object list)
        {
            BrariVanLabeledComboBox comboBox = lookupControl as BrariVanLabeledComboBox;
            if (comboBox != null) comboBox.DataSource = list;
            else ((EntitySearchControl)lookupControl).DataSource = list;
        }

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
        public ControlValidationStatus ValidationStatus { get; set; }
    }

    public static class ValidatorManager
    {
        /// <summary>
        /// Adds a check of a control that the form runs before a save;
        /// its message is the label of errorMessageId (the handler may set another).
        /// </summary>
        public static void RegisterCustomValidator(BrariVanForm form, Control control, int errorMessageId, CustomValidator.ValidatingEventHandler validatingEventHandler)
        {
            string message = errorMessageId > 0 ? form.Localizer[errorMessageId] : string.Empty;
            form.AddValidator(new CustomValidator(control, message, validatingEventHandler));
        }
    }

    /// <summary>Shows the wait cursor until disposed.</summary>
    public class WaitCursor : System.IDisposable
    {
        readonly Cursor _previous = Cursor.Current;

        public WaitCursor() { Cursor.Current = Cursors.WaitCursor; }
        public void Dispose() { Cursor.Current = _previous; }
    }

    public class WinFormErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        public static readonly WinFormErrorCode CreateAttachment = new WinFormErrorCode("WinForms.001");
        public WinFormErrorCode(string code) : base(code) { }
    }

}
