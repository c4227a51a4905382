namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class TitleDetailHeaderPanel
    {
        #region Constants
        public const string ComboBoxBoundProperty = "SelectedItem";
        public const string TextBoxBoundProperty = "Text";
        public const string PublisherInfoDisplayProperty = "Name";
        public const int ValueNotUniqueId = 2961;

        public const int StatusRetiredLabelMetaDataId = 2355;
        public const int StatusActiveLabelMetaDataId = 2354;

        #endregion

        #region Fields
        //for status field
        private string _statusRetiredLabel = "Retired";
        private string _statusActiveLabel = "Active";

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.titleNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.licensesOwnedTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.licensesAssignedTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.assetsWithoutALicenseTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.statusTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.publisherComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.softwareTitleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.softwareTitleBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // titleNameTextBox
            // 
            this.titleNameTextBox.Caption = "Title Name:";
            this.tableLayoutPanel.SetColumnSpan(this.titleNameTextBox, 3);
            this.titleNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareTitleBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.titleNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.titleNameTextBox.FormKey = null;
            this.titleNameTextBox.HasPaddingForErrorIcon = true;
            this.titleNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.titleNameTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.titleNameTextBox.Name = "titleNameTextBox";
            this.titleNameTextBox.Size = new System.Drawing.Size(502, 36);
            this.titleNameTextBox.TabIndex = 0;
            // 
            // licensesOwnedTextBox
            // 
            this.licensesOwnedTextBox.Caption = "Licenses Owned:";
            this.licensesOwnedTextBox.CausesDirty = false;
            this.licensesOwnedTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareTitleBindingSource, "LicenseOwned", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licensesOwnedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licensesOwnedTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licensesOwnedTextBox.FormKey = null;
            this.licensesOwnedTextBox.HasPaddingForErrorIcon = true;
            this.licensesOwnedTextBox.InheritReadOnly = false;
            this.licensesOwnedTextBox.Location = new System.Drawing.Point(0, 46);
            this.licensesOwnedTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
            this.licensesOwnedTextBox.Name = "licensesOwnedTextBox";
            this.licensesOwnedTextBox.ReadOnly = true;
            this.licensesOwnedTextBox.Size = new System.Drawing.Size(166, 36);
            this.licensesOwnedTextBox.TabIndex = 2;
            // 
            // licensesAssignedTextBox
            // 
            this.licensesAssignedTextBox.Caption = "Licenses Assigned:";
            this.licensesAssignedTextBox.CausesDirty = false;
            this.licensesAssignedTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareTitleBindingSource, "AuthorizedWithLicense", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licensesAssignedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licensesAssignedTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licensesAssignedTextBox.FormKey = null;
            this.licensesAssignedTextBox.HasPaddingForErrorIcon = true;
            this.licensesAssignedTextBox.InheritReadOnly = false;
            this.licensesAssignedTextBox.Location = new System.Drawing.Point(176, 46);
            this.licensesAssignedTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
            this.licensesAssignedTextBox.Name = "licensesAssignedTextBox";
            this.licensesAssignedTextBox.ReadOnly = true;
            this.licensesAssignedTextBox.Size = new System.Drawing.Size(158, 36);
            this.licensesAssignedTextBox.TabIndex = 3;
            // 
            // assetsWithoutALicenseTextBox
            // 
            this.assetsWithoutALicenseTextBox.Caption = "Assets without a License:";
            this.assetsWithoutALicenseTextBox.CausesDirty = false;
            this.assetsWithoutALicenseTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareTitleBindingSource, "AssetsWithoutLicenseCount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.assetsWithoutALicenseTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsWithoutALicenseTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.assetsWithoutALicenseTextBox.FormKey = null;
            this.assetsWithoutALicenseTextBox.HasPaddingForErrorIcon = true;
            this.assetsWithoutALicenseTextBox.InheritReadOnly = false;
            this.assetsWithoutALicenseTextBox.Location = new System.Drawing.Point(344, 46);
            this.assetsWithoutALicenseTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
            this.assetsWithoutALicenseTextBox.Name = "assetsWithoutALicenseTextBox";
            this.assetsWithoutALicenseTextBox.ReadOnly = true;
            this.assetsWithoutALicenseTextBox.Size = new System.Drawing.Size(158, 36);
            this.assetsWithoutALicenseTextBox.TabIndex = 4;
            // 
            // statusTextBox
            // 
            this.statusTextBox.Caption = "Status:";
            this.statusTextBox.CausesDirty = false;
            this.statusTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareTitleBindingSource, "IsRetired", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.statusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.statusTextBox.FormKey = null;
            this.statusTextBox.HasPaddingForErrorIcon = true;
            this.statusTextBox.InheritReadOnly = false;
            this.statusTextBox.Location = new System.Drawing.Point(512, 46);
            this.statusTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new System.Drawing.Size(160, 36);
            this.statusTextBox.TabIndex = 5;
            // 
            // publisherComboBox
            // 
            this.publisherComboBox.Caption = "Publisher:";
            this.publisherComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.softwareTitleBindingSource, "Publisher", true));
            this.publisherComboBox.DataSource = null;
            this.publisherComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publisherComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.publisherComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.publisherComboBox.FormKey = null;
            this.publisherComboBox.HasPaddingForErrorIcon = true;
            this.publisherComboBox.IsHyperLink = true;
            this.publisherComboBox.Location = new System.Drawing.Point(512, 0);
            this.publisherComboBox.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.publisherComboBox.Name = "publisherComboBox";
            this.publisherComboBox.Size = new System.Drawing.Size(160, 36);
            this.publisherComboBox.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.Controls.Add(this.titleNameTextBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.licensesOwnedTextBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.licensesAssignedTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.assetsWithoutALicenseTextBox, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.statusTextBox, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.publisherComboBox, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(672, 81);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // softwareTitleBindingSource
            // 
            this.softwareTitleBindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareTitle);
            // 
            // TitleDetailHeaderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 2061;
            metadataLeaf1.ThisComponent = this.titleNameTextBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 2063;
            metadataLeaf2.ThisComponent = this.licensesOwnedTextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 2064;
            metadataLeaf3.ThisComponent = this.licensesAssignedTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 2065;
            metadataLeaf4.ThisComponent = this.assetsWithoutALicenseTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 2066;
            metadataLeaf5.ThisComponent = this.statusTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf6.Id = 2062;
            metadataLeaf6.ThisComponent = this.publisherComboBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "TitleDetailHeaderPanel";
            this.Size = new System.Drawing.Size(672, 81);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.softwareTitleBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox titleNameTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licensesOwnedTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licensesAssignedTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox assetsWithoutALicenseTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox statusTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox publisherComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.BindingSource softwareTitleBindingSource;
    }
}
