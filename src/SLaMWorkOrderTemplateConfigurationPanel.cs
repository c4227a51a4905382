/*
 * Provides a Windows Forms settings panel that edits one stored work-order template configuration,
 * chosen by a set of configuration keys, and shows the day-count or usage-percentage threshold
 * according to two constructor flags. The calls run in a set order. PreBindPanelToData loads the
 * configuration object. BindPanelToData opens a database session, fills the priority, lookup and
 * technician combos, and swaps the object's saved selections for the matching list entries before
 * binding. PostBindPanelToData hooks every field to a single handler that reports the panel as
 * modified. Save writes the object only when the panel is dirty, Cancel reverts it, and destroying
 * the handle disposes it and empties the lists.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using System.Drawing;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;
using BrariVan.Application.Framework.AOM;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class SLaMWorkOrderTemplateConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region "Private Variables"

        /// <summary>
        /// Loaded in PreBindPanelToData and used as the binding source data from BindPanelToData
        /// on. It is disposed and set to null when the handle is destroyed.
        /// </summary>
        private SlamWorkOrderTemplateConfiguration _slamWorkOrderPanelsConfigurator;
        /// <summary>
        /// These four lists are loaded in BindPanelToData. They serve as combo data sources and as
        /// the pools in which the saved selections are matched by name or value.
        /// </summary>
        private PriorityInfoCollection _priorityCollection;
        private UserLookup1InfoCollection _lookupInfo1Collection;
        private UserLookup2InfoCollection _lookupInfo2Collection;
        private TechnicianInfoCollection _technicianInfoCollection;
        /// <summary>
        /// Set once in the constructor, this flag and the next decide in PreBindPanelToData which
        /// threshold control and label are visible. If both are false, neither pair shows.
        /// </summary>
        private bool _isLicenseExpiringConfigurationPanel;
        private bool _isLicenseUsageCriticalLevelConfigurationPanel;
        /// <summary>
        /// Passed to GetSLaMConfiguration to pick which stored configuration this panel instance
        /// edits.
        /// </summary>
        private StringCollection _slamConfigurationKeys;

        #endregion

        #region Panel Methods

        /// <summary>
        /// One panel class serves several settings screens through these arguments. The title is
        /// localized from PanelMetaDataID, while the description label takes its text metadata from
        /// panelTextMetataDataId.
        /// </summary>
        public SLaMWorkOrderTemplateConfigurationPanel(StringCollection slamConfigurationKeys, string ConfigurationPanelName, int PanelMetaDataID, int panelTextMetataDataId, int HelpContextID, Icon PanelSmallIcon, Image PanelLargeImage, bool IsLicenseExpiringConfigurationPanel, bool IsLicenseUsageCriticalLevelConfigurationPanel)
        {
            // Must run first, because slamDescriptionLabel only exists after it and SetMetadataId
            // below uses it.
            InitializeComponent();
            _slamConfigurationKeys = slamConfigurationKeys;
            base.Name = ConfigurationPanelName;
            _smallIcon = PanelSmallIcon;
            _largeImage = PanelLargeImage;
            _helpContextId = HelpContextID;
            _title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(PanelMetaDataID);
            _isLicenseExpiringConfigurationPanel = IsLicenseExpiringConfigurationPanel;
            _isLicenseUsageCriticalLevelConfigurationPanel = IsLicenseUsageCriticalLevelConfigurationPanel;
            SetMetadataId(slamDescriptionLabel, panelTextMetataDataId);
        }

        protected override void PreBindPanelToData()
        {
            // Must run before BindPanelToData, which reads the saved selections from this object
            // and binds to it.
            _slamWorkOrderPanelsConfigurator = BrariVan.Business.HelpDesk.HelpDesk.ConfigurationManager.GetSLaMConfiguration(TDE.Credentials, _slamConfigurationKeys);

            _licenseExpiringBrariVanUpDown.Visible = _isLicenseExpiringConfigurationPanel;
            _daysBeforeExpirationBrariVanLabel.Visible = _isLicenseExpiringConfigurationPanel;

            _usageCriticalBrariVanUpDown.Visible = _isLicenseUsageCriticalLevelConfigurationPanel;
            _percentageOfAvailableLicensesUsedBrariVanLabel.Visible = _isLicenseUsageCriticalLevelConfigurationPanel;
        }

        protected override void BindPanelToData()
        {
            // The session is used only to load the four lookup lists. The finally block closes it
            // even if one of the loads throws.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Get Priority lists
                    _priorityCollection = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllPriorityInfos(session);
                    // DisplayMember and ValueMember both point at the name, so each combo shows
                    // and keys its entries by the same text.
                    slamPriorityCombo.DataSource = _priorityCollection;
                    slamPriorityCombo.DisplayMember = "Name";
                    slamPriorityCombo.ValueMember = "Name";

                    //Get Lookup1 Lists
                    _lookupInfo1Collection = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllUserLookup1Infos(session);
                    slamLookup1Combo.DataSource = _lookupInfo1Collection;
                    slamLookup1Combo.DisplayMember = "Value";
                    slamLookup1Combo.ValueMember = "Value";


                    //Get Lookup2 Lists
                    _lookupInfo2Collection = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllUserLookup2Infos(session);
                    slamLookup2Combo.DataSource = _lookupInfo2Collection;
                    slamLookup2Combo.DisplayMember = "Value";
                    slamLookup2Combo.ValueMember = "Value";

                    // Get Technician List
                    _technicianInfoCollection = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllTechnicianInfos(session);
                    slamTechnicianCombo.DataSource = _technicianInfoCollection;
                    slamTechnicianCombo.DisplayMember = "Name";
                    slamTechnicianCombo.ValueMember = "Name";
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }

            // Add Right Objects from the data source
            _slamWorkOrderPanelsConfigurator.PrioritySelected = GetSelectedPriorityObject(_slamWorkOrderPanelsConfigurator.PrioritySelected.Name);
            // The saved priority, lookups and technician are replaced with the matching objects
            // from the lists just loaded. This way the designer's SelectedItem bindings look for
            // items that are actually in each combo's list.
            _slamWorkOrderPanelsConfigurator.LookupInfo1Selected = GetSelectedLookupInfo1(_slamWorkOrderPanelsConfigurator.LookupInfo1Selected.Value);
            _slamWorkOrderPanelsConfigurator.LookupInfo2Selected = GetSelectedLookupInfo2(_slamWorkOrderPanelsConfigurator.LookupInfo2Selected.Value);
            _slamWorkOrderPanelsConfigurator.TechnicianSelected = GetTechnicianInfo(_slamWorkOrderPanelsConfigurator.TechnicianSelected.Name);

            //Bind the control.  
            slamBindingSource.DataSource = _slamWorkOrderPanelsConfigurator;
            // Init runs before the three lookups below. Those lookups search the items of the
            // type, subtype and category combos that the helper is wired to in
            // InitializeComponent.
            workOrderTypeHelperComponent.Init();
            // Type, subtype and category are stored as plain strings and are matched by Name
            // against the combo items.
            GetTaskType(_slamWorkOrderPanelsConfigurator.TaskType);
            GetSubTaskType(_slamWorkOrderPanelsConfigurator.SubTaskType);
            GetCategory(_slamWorkOrderPanelsConfigurator.Category);

            // BindPanelToData can run more than once on the same controls. The check stops a
            // second SelectedItem binding from being added, which Windows Forms rejects with an
            // exception. These bindings are added here and not in the designer so that the
            // combos are filled and preselected first, and the check box binds in every panel.
            if (slamTypeCombo.DataBindings["SelectedItem"] == null)
            {
                slamTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", slamBindingSource, "TaskType", true));
            }

            if (slamSubTypeCombo.DataBindings["SelectedItem"] == null)
            {
                slamSubTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", slamBindingSource, "SubTaskType", true));
            }

            if (slamCategoryCombo.DataBindings["SelectedItem"] == null)
            {
                slamCategoryCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", slamBindingSource, "Category", true));
            }

            if (slamEnableWOcheckbox.DataBindings["Checked"] == null)
            {
                slamEnableWOcheckbox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", slamBindingSource, "IsWorkOrderGenerationEnabled", true));
            }
        }

        /// <summary>
        /// Lets Set the value for type combo box
        /// </summary>
        private void GetTaskType(string TypeSelected)
        {
            // Each item must be a WorkOrderTypeInfo or the cast throws. The loop does not stop at
            // the first hit, so the last item with an equal name ends up selected. If nothing
            // matches, the selection is left unchanged.
            foreach (WorkOrderTypeInfo item in slamTypeCombo.Items)
            {
                if (item.Name == TypeSelected)
                {
                    slamTypeCombo.SelectedItem = item;
                }
            }
        }
        /// <summary>
        /// Lets Set the value for sub type combo box
        /// </summary>
        private void GetSubTaskType(string SubTaskSelected)
        {
            // Follows the same rule as GetTaskType: the last match by Name wins, and no match
            // leaves the subtype selection as it was.
            foreach (WorkOrderTypeInfo item in slamSubTypeCombo.Items)
            {
                if (item.Name == SubTaskSelected)
                {
                    slamSubTypeCombo.SelectedItem = item;
                }
            }
        }
        /// <summary>
        /// Lets Set the value for Category combo box
        /// </summary>
        private void GetCategory(string CategorySelected)
        {
            // Follows the same rule as GetTaskType, applied to the category combo.
            foreach (WorkOrderTypeInfo item in slamCategoryCombo.Items)
            {
                if (item.Name == CategorySelected)
                {
                    slamCategoryCombo.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Return the selected object for priority list.
        /// </summary>
        private PriorityInfo GetSelectedPriorityObject(string PrioritySelected)
        {
            // Used as the result when no item matches. For example, a saved name that is missing
            // from the list yields a fresh PriorityInfo, not null. If several items share the
            // name, the last one is returned.
            PriorityInfo tmpPrioritySelected = new PriorityInfo();
            foreach (PriorityInfo item in _priorityCollection)
            {
                if (item.Name == PrioritySelected)
                {
                    tmpPrioritySelected = item;
                }
            }

            return tmpPrioritySelected;
        }
        /// <summary>
        /// Matches by Value rather than Name. It falls back to a new UserLookup1Info, and the last
        /// match wins.
        /// </summary>
        private UserLookup1Info GetSelectedLookupInfo1(string LookupInfo1)
        {
            UserLookup1Info tmpLookupSelected = new UserLookup1Info();
            foreach (UserLookup1Info item in _lookupInfo1Collection)
            {
                if (item.Value == LookupInfo1)
                {
                    tmpLookupSelected = item;
                }
            }

            return tmpLookupSelected;
        }

        /// <summary>
        /// Uses the same matching as GetSelectedLookupInfo1, applied to the second lookup list.
        /// </summary>
        private UserLookup2Info GetSelectedLookupInfo2(string LookupInfo2)
        {
            UserLookup2Info tmpLookupSelected = new UserLookup2Info();
            foreach (UserLookup2Info item in _lookupInfo2Collection)
            {
                if (item.Value == LookupInfo2)
                {
                    tmpLookupSelected = item;
                }
            }

            return tmpLookupSelected;
        }

        /// <summary>
        /// Matches technicians by Name. It returns a new TechnicianInfo if none matches, and the
        /// last match wins.
        /// </summary>
        private TechnicianInfo GetTechnicianInfo(string TechnicianName)
        {
            TechnicianInfo tmpTechnicianInfo = new TechnicianInfo();
            foreach (TechnicianInfo item in _technicianInfoCollection)
            {
                if (item.Name == TechnicianName)
                {
                    tmpTechnicianInfo = item;
                }
            }

            return tmpTechnicianInfo;
        }

        /// <summary>
        /// The handlers are attached only after binding. That way the filling and preselection done
        /// in BindPanelToData do not report the panel as modified.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            //Mark the panel as modified as soon as one of its fields changes.
            slamEnableWOcheckbox.CheckedChanged += new EventHandler(slamPanelChanged);
            // The labeled text and memo controls expose their inner TextBox, and its TextChanged
            // fires on each keystroke.
            slamSummaryTextBox.TextBox.TextChanged += new EventHandler(slamPanelChanged);
            slamTypeCombo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamSubTypeCombo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamCategoryCombo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamPriorityCombo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamLookup1Combo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamLookup2Combo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamTechnicianCombo.SelectedIndexChanged += new EventHandler(slamPanelChanged);
            slamTextBox.TextBox.TextChanged += new EventHandler(slamPanelChanged);

            // The labeled up-down is hooked through its inner control's TextChanged, so typing
            // counts as a change. The plain up-down below uses ValueChanged instead.
            _licenseExpiringBrariVanUpDown.Control.TextChanged += new EventHandler(slamPanelChanged);
            _usageCriticalBrariVanUpDown.ValueChanged += new EventHandler(slamPanelChanged);
        }

        private void slamPanelChanged(object sender, EventArgs e)
        {
            // Every field change reports Modified to the base panel, and Save later checks
            // IsDirty.
            DoPanelChanged(ConfigurationPanelChangeType.Modified);
        }

        public void Save()
        {
            // Nothing is written unless a change was reported. After a write the panel reports
            // Saved.
            if (IsDirty)
            {
                _slamWorkOrderPanelsConfigurator.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.Saved);
            }
        }

        public void Cancel()
        {
            // Reverts the configuration object whether or not anything was changed.
            _slamWorkOrderPanelsConfigurator.CancelChanges();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Each block checks for null, so teardown works even if binding never ran. The fields
            // are nulled after release.
            if (_slamWorkOrderPanelsConfigurator != null)
            {
                _slamWorkOrderPanelsConfigurator.Dispose();
                _slamWorkOrderPanelsConfigurator = null;
            }

            if (_priorityCollection != null)
            {
                _priorityCollection.Clear();
                _priorityCollection = null;
            }

            if (_lookupInfo1Collection != null)
            {
                _lookupInfo1Collection.Clear();
                _lookupInfo1Collection = null;
            }

            if (_lookupInfo2Collection != null)
            {
                _lookupInfo2Collection.Clear();
                _lookupInfo2Collection = null;
            }

            if (_technicianInfoCollection != null)
            {
                _technicianInfoCollection.Clear();
                _technicianInfoCollection = null;
            }

            base.OnHandleDestroyed(e);
        }
        #endregion

        /// <summary>
        /// Returns the control name that the constructor set from ConfigurationPanelName.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the binding source, layout organizer and type
            // helper, which were all created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer Generated Code
        /// <summary>
        /// Binds the priority, lookup, technician, summary, description and both threshold fields
        /// to the binding source, which is typed as SlamWorkOrderTemplateConfiguration. The type,
        /// subtype, category and check box bindings are not made here; BindPanelToData adds them.
        /// The summary writes back on validation and shows null as an empty string. The layout is
        /// three equal columns in nine auto-sized rows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            slamTechnicianCombo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamBindingSource = new System.Windows.Forms.BindingSource(components);
            slamLookup2Combo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamLookup1Combo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamPriorityCombo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamCategoryCombo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamSubTypeCombo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            slamEnableWOcheckbox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            slamSummaryTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            slamTypeCombo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            slamTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            _licenseExpiringBrariVanUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            _percentageOfAvailableLicensesUsedBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            _daysBeforeExpirationBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            _usageCriticalBrariVanUpDown = new BrariVan.Application.Framework.WinForms.BrariVanNumericUpDown();
            baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            slamTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(components);
            workOrderTypeHelperComponent = new WorkOrderTypeHelperComponent(components);
            ((System.ComponentModel.ISupportInitialize)(slamBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_usageCriticalBrariVanUpDown)).BeginInit();
            baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // slamTechnicianCombo
            // 
            slamTechnicianCombo.Caption = "Technician Assigned";
            slamTechnicianCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.slamBindingSource, "TechnicianSelected", true));
            slamTechnicianCombo.DataSource = null;
            slamTechnicianCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamTechnicianCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamTechnicianCombo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamTechnicianCombo.FormKey = null;
            slamTechnicianCombo.HasPaddingForErrorIcon = true;
            slamTechnicianCombo.Location = new System.Drawing.Point(0, 275);
            slamTechnicianCombo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamTechnicianCombo.Name = "slamTechnicianCombo";
            slamTechnicianCombo.Size = new System.Drawing.Size(166, 36);
            slamTechnicianCombo.TabIndex = 13;
            // 
            // slamBindingSource
            // 
            slamBindingSource.DataSource = typeof(BrariVan.Business.HelpDesk.SlamWorkOrderTemplateConfiguration);
            // 
            // slamLookup2Combo
            // 
            slamLookup2Combo.Caption = "Lookup #2";
            slamLookup2Combo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.slamBindingSource, "LookupInfo2Selected", true));
            slamLookup2Combo.DataSource = null;
            slamLookup2Combo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamLookup2Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamLookup2Combo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamLookup2Combo.FormKey = null;
            slamLookup2Combo.HasPaddingForErrorIcon = true;
            slamLookup2Combo.Location = new System.Drawing.Point(342, 229);
            slamLookup2Combo.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            slamLookup2Combo.Name = "slamLookup2Combo";
            slamLookup2Combo.Size = new System.Drawing.Size(158, 36);
            slamLookup2Combo.TabIndex = 12;
            // 
            // slamLookup1Combo
            // 
            slamLookup1Combo.Caption = "Lookup #1";
            slamLookup1Combo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.slamBindingSource, "LookupInfo1Selected", true));
            slamLookup1Combo.DataSource = null;
            slamLookup1Combo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamLookup1Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamLookup1Combo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamLookup1Combo.FormKey = null;
            slamLookup1Combo.HasPaddingForErrorIcon = true;
            slamLookup1Combo.Location = new System.Drawing.Point(176, 229);
            slamLookup1Combo.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            slamLookup1Combo.Name = "slamLookup1Combo";
            slamLookup1Combo.Size = new System.Drawing.Size(156, 36);
            slamLookup1Combo.TabIndex = 11;
            // 
            // slamPriorityCombo
            // 
            slamPriorityCombo.Caption = "Priority";
            slamPriorityCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.slamBindingSource, "PrioritySelected", true));
            slamPriorityCombo.DataSource = null;
            slamPriorityCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamPriorityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamPriorityCombo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamPriorityCombo.FormKey = null;
            slamPriorityCombo.HasPaddingForErrorIcon = true;
            slamPriorityCombo.Location = new System.Drawing.Point(0, 229);
            slamPriorityCombo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamPriorityCombo.Name = "slamPriorityCombo";
            slamPriorityCombo.Size = new System.Drawing.Size(166, 36);
            slamPriorityCombo.TabIndex = 10;
            // 
            // slamCategoryCombo
            // 
            slamCategoryCombo.Caption = "Category";
            slamCategoryCombo.DataSource = null;
            slamCategoryCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamCategoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamCategoryCombo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamCategoryCombo.FormKey = null;
            slamCategoryCombo.HasPaddingForErrorIcon = true;
            slamCategoryCombo.Location = new System.Drawing.Point(342, 183);
            slamCategoryCombo.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            slamCategoryCombo.Name = "slamCategoryCombo";
            slamCategoryCombo.Size = new System.Drawing.Size(158, 36);
            slamCategoryCombo.TabIndex = 9;
            slamCategoryCombo.UpdateCollection = false;
            // 
            // slamSubTypeCombo
            // 
            slamSubTypeCombo.Caption = "Subtype";
            slamSubTypeCombo.DataSource = null;
            slamSubTypeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamSubTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamSubTypeCombo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamSubTypeCombo.FormKey = null;
            slamSubTypeCombo.HasPaddingForErrorIcon = true;
            slamSubTypeCombo.Location = new System.Drawing.Point(176, 183);
            slamSubTypeCombo.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            slamSubTypeCombo.Name = "slamSubTypeCombo";
            slamSubTypeCombo.Size = new System.Drawing.Size(156, 36);
            slamSubTypeCombo.TabIndex = 8;
            slamSubTypeCombo.UpdateCollection = false;
            // 
            // slamDescriptionLabel
            // 
            slamDescriptionLabel.AutoSize = true;
            baseTableLayoutPanel.SetColumnSpan(slamDescriptionLabel, 3);
            slamDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            slamDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            slamDescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            slamDescriptionLabel.Name = "slamDescriptionLabel";
            slamDescriptionLabel.Size = new System.Drawing.Size(500, 26);
            slamDescriptionLabel.TabIndex = 0;
            slamDescriptionLabel.Text = "Turn Work Order generation ON or OFF. If ON, the values present in the fields below will be the values present in the Work Order created or a non-compliance condition";
            // 
            // slamEnableWOcheckbox
            // 
            slamEnableWOcheckbox.AutoSize = true;
            baseTableLayoutPanel.SetColumnSpan(slamEnableWOcheckbox, 3);
            slamEnableWOcheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            slamEnableWOcheckbox.Location = new System.Drawing.Point(0, 36);
            slamEnableWOcheckbox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamEnableWOcheckbox.Name = "slamEnableWOcheckbox";
            slamEnableWOcheckbox.Size = new System.Drawing.Size(500, 17);
            slamEnableWOcheckbox.TabIndex = 1;
            slamEnableWOcheckbox.Text = "Enable Work Order Generation";
            slamEnableWOcheckbox.UseVisualStyleBackColor = true;
            // 
            // slamSummaryTextBox
            // 
            slamSummaryTextBox.Caption = "Summary";
            baseTableLayoutPanel.SetColumnSpan(slamSummaryTextBox, 3);
            slamSummaryTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.slamBindingSource, "WorkOrderSummary", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            slamSummaryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            slamSummaryTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamSummaryTextBox.FormKey = null;
            slamSummaryTextBox.HasPaddingForErrorIcon = true;
            slamSummaryTextBox.Location = new System.Drawing.Point(0, 138);
            slamSummaryTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamSummaryTextBox.Name = "slamSummaryTextBox";
            slamSummaryTextBox.Size = new System.Drawing.Size(500, 35);
            slamSummaryTextBox.TabIndex = 6;
            // 
            // slamTypeCombo
            // 
            slamTypeCombo.Caption = "Type";
            slamTypeCombo.DataSource = null;
            slamTypeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            slamTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            slamTypeCombo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            slamTypeCombo.FormKey = null;
            slamTypeCombo.HasPaddingForErrorIcon = true;
            slamTypeCombo.Location = new System.Drawing.Point(0, 183);
            slamTypeCombo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamTypeCombo.Name = "slamTypeCombo";
            slamTypeCombo.Size = new System.Drawing.Size(166, 36);
            slamTypeCombo.TabIndex = 7;
            slamTypeCombo.UpdateCollection = false;
            // 
            // slamTextBox
            // 
            slamTextBox.Caption = "Description";
            baseTableLayoutPanel.SetColumnSpan(slamTextBox, 3);
            slamTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.slamBindingSource, "Description", true));
            slamTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            slamTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            slamTextBox.FormKey = null;
            slamTextBox.HasPaddingForErrorIcon = true;
            slamTextBox.Location = new System.Drawing.Point(0, 321);
            slamTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            slamTextBox.Name = "slamTextBox";
            slamTextBox.Size = new System.Drawing.Size(500, 150);
            slamTextBox.TabIndex = 14;
            // 
            // _licenseExpiringBrariVanUpDown
            // 
            _licenseExpiringBrariVanUpDown.Caption = "Notify";
            _licenseExpiringBrariVanUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.slamBindingSource, "NotifyDaysPend", true));
            _licenseExpiringBrariVanUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            _licenseExpiringBrariVanUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            _licenseExpiringBrariVanUpDown.FormKey = null;
            _licenseExpiringBrariVanUpDown.HasPaddingForErrorIcon = false;
            _licenseExpiringBrariVanUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _licenseExpiringBrariVanUpDown.Location = new System.Drawing.Point(0, 63);
            _licenseExpiringBrariVanUpDown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            _licenseExpiringBrariVanUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            _licenseExpiringBrariVanUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _licenseExpiringBrariVanUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            _licenseExpiringBrariVanUpDown.Name = "_licenseExpiringBrariVanUpDown";
            _licenseExpiringBrariVanUpDown.Size = new System.Drawing.Size(166, 35);
            _licenseExpiringBrariVanUpDown.TabIndex = 2;
            _licenseExpiringBrariVanUpDown.Text = "0";
            _licenseExpiringBrariVanUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _percentageOfAvailableLicensesUsedBrariVanLabel
            // 
            _percentageOfAvailableLicensesUsedBrariVanLabel.AutoSize = true;
            baseTableLayoutPanel.SetColumnSpan(_percentageOfAvailableLicensesUsedBrariVanLabel, 2);
            _percentageOfAvailableLicensesUsedBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _percentageOfAvailableLicensesUsedBrariVanLabel.Location = new System.Drawing.Point(168, 108);
            _percentageOfAvailableLicensesUsedBrariVanLabel.Margin = new System.Windows.Forms.Padding(2, 10, 0, 0);
            _percentageOfAvailableLicensesUsedBrariVanLabel.Name = "_percentageOfAvailableLicensesUsedBrariVanLabel";
            _percentageOfAvailableLicensesUsedBrariVanLabel.Size = new System.Drawing.Size(332, 20);
            _percentageOfAvailableLicensesUsedBrariVanLabel.TabIndex = 5;
            _percentageOfAvailableLicensesUsedBrariVanLabel.Text = "% of Available Licenses Used";
            // 
            // _daysBeforeExpirationBrariVanLabel
            // 
            _daysBeforeExpirationBrariVanLabel.AutoSize = true;
            baseTableLayoutPanel.SetColumnSpan(_daysBeforeExpirationBrariVanLabel, 2);
            _daysBeforeExpirationBrariVanLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _daysBeforeExpirationBrariVanLabel.Location = new System.Drawing.Point(168, 83);
            _daysBeforeExpirationBrariVanLabel.Margin = new System.Windows.Forms.Padding(2, 30, 0, 0);
            _daysBeforeExpirationBrariVanLabel.Name = "_daysBeforeExpirationBrariVanLabel";
            _daysBeforeExpirationBrariVanLabel.Size = new System.Drawing.Size(332, 15);
            _daysBeforeExpirationBrariVanLabel.TabIndex = 3;
            _daysBeforeExpirationBrariVanLabel.Text = "Days Before Expiration";
            // 
            // _usageCriticalBrariVanUpDown
            // 
            _usageCriticalBrariVanUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.slamBindingSource, "NotifyUsageLevel", true));
            _usageCriticalBrariVanUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            _usageCriticalBrariVanUpDown.Location = new System.Drawing.Point(0, 108);
            _usageCriticalBrariVanUpDown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            _usageCriticalBrariVanUpDown.Name = "_usageCriticalBrariVanUpDown";
            _usageCriticalBrariVanUpDown.Size = new System.Drawing.Size(166, 20);
            _usageCriticalBrariVanUpDown.TabIndex = 4;
            // 
            // baseTableLayoutPanel
            // 
            baseTableLayoutPanel.AutoScroll = true;
            baseTableLayoutPanel.ColumnCount = 3;
            baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            baseTableLayoutPanel.Controls.Add(slamTechnicianCombo, 0, 7);
            baseTableLayoutPanel.Controls.Add(slamLookup2Combo, 2, 6);
            baseTableLayoutPanel.Controls.Add(slamLookup1Combo, 1, 6);
            baseTableLayoutPanel.Controls.Add(slamPriorityCombo, 0, 6);
            baseTableLayoutPanel.Controls.Add(slamCategoryCombo, 2, 5);
            baseTableLayoutPanel.Controls.Add(slamSubTypeCombo, 1, 5);
            baseTableLayoutPanel.Controls.Add(slamDescriptionLabel, 0, 0);
            baseTableLayoutPanel.Controls.Add(slamEnableWOcheckbox, 0, 1);
            baseTableLayoutPanel.Controls.Add(slamSummaryTextBox, 0, 4);
            baseTableLayoutPanel.Controls.Add(slamTypeCombo, 0, 5);
            baseTableLayoutPanel.Controls.Add(slamTextBox, 0, 8);
            baseTableLayoutPanel.Controls.Add(_licenseExpiringBrariVanUpDown, 0, 2);
            baseTableLayoutPanel.Controls.Add(_percentageOfAvailableLicensesUsedBrariVanLabel, 1, 3);
            baseTableLayoutPanel.Controls.Add(_daysBeforeExpirationBrariVanLabel, 1, 2);
            baseTableLayoutPanel.Controls.Add(_usageCriticalBrariVanUpDown, 0, 3);
            baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            baseTableLayoutPanel.RowCount = 9;
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel.Size = new System.Drawing.Size(500, 471);
            baseTableLayoutPanel.TabIndex = 0;
            // 
            // slamTableLayoutOrganizer
            // 
            slamTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // workOrderTypeHelperComponent
            // 
            workOrderTypeHelperComponent.CategoryCombo = slamCategoryCombo;
            this.workOrderTypeHelperComponent.IsDoneBinding = false;
            workOrderTypeHelperComponent.SubTypeCombo = slamSubTypeCombo;
            workOrderTypeHelperComponent.TypeCombo = slamTypeCombo;
            // 
            // SLaMWorkOrderTemplateConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2185, ThisComponent = slamTechnicianCombo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2184, ThisComponent = slamLookup2Combo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2183, ThisComponent = slamLookup1Combo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2182, ThisComponent = slamPriorityCombo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2181, ThisComponent = slamCategoryCombo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2180, ThisComponent = slamSubTypeCombo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "slamDescriptionLabel", Id = 2176, ThisComponent = slamDescriptionLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "slamEnableWOcheckbox", Id = 2177, ThisComponent = slamEnableWOcheckbox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledTextBox", Id = 2178, ThisComponent = slamSummaryTextBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledComboBox", Id = 2179, ThisComponent = slamTypeCombo });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledMemo", Id = 2186, ThisComponent = slamTextBox });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "BrariVanLabeledNumericUpDown", Id = 2226, ThisComponent = _licenseExpiringBrariVanUpDown });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "_percentageOfAvailableLicensesUsedBrariVanLabel", Id = 2253, ThisComponent = _percentageOfAvailableLicensesUsedBrariVanLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "_daysBeforeExpirationBrariVanLabel", Id = 2227, ThisComponent = _daysBeforeExpirationBrariVanLabel });
            this.MetadataIds.Add(new BrariVan.Application.Framework.WinForms.MetadataLeaf { ComponentName = "_usageCriticalBrariVanUpDown", Id = 2252, ThisComponent = _usageCriticalBrariVanUpDown });
            this.Name = "SLaMWorkOrderTemplateConfigurationPanel";
            this.Size = new System.Drawing.Size(500, 471);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(slamBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_usageCriticalBrariVanUpDown)).EndInit();
            baseTableLayoutPanel.ResumeLayout(false);
            baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel slamDescriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox slamEnableWOcheckbox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer slamTableLayoutOrganizer;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamPriorityCombo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamCategoryCombo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamSubTypeCombo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox slamSummaryTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamTypeCombo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamTechnicianCombo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamLookup2Combo;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox slamLookup1Combo;
        /// <summary>
        /// Holds the configuration object once BindPanelToData sets its DataSource. Before that it
        /// carries only the type for design-time binding.
        /// </summary>
        private System.Windows.Forms.BindingSource slamBindingSource;
        /// <summary>
        /// Manages the type, subtype and category combos given to it in InitializeComponent. Its
        /// Init must run before those combos are searched.
        /// </summary>
        private WorkOrderTypeHelperComponent workOrderTypeHelperComponent;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown _licenseExpiringBrariVanUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo slamTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _percentageOfAvailableLicensesUsedBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _daysBeforeExpirationBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanNumericUpDown _usageCriticalBrariVanUpDown;
        #endregion
    }
}
