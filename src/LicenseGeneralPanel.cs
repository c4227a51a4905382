/*
 * Edits the general details of a software license: its type and source, department, location,
 * origin, and purchase data (PO number, vendor, purchase date). The constructor takes the license
 * from ParentEditableObject, and every later step works on that one shared _license. The pre-bind
 * override hooks Format and Parse handlers onto four combo box bindings. The bind override fills
 * the lookup lists and points two binding sources at the license and its PurchaseInformation. The
 * post-bind override wires the create and edit commands, the PO hyperlink, PO validation and a
 * PropertyChanged listener, and OnHandleDestroyed undoes those subscriptions and clears the
 * license.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Business.Purchasing;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class LicenseGeneralPanel : BrariVanPanel
    {
        #region Constructors

        /// <summary>
        /// The `as` cast gives null when the parent object is not a SoftwareLicense, and the
        /// methods below use _license without a null check, so the parent form must supply a
        /// SoftwareLicense.
        /// </summary>
        public LicenseGeneralPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            // Creates the controls and the designer's SelectedItem bindings, which
            // PreBindPanelToData later looks up by property name.
            InitializeComponent();

            this._license = this.ParentEditableObject as SoftwareLicense;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Creates the purchasing service on first read from TDE.Credentials and caches it in
        /// _purchasingService, so every later read returns the same instance.
        /// </summary>
        public BrariVan.Business.Purchasing.Purchasing PurchasingService
        {
            get
            {
                if (this._purchasingService == null)
                {
                    this._purchasingService = PurchasingFactory.GetInstance(TDE.Credentials);
                }

                return this._purchasingService;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Each Format and Parse subscription added here has a matching removal in
        /// OnHandleDestroyed, so the two lists must change together; the vendor combo's binding
        /// gets no handlers.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            Binding typeCombBinding = this.licenseTypeComboBox.DataBindings[ComboBoxBoundProperty];
            typeCombBinding.Format += this.TypeComboBoxBinding_Format;
            typeCombBinding.Parse += this.TypeComboBoxBinding_Parse;

            Binding sourceCombBinding = this.licenseSourceComboBox.DataBindings[ComboBoxBoundProperty];
            sourceCombBinding.Format += this.SourceComboBoxBinding_Format;
            sourceCombBinding.Parse += this.SourceComboBoxBinding_Parse;

            Binding locationCombBinding = this.locationComboBox.DataBindings[ComboBoxBoundProperty];
            locationCombBinding.Format += this.LocationComboBoxBinding_Format;
            locationCombBinding.Parse += this.LocationComboBoxBinding_Parse;

            Binding departmentCombBinding = this.departmentComboBox.DataBindings[ComboBoxBoundProperty];
            departmentCombBinding.Format += this.DepartmentComboBoxBinding_Format;
            departmentCombBinding.Parse += this.DepartmentComboBoxBinding_Parse;
        }

        /// <summary>
        /// The lookup lists are bound before the license so that each combo box already holds its
        /// items when the license's values are pushed into SelectedItem, since WinForms ignores a
        /// SelectedItem that is not in the list.
        /// </summary>
        protected override void BindPanelToData()
        {
            this.BindLookupLists();
            this.BindLicense();
        }

        protected override void PostBindPanelToData()
        {
            this.BindEvents();

            this.EnablePoNumberHyerLink();

            this.SetUpPoNumberValidation();

            // Paired with the removal in OnHandleDestroyed; without that removal the license's
            // purchase information would keep a reference to this panel.
            this._license.PurchaseInformation.PropertyChanged += this.PurchaseInformation_PropertyChanged;
        }

        /// <summary>
        /// Turns validation off only when external PO numbers are allowed, so a number typed by
        /// hand is accepted even if it is not in the list. Otherwise the control keeps its designer
        /// setting.
        /// </summary>
        private void SetUpPoNumberValidation()
        {
            if (BrariVan.Business.Inventory.Inventory.ConfigurationManager.General.AllowExternalPONumbers)
            {
                this.poNumberSearchControl.IsValidationEnabled = false;
            }
        }

        /// <summary>
        /// Reacts only to the PurchaseOrderNumber property (case-sensitive match) and ignores every
        /// other property name. Each change opens its own session, which the using block disposes
        /// after the service call.
        /// </summary>
        private void PurchaseInformation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.Compare(e.PropertyName, "PurchaseOrderNumber") == 0)
            {
                using (DBSession session = this.ParentDBSession.Connect())
                {
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.HandlePurchaseOrderNumberChange(session, this._license);
                }
            }
        }

        /// <summary>
        /// Any exception here, such as a missing search item key or a failed cast, is logged at
        /// debug level. The control then keeps the null EntitySearchItem set by the designer and
        /// gets no edit command.
        /// </summary>
        private void EnablePoNumberHyerLink()
        {
            try
            {
                this.poNumberSearchControl.EntitySearchItem = TDE.Integration.PurchasingModule.EntitySearchItems[typeof(PurchaseOrderInfo).FullName];
                this.poNumberSearchControl.EditEntityCommand = (OpenLookupTableEntityCommand)TDE.Integration.OpenLookupPurchaseOrderCommand;
            }
            catch (Exception)
            {
                Log.Debug("Purchasing module not avaialble");
            }
        }

        /// <summary>
        /// Five lists come from the administration data cache; only the PO list is queried from the
        /// database.
        /// </summary>
        private void BindLookupLists()
        {
            UiUtils.BindLookupList(this.departmentComboBox, AdministrationAddIn.Instance.DataCache.DepartmentInfos);

            UiUtils.BindLookupList(this.locationComboBox, AdministrationAddIn.Instance.DataCache.LocationInfos);

            UiUtils.BindLookupList(this.vendorComboBox, AdministrationAddIn.Instance.DataCache.VendorInfos);

            UiUtils.BindLookupList(licenseTypeComboBox, AdministrationAddIn.Instance.DataCache.SoftwareLicenseTypeInfos);

            UiUtils.BindLookupList(licenseSourceComboBox, AdministrationAddIn.Instance.DataCache.SoftwareLicenseSourceTypeInfos);

            UiUtils.BindLookupList(this.poNumberSearchControl , this.GetPONumbers());
        }

        /// <summary>
        /// Starts from an empty collection, so a failed connection or query still yields a usable
        /// list instead of null.
        /// </summary>
        private PurchaseOrderInfoCollection GetPONumbers()
        {
            PurchaseOrderInfoCollection alPONumbers = new PurchaseOrderInfoCollection();

            try
            {
                using (DBSession session = this.ParentDBSession.Connect())
                {
                    alPONumbers = this.PurchasingService.GetAllPurchaseOrderInfos(session);
                }
            }
            catch (Exception)
            {
            }

            // The null entry goes in at index 0 on both the success and the failure path, giving
            // the user a "no PO" choice at the top of the list.
            alPONumbers.Insert(0, alPONumbers.GetNullRepresentation() as PurchaseOrderInfo);

            // Example: the query returns POs 100 and 200, and the license holds 300. The list is
            // then the null entry, 100 and 200, and EnsureValueIsInList receives a new
            // PurchaseOrderInfo for 300. A null or empty number skips that call.
            string number = this._license.PurchaseInformation.PurchaseOrderNumber;

            if (!string.IsNullOrEmpty(number))
            {
                this.EnsureValueIsInList(alPONumbers, new PurchaseOrderInfo(number));
            }

            return alPONumbers;
        }

        /// <summary>
        /// Replaces the designer's type-only data sources with the live license and its
        /// PurchaseInformation, which starts the value flow into the bound controls.
        /// </summary>
        private void BindLicense()
        {
            licenseSource.DataSource = this._license;

            this.purchaseInformationBindingSource.DataSource = this._license.PurchaseInformation;
        }

        /// <summary>
        /// Each combo gets a securable operation plus create and edit commands looked up by string
        /// key; a command of another type makes its cast throw.
        /// </summary>
        private void BindEvents()
        {
            this.vendorComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyVendor;
            this.vendorComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewVendor"];
            this.vendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenVendor"];

            this.locationComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
            this.locationComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"];
            this.locationComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenLocation"];

            this.departmentComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
            this.departmentComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"];
            this.departmentComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"];


            this.licenseTypeComboBox.AddOnTheFlySecurableOperation = SoftwareLicensingSecurableOperations.AddOnTheFlySoftwareLicenseType;
            this.licenseTypeComboBox.CreateEntityCommand = (CreateEntityCommand)SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewSoftwareLicenseType"];
            this.licenseTypeComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenSoftwareLicenseType"];


            this.licenseSourceComboBox.AddOnTheFlySecurableOperation = SoftwareLicensingSecurableOperations.AddOnTheFlySoftwareLicenseSourceType;
            this.licenseSourceComboBox.CreateEntityCommand = (CreateEntityCommand)SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewSoftwareLicenseSourceType"];
            this.licenseSourceComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenSoftwareLicenseSourceType"];
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Detaches every handler added in PreBindPanelToData and PostBindPanelToData before
        /// dropping the license.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Binding typeCombBinding = this.licenseTypeComboBox.DataBindings[ComboBoxBoundProperty];
            typeCombBinding.Format -= this.TypeComboBoxBinding_Format;
            typeCombBinding.Parse -= this.TypeComboBoxBinding_Parse;

            Binding sourceCombBinding = this.licenseSourceComboBox.DataBindings[ComboBoxBoundProperty];
            sourceCombBinding.Format -= this.SourceComboBoxBinding_Format;
            sourceCombBinding.Parse -= this.SourceComboBoxBinding_Parse;

            Binding locationCombBinding = this.locationComboBox.DataBindings[ComboBoxBoundProperty];
            locationCombBinding.Format -= this.LocationComboBoxBinding_Format;
            locationCombBinding.Parse -= this.LocationComboBoxBinding_Parse;

            Binding departmentCombBinding = this.departmentComboBox.DataBindings[ComboBoxBoundProperty];
            departmentCombBinding.Format -= this.DepartmentComboBoxBinding_Format;
            departmentCombBinding.Parse -= this.DepartmentComboBoxBinding_Parse;

            this._license.PurchaseInformation.PropertyChanged -= this.PurchaseInformation_PropertyChanged;

            // Cleared only after the PropertyChanged removal above, because that line still reads
            // _license.PurchaseInformation.
            this._license = null;

            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Used as the key for DataBindings lookups, so it must match the property name in the
        /// designer's combo box bindings.
        /// </summary>
        public const string ComboBoxBoundProperty = "SelectedItem";
        /// <summary>
        /// Set once in the constructor and nulled in OnHandleDestroyed; Format, Parse and
        /// PropertyChanged handlers must not run after that.
        /// </summary>
        private SoftwareLicense _license;
        /// <summary>
        /// Filled on first read of PurchasingService; stays null until then.
        /// </summary>
        private BrariVan.Business.Purchasing.Purchasing _purchasingService;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._brariVanGroupBox3 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.poNumberSearchControl = new BrariVan.Application.Framework.WinForms.EntitySearchControl();
            this.purchaseInformationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vendorComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.licenseSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this._brariVanGroupBox2 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.departmentComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.locationComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.licenseOriginationTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._brariVanGroupBox1 = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.licenseTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.licenseSourceComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this._brariVanGroupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseInformationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseSource)).BeginInit();
            this._brariVanGroupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this._brariVanGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _brariVanGroupBox3
            // 
            this._brariVanGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBox3.Controls.Add(this.tableLayoutPanel3);
            this._brariVanGroupBox3.Location = new System.Drawing.Point(10, 222);
            this._brariVanGroupBox3.Name = "_brariVanGroupBox3";
            this._brariVanGroupBox3.Size = new System.Drawing.Size(450, 103);
            this._brariVanGroupBox3.TabIndex = 2;
            this._brariVanGroupBox3.TabStop = false;
            this._brariVanGroupBox3.Text = "Purchasing Information:";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.poNumberSearchControl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.vendorComboBox, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.purchaseDateTimePicker, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(444, 84);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // poNumberSearchControl
            // 
            this.poNumberSearchControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.poNumberSearchControl.ButtonAccessibleDefaultActionDescription = null;
            this.poNumberSearchControl.ButtonAccessibleDescription = null;
            this.poNumberSearchControl.ButtonAccessibleName = null;
            this.poNumberSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.poNumberSearchControl.Caption = "P.O. Number:";
            this.poNumberSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseInformationBindingSource, "PurchaseOrderNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.poNumberSearchControl.DataSource = null;
            this.poNumberSearchControl.DisplayMember = "Number";
            this.poNumberSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.poNumberSearchControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.poNumberSearchControl.EntitySearchItem = null;
            this.poNumberSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.poNumberSearchControl.FormKey = null;
            this.poNumberSearchControl.HasPaddingForErrorIcon = true;
            this.poNumberSearchControl.IsHyperLink = true;
            this.poNumberSearchControl.Location = new System.Drawing.Point(5, 0);
            this.poNumberSearchControl.Margin = new System.Windows.Forms.Padding(0);
            this.poNumberSearchControl.Name = "poNumberSearchControl";
            this.poNumberSearchControl.Size = new System.Drawing.Size(217, 42);
            this.poNumberSearchControl.TabIndex = 0;
            this.poNumberSearchControl.ValueMember = "Number";
            // 
            // purchaseInformationBindingSource
            // 
            this.purchaseInformationBindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.PurchaseInformation);
            // 
            // vendorComboBox
            // 
            this.vendorComboBox.Caption = "Vendor:";
            this.vendorComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.licenseSource, "Vendor", true));
            this.vendorComboBox.DataSource = null;
            this.vendorComboBox.DisplayMember = "Name";
            this.vendorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.vendorComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.vendorComboBox.FormKey = null;
            this.vendorComboBox.HasPaddingForErrorIcon = true;
            this.vendorComboBox.IsHyperLink = true;
            this.vendorComboBox.Location = new System.Drawing.Point(5, 42);
            this.vendorComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.vendorComboBox.Name = "vendorComboBox";
            this.vendorComboBox.Size = new System.Drawing.Size(217, 42);
            this.vendorComboBox.TabIndex = 2;
            // 
            // licenseSource
            // 
            this.licenseSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense);
            // 
            // purchaseDateTimePicker
            // 
            this.purchaseDateTimePicker.Caption = "Date Purchased:";
            this.purchaseDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.purchaseInformationBindingSource, "PurchaseOrderDate", true));
            this.purchaseDateTimePicker.DateTime = new System.DateTime(0L);
            this.purchaseDateTimePicker.DisplayFormatString = "d";
            this.purchaseDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.purchaseDateTimePicker.EditFormatString = "d";
            this.purchaseDateTimePicker.EditMask = "d";
            this.purchaseDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.purchaseDateTimePicker.FormKey = null;
            this.purchaseDateTimePicker.HasPaddingForErrorIcon = true;
            this.purchaseDateTimePicker.Location = new System.Drawing.Point(222, 0);
            this.purchaseDateTimePicker.Margin = new System.Windows.Forms.Padding(0);
            this.purchaseDateTimePicker.Name = "purchaseDateTimePicker";
            this.purchaseDateTimePicker.Size = new System.Drawing.Size(217, 42);
            this.purchaseDateTimePicker.TabIndex = 1;
            this.purchaseDateTimePicker.Text = "1/1/0001";
            // 
            // _brariVanGroupBox2
            // 
            this._brariVanGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._brariVanGroupBox2.Controls.Add(this.tableLayoutPanel2);
            this._brariVanGroupBox2.Location = new System.Drawing.Point(10, 93);
            this._brariVanGroupBox2.Margin = new System.Windows.Forms.Padding(3, 13, 3, 13);
            this._brariVanGroupBox2.Name = "_brariVanGroupBox2";
            this._brariVanGroupBox2.Size = new System.Drawing.Size(450, 119);
            this._brariVanGroupBox2.TabIndex = 1;
            this._brariVanGroupBox2.TabStop = false;
            this._brariVanGroupBox2.Text = "Additional Information:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.departmentComboBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.locationComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.licenseOriginationTextBox, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(444, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.Caption = "Department:";
            this.departmentComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.licenseSource, "Department", true));
            this.departmentComboBox.DataSource = null;
            this.departmentComboBox.DisplayMember = "Name";
            this.departmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentComboBox.FormKey = null;
            this.departmentComboBox.HasPaddingForErrorIcon = true;
            this.departmentComboBox.IsHyperLink = true;
            this.departmentComboBox.Location = new System.Drawing.Point(5, 0);
            this.departmentComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(217, 50);
            this.departmentComboBox.TabIndex = 0;
            // 
            // locationComboBox
            // 
            this.locationComboBox.Caption = "Location:";
            this.locationComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.licenseSource, "Location", true));
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "Name";
            this.locationComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.locationComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.locationComboBox.FormKey = null;
            this.locationComboBox.HasPaddingForErrorIcon = true;
            this.locationComboBox.IsHyperLink = true;
            this.locationComboBox.Location = new System.Drawing.Point(222, 0);
            this.locationComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.Size = new System.Drawing.Size(217, 50);
            this.locationComboBox.TabIndex = 1;
            // 
            // licenseOriginationTextBox
            // 
            this.licenseOriginationTextBox.Caption = "License Origination:";
            this.licenseOriginationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.licenseSource, "Origin.LocalizedName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licenseOriginationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseOriginationTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseOriginationTextBox.FormKey = null;
            this.licenseOriginationTextBox.HasPaddingForErrorIcon = true;
            this.licenseOriginationTextBox.Location = new System.Drawing.Point(5, 50);
            this.licenseOriginationTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.licenseOriginationTextBox.Name = "licenseOriginationTextBox";
            this.licenseOriginationTextBox.ReadOnly = true;
            this.licenseOriginationTextBox.Size = new System.Drawing.Size(217, 50);
            this.licenseOriginationTextBox.TabIndex = 2;
            // 
            // _brariVanGroupBox1
            // 
            this._brariVanGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this._brariVanGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this._brariVanGroupBox1.Location = new System.Drawing.Point(10, 10);
            this._brariVanGroupBox1.Name = "_brariVanGroupBox1";
            this._brariVanGroupBox1.Size = new System.Drawing.Size(450, 73);
            this._brariVanGroupBox1.TabIndex = 0;
            this._brariVanGroupBox1.TabStop = false;
            this._brariVanGroupBox1.Text = "Classification:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.licenseTypeComboBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.licenseSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 54);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // licenseTypeComboBox
            // 
            this.licenseTypeComboBox.Caption = "License Type:";
            this.licenseTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.licenseSource, "Type", true));
            this.licenseTypeComboBox.DataSource = null;
            this.licenseTypeComboBox.DisplayMember = "Name";
            this.licenseTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.licenseTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseTypeComboBox.FormKey = null;
            this.licenseTypeComboBox.HasPaddingForErrorIcon = true;
            this.licenseTypeComboBox.IsHyperLink = true;
            this.licenseTypeComboBox.Location = new System.Drawing.Point(5, 0);
            this.licenseTypeComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.licenseTypeComboBox.Name = "licenseTypeComboBox";
            this.licenseTypeComboBox.Size = new System.Drawing.Size(217, 54);
            this.licenseTypeComboBox.TabIndex = 0;
            // 
            // licenseSourceComboBox
            // 
            this.licenseSourceComboBox.Caption = "License Source:";
            this.licenseSourceComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.licenseSource, "SourceType", true));
            this.licenseSourceComboBox.DataSource = null;
            this.licenseSourceComboBox.DisplayMember = "Name";
            this.licenseSourceComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.licenseSourceComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseSourceComboBox.FormKey = null;
            this.licenseSourceComboBox.HasPaddingForErrorIcon = true;
            this.licenseSourceComboBox.IsHyperLink = true;
            this.licenseSourceComboBox.Location = new System.Drawing.Point(222, 0);
            this.licenseSourceComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.licenseSourceComboBox.Name = "licenseSourceComboBox";
            this.licenseSourceComboBox.Size = new System.Drawing.Size(217, 54);
            this.licenseSourceComboBox.TabIndex = 1;
            // 
            // LicenseGeneralPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this._brariVanGroupBox3);
            this.Controls.Add(this._brariVanGroupBox2);
            this.Controls.Add(this._brariVanGroupBox1);
            metadataLeaf1.ComponentName = "_brariVanGroupBox3";
            metadataLeaf1.Id = 2376;
            metadataLeaf1.ThisComponent = this._brariVanGroupBox3;
            metadataLeaf2.ComponentName = "EntitySearchControl";
            metadataLeaf2.Id = 2377;
            metadataLeaf2.ThisComponent = this.poNumberSearchControl;
            metadataLeaf3.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf3.Id = 2379;
            metadataLeaf3.ThisComponent = this.vendorComboBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf4.Id = 2378;
            metadataLeaf4.ThisComponent = this.purchaseDateTimePicker;
            metadataLeaf5.ComponentName = "_brariVanGroupBox2";
            metadataLeaf5.Id = 2372;
            metadataLeaf5.ThisComponent = this._brariVanGroupBox2;
            metadataLeaf6.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf6.Id = 2373;
            metadataLeaf6.ThisComponent = this.departmentComboBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf7.Id = 2374;
            metadataLeaf7.ThisComponent = this.locationComboBox;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 2375;
            metadataLeaf8.ThisComponent = this.licenseOriginationTextBox;
            metadataLeaf9.ComponentName = "_brariVanGroupBox1";
            metadataLeaf9.Id = 2369;
            metadataLeaf9.ThisComponent = this._brariVanGroupBox1;
            metadataLeaf10.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf10.Id = 2370;
            metadataLeaf10.ThisComponent = this.licenseTypeComboBox;
            metadataLeaf11.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf11.Id = 2371;
            metadataLeaf11.ThisComponent = this.licenseSourceComboBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.Name = "LicenseGeneralPanel";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(470, 450);
            this.ConsolidateMetadataIds();
            this._brariVanGroupBox3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.purchaseInformationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.licenseSource)).EndInit();
            this._brariVanGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this._brariVanGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion Designer

        #region Fields

        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox _brariVanGroupBox1;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox _brariVanGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox licenseTypeComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox licenseSourceComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox departmentComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox locationComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licenseOriginationTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox _brariVanGroupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Bound to PurchaseOrderNumber with OnPropertyChanged update mode, so each edit writes
        /// through at once and raises the handler that calls the licensing service.
        /// </summary>
        private BrariVan.Application.Framework.WinForms.EntitySearchControl poNumberSearchControl;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox vendorComboBox;
        /// <summary>
        /// Source for the type, source, department, location, vendor and origin bindings;
        /// BindLicense sets its DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource licenseSource;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker purchaseDateTimePicker;
        /// <summary>
        /// Source for the PO number and purchase date bindings; BindLicense points it at the
        /// license's PurchaseInformation.
        /// </summary>
        private System.Windows.Forms.BindingSource purchaseInformationBindingSource;

        #endregion Fields

    }
}
