// Stand-in for the host client's labelled editors, lookup commands and attachments control of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms
{
    public class AttachmentCountChangedEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// The attachments (files) of an entity: a list with Insert, Open and Remove. The bound
    /// Attachments collection is edited through a working list that SynchronizeAttachments writes
    /// back into it; the files themselves are stored by the AttachmentHandler when the entity is saved.
    /// </summary>
    public class BrariVanAttachmentsControl : System.Windows.Forms.UserControl
    {
        readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = false, HideSelection = false };
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        readonly Button _insertButton = new Button { Name = "insertButton", Text = "Insert...", AutoSize = true };
        readonly Button _openButton = new Button { Name = "openButton", Text = "Open", AutoSize = true };
        readonly Button _deleteButton = new Button { Name = "deleteButton", Text = "Remove", AutoSize = true };
        readonly List<BaseAttachment> _working = new List<BaseAttachment>();
        BaseAttachmentCollection _attachments;

        public BrariVanAttachmentsControl()
        {
            MetadataIds = new List<MetadataLeaf>();
            _buttons.Controls.AddRange(new Control[] { _insertButton, _openButton, _deleteButton });
            Controls.Add(_list);
            Controls.Add(_buttons);
            _insertButton.Click += delegate { InsertAttachments(); };
            _openButton.Click += delegate { OpenAttachment(SelectedAttachment); };
            _deleteButton.Click += delegate { RemoveAttachment(SelectedAttachment); };
            _list.DoubleClick += delegate { OpenAttachment(SelectedAttachment); };
            _list.SelectedIndexChanged += delegate { UpdateButtons(); };
            UpdateButtons();
        }

        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged;
        public event EventHandler AttachmentsChanged;

        /// <summary>The entity's attachments (bound); the list shows a working copy of them.</summary>
        [Bindable(true)]
        public BaseAttachmentCollection Attachments
        {
            get { return _attachments; }
            set
            {
                if (ReferenceEquals(_attachments, value)) return;
                _attachments = value;
                _working.Clear();
                if (value != null) _working.AddRange(value);
                RefreshList();
                if (AttachmentsChanged != null) AttachmentsChanged(this, EventArgs.Empty);
            }
        }

        public int AttachmentCount
        {
            get { return _working.Count; }
        }

        public BaseAttachment SelectedAttachment
        {
            get { return _list.SelectedItems.Count == 0 ? null : (BaseAttachment)_list.SelectedItems[0].Tag; }
        }

        public AttachmentHandler AttachmentHandler { get; set; }
        public string AttachmentRepository { get; set; }
        public bool AutoArrange { get; set; }
        public object BaseAttachmentType { get; set; }
        public object EntityId { get; set; }
        public bool IsSynchronizationEnabled { get; set; }
        public List<MetadataLeaf> MetadataIds { get; private set; }
        public bool SaveSettings { get; set; }
        public string SettingsKey { get; set; }
        public bool TextOnly { get; set; }
        public string UserSettingsKey { get; set; }
        public bool WrapText { get; set; }

        /// <summary>Points each metadata leaf at the button its ComponentName names.</summary>
        public void ConsolidateMetadataIds()
        {
            foreach (MetadataLeaf leaf in MetadataIds)
                foreach (Control button in _buttons.Controls)
                    if (button.Name == leaf.ComponentName) leaf.ThisComponent = button;
        }

        /// <summary>The client keeps no per-user layout for this list: nothing to load.</summary>
        public void LoadComponentSettings() { }

        /// <summary>Writes the working list into the bound Attachments collection; with synchronization on, the store loses the attachments removed.</summary>
        public void SynchronizeAttachments()
        {
            if (_attachments == null) return;
            if (IsSynchronizationEnabled && AttachmentHandler != null)
                foreach (BaseAttachment attachment in _attachments)
                    if (!_working.Contains(attachment)) AttachmentHandler.DeleteAttachment(EntityId, attachment.Name);
            _attachments.Clear();
            _attachments.AddRange(_working);
        }

        /// <summary>Asks for files and adds them.</summary>
        public void InsertAttachments()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                foreach (string file in dialog.FileNames) AddAttachment(file);
            }
        }

        /// <summary>Adds a local file; its content is stored when the entity is saved.</summary>
        public BaseAttachment AddAttachment(string localFile)
        {
            BaseAttachment attachment = new BaseAttachment { LocalName = localFile, Name = System.IO.Path.GetFileName(localFile) };
            _working.Add(attachment);
            OnAttachmentsEdited();
            return attachment;
        }

        public void RemoveAttachment(BaseAttachment attachment)
        {
            if (attachment == null || !_working.Remove(attachment)) return;
            OnAttachmentsEdited();
        }

        /// <summary>Opens a local attachment file with the program the desktop has for it.</summary>
        public void OpenAttachment(BaseAttachment attachment)
        {
            if (attachment == null) return;
            if (String.IsNullOrEmpty(attachment.LocalName) || !System.IO.File.Exists(attachment.LocalName))
            {
                TDE.ShowDialog(String.Format("The attachment '{0}' has no local file to open.", attachment.Name), Text);
                return;
            }
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(attachment.LocalName) { UseShellExecute = true });
        }

        void OnAttachmentsEdited()
        {
            RefreshList();
            if (AttachmentCountChanged != null) AttachmentCountChanged(this, new AttachmentCountChangedEventArgs());
        }

        void RefreshList()
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (BaseAttachment attachment in _working)
                _list.Items.Add(new ListViewItem(Convert.ToString(attachment.Name)) { Tag = attachment });
            _list.EndUpdate();
            UpdateButtons();
        }

        void UpdateButtons()
        {
            _openButton.Enabled = _deleteButton.Enabled = SelectedAttachment != null;
        }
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

    /// <summary>
    /// The base of the labelled editors: a caption above an editor control. The caption turns into
    /// a link when the editor has something to open (see BrariVanLabeledComboBox). A form's
    /// metadata text of a labelled editor is its Caption.
    /// </summary>
    public class BrariVanLabeledControl : System.Windows.Forms.UserControl
    {
        readonly LinkLabel _captionLabel = new LinkLabel { Dock = DockStyle.Top, AutoSize = false, Height = 16, LinkArea = new LinkArea(0, 0) };
        bool _isHyperLink;
        bool _readOnly;

        public BrariVanLabeledControl()
        {
            InheritReadOnly = true;
            CausesDirty = true;
            Controls.Add(_captionLabel);
            _captionLabel.LinkClicked += delegate { OnCaptionLinkClicked(); };
            WriteEmptyAsNull(base.DataBindings);
        }

        /// <summary>An editor left empty writes null to its bound property (Mono would write DBNull, which no property of an object takes).</summary>
        internal static void WriteEmptyAsNull(ControlBindingsCollection bindings)
        {
            bindings.CollectionChanged += (sender, e) =>
            {
                var binding = e.Element as Binding;
                if (binding != null) binding.DataSourceNullValue = null;
            };
        }

        /// <summary>
        /// No binding context of its own before the control is created: its bindings are checked
        /// once the form gives it the one they bind in (Mono checks a binding as soon as it has a
        /// context, and a nested member of a source still empty would fail).
        /// </summary>
        public override BindingContext BindingContext
        {
            get { return Created ? base.BindingContext : null; }
            set { base.BindingContext = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnBindingContextChanged(EventArgs.Empty);
        }

        public string Caption
        {
            get { return _captionLabel.Text; }
            set { _captionLabel.Text = value; UpdateCaptionLink(); }
        }

        /// <summary>Whether the caption is a link that opens the editor's value.</summary>
        public bool IsHyperLink
        {
            get { return _isHyperLink; }
            set { _isHyperLink = value; UpdateCaptionLink(); }
        }

        /// <summary>Whether the editor refuses input; the editor control is locked.</summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; ApplyReadOnly(value); }
        }

        /// <summary>Whether the editor follows its form's read-only state.</summary>
        public bool InheritReadOnly { get; set; }

        /// <summary>Whether a change of the value marks the form dirty.</summary>
        public bool CausesDirty { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }

        protected LinkLabel CaptionLabel { get { return _captionLabel; } }

        /// <summary>Puts the editor control under the caption.</summary>
        protected void AddEditor(Control editor, DockStyle dock)
        {
            editor.Dock = dock;
            Controls.Add(editor);
            editor.BringToFront();
        }

        protected virtual void ApplyReadOnly(bool readOnly) { }

        protected virtual bool IsCaptionLinkActive { get { return _isHyperLink; } }

        protected virtual void OnCaptionLinkClicked() { }

        protected void UpdateCaptionLink()
        {
            int length = IsCaptionLinkActive && _captionLabel.Text != null ? _captionLabel.Text.TrimEnd(':', ' ').Length : 0;
            _captionLabel.LinkArea = new LinkArea(0, length);
        }
    }

    /// <summary>A caption above a combo box whose list can get new entities on the fly (CreateEntityCommand) and whose caption opens the selected one (EditEntityCommand).</summary>
    public class BrariVanLabeledComboBox : BrariVanLabeledControl
    {
        readonly BrariVanLinkableComboBox _comboBox = new BrariVanLinkableComboBox();
        readonly Button _newButton = new Button { Name = "newButton", Text = "New", Dock = DockStyle.Right, Width = 45, Visible = false };
        readonly Panel _row = new Panel();
        CreateEntityCommand _createEntityCommand;
        OpenLookupTableEntityCommand _editEntityCommand;
        SecurableOperation _addOnTheFlySecurableOperation;

        public BrariVanLabeledComboBox()
        {
            UpdateCollection = true;
            _comboBox.Dock = DockStyle.Fill;
            _row.Height = _comboBox.PreferredHeight;
            _row.Controls.Add(_comboBox);
            _row.Controls.Add(_newButton);
            AddEditor(_row, DockStyle.Top);
            WriteEmptyAsNull(_comboBox.DataBindings);
            _newButton.Click += delegate { CreateEntity(); };
            _comboBox.SelectedIndexChanged += delegate { UpdateCaptionLink(); };
        }

        public event EventHandler SelectedIndexChanged
        {
            add { _comboBox.SelectedIndexChanged += value; }
            remove { _comboBox.SelectedIndexChanged -= value; }
        }

        /// <summary>The inner combo box.</summary>
        public BrariVanLinkableComboBox ComboBox { get { return _comboBox; } }

        /// <summary>The bindings are the inner combo box's: a binding on SelectedItem binds the selection.</summary>
        public new ControlBindingsCollection DataBindings { get { return _comboBox.DataBindings; } }

        public object DataSource
        {
            get { return _comboBox.DataSource; }
            set { _comboBox.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return _comboBox.DisplayMember; }
            set { _comboBox.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return _comboBox.ValueMember; }
            set { _comboBox.ValueMember = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return _comboBox.DropDownStyle; }
            set { _comboBox.DropDownStyle = value; }
        }

        public ComboBox.ObjectCollection Items { get { return _comboBox.Items; } }

        public object SelectedItem
        {
            get { return _comboBox.SelectedItem; }
            set { _comboBox.SelectedItem = value; }
        }

        /// <summary>The operation that lets a technician who is no administrator add entities here.</summary>
        public SecurableOperation AddOnTheFlySecurableOperation
        {
            get { return _addOnTheFlySecurableOperation; }
            set { _addOnTheFlySecurableOperation = value; UpdateNewButton(); }
        }

        /// <summary>Runs from the New button; creates an entity and selects it.</summary>
        public CreateEntityCommand CreateEntityCommand
        {
            get { return _createEntityCommand; }
            set { _createEntityCommand = value; UpdateNewButton(); }
        }

        /// <summary>Runs from the caption link (IsHyperLink) on the selected item.</summary>
        public OpenLookupTableEntityCommand EditEntityCommand
        {
            get { return _editEntityCommand; }
            set { _editEntityCommand = value; UpdateCaptionLink(); }
        }

        /// <summary>Whether a created entity is added to the DataSource list itself (true) or to a copy of it.</summary>
        public bool UpdateCollection { get; set; }

        /// <summary>
        /// What the New button does: runs CreateEntityCommand with the typed text as EntityName;
        /// the new info object is added to the list, selected and written to the binding.
        /// </summary>
        public void CreateEntity()
        {
            CreateEntityCommand command = CreateEntityCommand;
            if (command == null || ReadOnly) return;

            string typed = _comboBox.Text;
            command.EntityName = _comboBox.SelectedIndex >= 0 && typed == _comboBox.GetItemText(_comboBox.SelectedItem) ? String.Empty : typed;
            command.NewEntity = null;
            command.NewEntityInfo = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(FindForm(), args);
            if (args.Cancel || command.NewEntityInfo == null) return;

            PutInList(null, command.NewEntityInfo);
        }

        /// <summary>
        /// What the caption link does: runs EditEntityCommand on the selected info object; an
        /// entity changed there replaces its old item in the list.
        /// </summary>
        public void OpenEntity()
        {
            OpenLookupTableEntityCommand command = EditEntityCommand;
            InfoObject info = SelectedItem as InfoObject;
            if (command == null || info == null || info.Id <= 0) return;

            command.InfoObject = info;
            command.ModifiedInfoObject = null;
            CommandExecutionEventArgs args = new CommandExecutionEventArgs(command.Name);
            command.Execute(FindForm(), args);
            if (args.Cancel || command.ModifiedInfoObject == null) return;

            PutInList(info, command.ModifiedInfoObject);
        }

        protected override void ApplyReadOnly(bool readOnly)
        {
            _comboBox.Enabled = !readOnly;
            UpdateNewButton();
            UpdateCaptionLink();
        }

        protected override bool IsCaptionLinkActive
        {
            get
            {
                InfoObject info = _comboBox.SelectedItem as InfoObject;
                return IsHyperLink && EditEntityCommand != null && info != null && info.Id > 0;
            }
        }

        protected override void OnCaptionLinkClicked() { OpenEntity(); }

        void UpdateNewButton()
        {
            _newButton.Visible = CreateEntityCommand != null && !ReadOnly && TDE.Security != null &&
                (TDE.Security.IsAdministrator() || (AddOnTheFlySecurableOperation != null && TDE.Security.IsAuthorizedForExecution(AddOnTheFlySecurableOperation)));
        }

        /// <summary>Replaces oldItem by (or adds) newItem in the list, selects it and writes the selection to the bindings.</summary>
        void PutInList(object oldItem, object newItem)
        {
            IList list = _comboBox.DataSource as IList;
            if (list == null)
            {
                PutIn(_comboBox.Items, oldItem, newItem);
            }
            else
            {
                if (!UpdateCollection) list = new ArrayList(list);
                PutIn(list, oldItem, newItem);
                _comboBox.ResetList(list);
            }
            _comboBox.SelectedItem = newItem;
            foreach (Binding binding in _comboBox.DataBindings)
                if (binding.PropertyName == "SelectedItem") binding.WriteValue();
        }

        static void PutIn(IList list, object oldItem, object newItem)
        {
            int index = oldItem == null ? -1 : list.IndexOf(oldItem);
            if (index < 0 && newItem is InfoObject)
                for (int i = 0; i < list.Count && index < 0; i++)
                    if (list[i] != null && list[i].GetType() == newItem.GetType() && ((InfoObject)list[i]).Id == ((InfoObject)newItem).Id) index = i;
            if (index < 0) list.Add(newItem);
            else list[index] = newItem;
        }
    }

    /// <summary>
    /// A caption above a date picker. EditValue is the bindable value: the date, or null when the
    /// picker's check box is cleared (a DateTime before the picker's range also shows as empty).
    /// </summary>
    public class BrariVanLabeledDateTimePicker : BrariVanLabeledControl
    {
        readonly DateTimePicker _picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        string _displayFormatString;

        public BrariVanLabeledDateTimePicker()
        {
            AddEditor(_picker, DockStyle.Top);
            _picker.ValueChanged += delegate { OnEditValueChanged(); };
        }

        public event EventHandler EditValueChanged;

        public DateTimePicker DateTimePicker { get { return _picker; } }

        [Bindable(true)]
        public object EditValue
        {
            get { return _picker.Checked ? (object)_picker.Value : null; }
            set
            {
                DateTime date = value is DateTime ? (DateTime)value : DateTime.MinValue;
                if (date < _picker.MinDate || date > _picker.MaxDate)
                {
                    _picker.Checked = false;
                }
                else
                {
                    _picker.Value = date;
                    _picker.Checked = true;
                }
                OnEditValueChanged();
            }
        }

        public DateTime DateTime
        {
            get { return _picker.Checked ? _picker.Value : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>A .NET date format: "d" is the short date, anything else a custom format.</summary>
        public string DisplayFormatString
        {
            get { return _displayFormatString; }
            set
            {
                _displayFormatString = value;
                if (String.IsNullOrEmpty(value) || value == "d")
                {
                    _picker.Format = DateTimePickerFormat.Short;
                }
                else
                {
                    _picker.Format = DateTimePickerFormat.Custom;
                    _picker.CustomFormat = value;
                }
            }
        }

        public string EditFormatString { get; set; }
        public string EditMask { get; set; }

        protected override void ApplyReadOnly(bool readOnly) { _picker.Enabled = !readOnly; }

        void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A caption above a multi-line text box.</summary>
    public class BrariVanLabeledMemo : BrariVanLabeledTextBox
    {
        public BrariVanLabeledMemo()
        {
            TextBox.Multiline = true;
            TextBox.AcceptsReturn = true;
            TextBox.ScrollBars = ScrollBars.Vertical;
            TextBox.Dock = DockStyle.Fill;
        }
    }

    /// <summary>A caption above a numeric up-down; Value is bindable (ValueChanged).</summary>
    public class BrariVanLabeledNumericUpDown : BrariVanLabeledControl
    {
        readonly BrariVanNumericUpDown _upDown = new BrariVanNumericUpDown();

        public BrariVanLabeledNumericUpDown()
        {
            AddEditor(_upDown, DockStyle.Top);
        }

        public event EventHandler ValueChanged
        {
            add { _upDown.ValueChanged += value; }
            remove { _upDown.ValueChanged -= value; }
        }

        /// <summary>The inner up-down as a control: its TextChanged follows typing.</summary>
        public Control Control { get { return _upDown; } }

        public NumericUpDown UpDown { get { return _upDown; } }

        public decimal Increment
        {
            get { return _upDown.Increment; }
            set { _upDown.Increment = value; }
        }

        public decimal Maximum
        {
            get { return _upDown.Maximum; }
            set { _upDown.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return _upDown.Minimum; }
            set { _upDown.Minimum = value; }
        }

        [Bindable(true)]
        public decimal Value
        {
            get { return _upDown.Value; }
            set { _upDown.Value = value; }
        }

        protected override void ApplyReadOnly(bool readOnly) { _upDown.Enabled = !readOnly; }
    }

    /// <summary>A caption above a text box; Text is the text box's text (bindable, TextChanged).</summary>
    public class BrariVanLabeledTextBox : BrariVanLabeledControl
    {
        readonly TextBox _textBox = new TextBox();

        public BrariVanLabeledTextBox()
        {
            AddEditor(_textBox, DockStyle.Top);
            _textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
        }

        public TextBox TextBox { get { return _textBox; } }

        [Bindable(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        protected override void ApplyReadOnly(bool readOnly) { _textBox.ReadOnly = readOnly; }
    }

    /// <summary>
    /// The combo box of a BrariVanLabeledComboBox. SelectedItemChanged lets a binding on
    /// SelectedItem follow the user's choice; ResetList gives the list again after it changed,
    /// which raises DataSourceChanged.
    /// </summary>
    public class BrariVanLinkableComboBox : System.Windows.Forms.ComboBox
    {
        public event EventHandler SelectedItemChanged;

        public void ResetList(object list)
        {
            string displayMember = DisplayMember, valueMember = ValueMember;
            DataSource = null;
            DataSource = list;
            DisplayMember = displayMember;
            if (!String.IsNullOrEmpty(valueMember)) ValueMember = valueMember;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItemChanged != null) SelectedItemChanged(this, e);
        }
    }

    /// <summary>A multi-line text box.</summary>
    public class BrariVanMemo : System.Windows.Forms.TextBox
    {
        public BrariVanMemo()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class BrariVanNumericUpDown : System.Windows.Forms.NumericUpDown
    {
    }

    /// <summary>
    /// Opens (edits) the entity behind a lookup list's info object: InfoObject in, ModifiedInfoObject
    /// out when the entity was changed. Subclasses do the opening in ExecuteCore.
    /// </summary>
    public abstract class OpenLookupTableEntityCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        protected OpenLookupTableEntityCommand() { }
        protected OpenLookupTableEntityCommand(ApplicationModule module) : base(module) { }

        public InfoObject InfoObject { get; set; }
        public InfoObject ModifiedInfoObject { get; set; }

        /// <summary>The info object of the entity with this id (for callers that have only an id, such as a grid row); null when the command cannot read one.</summary>
        public virtual InfoObject RetrieveLookupInfoObject(object id) { return null; }
    }

    /// <summary>
    /// Opens a lookup entity chosen in a combo box: reads the entity and its info object through
    /// the subclass's GetBOMObject and GetInfoObject, each in a session of its own.
    /// </summary>
    public abstract class ComboBoxOpenEntityCommand<TInfo, TEntity> : OpenLookupTableEntityCommand where TInfo : InfoObject where TEntity : class
    {
        protected ComboBoxOpenEntityCommand(ApplicationModule module) : base(module) { }

        public new TInfo InfoObject
        {
            get { return base.InfoObject as TInfo; }
            set { base.InfoObject = value; }
        }

        public new TInfo ModifiedInfoObject
        {
            get { return base.ModifiedInfoObject as TInfo; }
            set { base.ModifiedInfoObject = value; }
        }

        protected abstract TEntity GetBOMObject(DBSession dbSession, TInfo infoObject);
        protected abstract TInfo GetInfoObject(DBSession dbSession, int id);

        /// <summary>The entity behind the info object; null when it is no longer stored.</summary>
        public TEntity RetrieveBOMObject(TInfo infoObject)
        {
            if (infoObject == null) return null;
            try
            {
                return InNewSession(session => GetBOMObject(session, infoObject));
            }
            catch (ObjectNotFoundException)
            {
                return null;
            }
        }

        public TInfo RetrieveInfoObject(object id)
        {
            return InNewSession(session => GetInfoObject(session, Convert.ToInt32(id)));
        }

        public override InfoObject RetrieveLookupInfoObject(object id) { return RetrieveInfoObject(id); }

        /// <summary>Tells the user that the chosen item is no longer in its lookup table (named by a metadata id).</summary>
        public void DisplayItemNotInLookupTableMessage(string name, int lookupTableNameMetadataId)
        {
            string table = new Localizer()[lookupTableNameMetadataId];
            TDE.ShowDialog(String.Format("'{0}' is no longer in the {1} list. It may have been deleted by another technician.", name, table),
                table, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Leaves the command authorized only for an administrator.</summary>
        public void ValidateAdministratorAuthorization()
        {
            IsAuthorized = IsAuthorized && TDE.Security.IsAdministrator();
        }

        static T InNewSession<T>(Func<DBSession, T> read)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return read(session);
                }
            }
            finally
            {
                session.Close();
            }
        }
    }

    /// <summary>
    /// Creates an entity (a lookup list's "New"): EntityName is the name to start with; on success
    /// the subclass sets NewEntity and NewEntityInfo (through RefreshInfoObject).
    /// </summary>
    public abstract class CreateEntityCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        protected CreateEntityCommand(ApplicationModule module) : base(module) { }

        public string EntityName { get; set; }
        public object NewEntity { get; set; }
        public object NewEntityInfo { get; set; }

        /// <summary>The info object of the stored entity with this id; null for commands whose entities have none.</summary>
        protected virtual object GetInfoObject(DBSession dbSession, int id) { return null; }

        /// <summary>Reads the info object of the entity with this id in a session of its own.</summary>
        public object RefreshInfoObject(object id)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return GetInfoObject(session, Convert.ToInt32(id));
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>Leaves the command authorized only for an administrator or a technician allowed the operation.</summary>
        public void ValidateAdministratorAuthorizationOrOperation(SecurableOperation operation)
        {
            IsAuthorized = IsAuthorized && (TDE.Security.IsAdministrator() || TDE.Security.IsAuthorizedForExecution(operation));
        }
    }

    /// <summary>
    /// Turns grid rows (Data) into entity ids: subclasses read KeyField of each row and store the
    /// ids in _result, which is the command's Result.
    /// </summary>
    public abstract class GetEntityFromDataRowCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        protected GetEntityFromDataRowCommand(ApplicationModule module) : base(module) { }

        protected object _result
        {
            get { return Result; }
            set { Result = value; }
        }

        public string KeyField { get; set; }
    }

}
