using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;
using Color=System.Drawing.Color;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class LicenseDetailWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseDetailWindow));
            this.addAssetButton = new BrariVanToolStripButton();
            this.retireLicenseButton = new BrariVanToolStripButton();
            this.upgradeLicenseButton = new BrariVanToolStripButton();
            this.renewLicenseButton = new BrariVanToolStripButton();
            this.headerPanel = new BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.LicenseDetailHeaderPanel();
            this._brariVanToolStrip1 = new BrariVanToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.dialogButtonBar = new DialogButtonBar();
            this.tabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.toolStripContainer1 = new ToolStripContainer();
            this._brariVanToolStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addAssetButton
            // 
            this.addAssetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.addAssetButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.AddAsset;
            this.addAssetButton.ImageTransparentColor = Color.Magenta;
            this.addAssetButton.Name = "addAssetButton";
            this.addAssetButton.Size = new System.Drawing.Size( 23, 22);
            this.addAssetButton.Text = "Add Asset";
            this.addAssetButton.Click += new System.EventHandler(this.addAssetButton_Click);
            // 
            // retireLicenseButton
            // 
            this.retireLicenseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.retireLicenseButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.RetireLicense;
            this.retireLicenseButton.ImageTransparentColor = Color.Magenta;
            this.retireLicenseButton.Name = "retireLicenseButton";
            this.retireLicenseButton.Size = new System.Drawing.Size( 23, 22);
            this.retireLicenseButton.Text = "Retire";
            this.retireLicenseButton.Click += new System.EventHandler(this.retireButton_Click);
            // 
            // upgradeLicenseButton
            // 
            this.upgradeLicenseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.upgradeLicenseButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.UpgradeLicense;
            this.upgradeLicenseButton.ImageTransparentColor = Color.Magenta;
            this.upgradeLicenseButton.Name = "upgradeLicenseButton";
            this.upgradeLicenseButton.Size = new System.Drawing.Size( 23, 22);
            this.upgradeLicenseButton.Text = "Upgrade";
            this.upgradeLicenseButton.Click += new System.EventHandler(this.upgradeLicenseButton_Click);
            // 
            // renewLicenseButton
            // 
            this.renewLicenseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.renewLicenseButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.RenewLicense;
            this.renewLicenseButton.ImageTransparentColor = Color.Magenta;
            this.renewLicenseButton.Name = "renewLicenseButton";
            this.renewLicenseButton.Size = new System.Drawing.Size( 23, 22);
            this.renewLicenseButton.Text = "Renew";
            this.renewLicenseButton.Click += new System.EventHandler(this.renewLicenseButton_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Margin = new Padding(0);
            MetadataLeaf licenseDescriptionLeaf = new MetadataLeaf { ComponentName = "licenseDescriptionTextBox1", Id = 2341 };
            MetadataLeaf serialNumberLeaf = new MetadataLeaf { ComponentName = "serialNumberTextBox", Id = 2342 };
            MetadataLeaf licensesOwnedLeaf = new MetadataLeaf { ComponentName = "licensesOwnedTextBox", Id = 2344 };
            MetadataLeaf statusLeaf = new MetadataLeaf { ComponentName = "statusTextBox", Id = 2346 };
            MetadataLeaf activationKeyLeaf = new MetadataLeaf { ComponentName = "activationKeyTextBox", Id = 2343 };
            MetadataLeaf expirationDateLeaf = new MetadataLeaf { ComponentName="expirationDateTimePicker", Id=2345 };
            this.headerPanel.MetadataIds.Add(licenseDescriptionLeaf);
            this.headerPanel.MetadataIds.Add(serialNumberLeaf);
            this.headerPanel.MetadataIds.Add(licensesOwnedLeaf);
            this.headerPanel.MetadataIds.Add(statusLeaf);
            this.headerPanel.MetadataIds.Add(activationKeyLeaf);
            this.headerPanel.MetadataIds.Add(expirationDateLeaf);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Padding = new Padding(10, 10, 0, 0);
            this.headerPanel.Size = new Size(675, 141);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.ConsolidateMetadataIds();
            // 
            // _brariVanToolStrip1
            // 
            this._brariVanToolStrip1.Dock = DockStyle.None;
            this._brariVanToolStrip1.Items.AddRange( new ToolStripItem[] {
            this.addAssetButton,
            this.toolStripSeparator1,
            this.retireLicenseButton,
            this.upgradeLicenseButton,
            this.renewLicenseButton});
            this._brariVanToolStrip1.Location = new Point(3, 0);
            this._brariVanToolStrip1.ToolStripMetadataId = 535;
            MetadataLeaf addAssetLeaf = new MetadataLeaf { ComponentName = null, Id = 4876, ThisComponent = this.addAssetButton };
            MetadataLeaf retireLicenseLeaf = new MetadataLeaf { ComponentName = null, Id = 4877, ThisComponent = this.retireLicenseButton };
            MetadataLeaf upgradeLicenseLeaf = new MetadataLeaf { ComponentName = null, Id = 4878, ThisComponent = this.upgradeLicenseButton };
            MetadataLeaf renewLicenseLeaf = new MetadataLeaf { ComponentName = null, Id = 4879, ThisComponent = this.renewLicenseButton };
            this._brariVanToolStrip1.MetadataIds.Add(addAssetLeaf);
            this._brariVanToolStrip1.MetadataIds.Add(retireLicenseLeaf);
            this._brariVanToolStrip1.MetadataIds.Add(upgradeLicenseLeaf);
            this._brariVanToolStrip1.MetadataIds.Add(renewLicenseLeaf);
            this._brariVanToolStrip1.Name = "_brariVanToolStrip1";
            this._brariVanToolStrip1.Size = new Size(141, 25);
            this._brariVanToolStrip1.TabIndex = 0;
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.Dock = DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new Point(0, 626);
            this.dialogButtonBar.Margin = new Padding(0);
            MetadataLeaf helpButtonLeaf = new MetadataLeaf { ComponentName="helpButton", Id=2335 };
            MetadataLeaf cancelButtonLeaf = new MetadataLeaf { ComponentName="cancelButton", Id=2337 };
            MetadataLeaf acceptButtonLeaf = new MetadataLeaf { ComponentName="acceptButton", Id=2336 };
            this.dialogButtonBar.MetadataIds.Add(helpButtonLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonLeaf);
            this.dialogButtonBar.MinimumSize = new Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(10, 20, 10, 10);
            this.dialogButtonBar.Size = new Size(675, 48);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tabControl
            // 
            this.tabControl.BackColor = Color.Transparent;
            this.tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 141);
            this.tabControl.Margin = new Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new Padding(10, 15, 10, 0);
            this.tabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this.tabControl.ShowTabHeader = false;
            this.tabControl.Size = new Size(675, 460);
            this.tabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tabControl.TabIndex = 1;
            this.tabControl.UserSettingsKey = "";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Enabled = false;
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.headerPanel);
            this.toolStripContainer1.ContentPanel.Size = new Size(675, 601);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new Size(675, 626);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._brariVanToolStrip1);
            // 
            // LicenseDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(675, 674);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 2334;
            this.HelpContextId = 6006;
            this.MetadataIds.Add(new MetadataContainer { ComponentName = "LicenseDetailHeaderPanel", MetadataIds = {
            licenseDescriptionLeaf,
            serialNumberLeaf,
            licensesOwnedLeaf,
            statusLeaf,
            activationKeyLeaf,
            expirationDateLeaf}, ThisComponent = this.headerPanel });
            this.MetadataIds.Add(new MetadataContainer { ComponentName = "_brariVanToolStrip1", MetadataIds = {
            addAssetLeaf,
            retireLicenseLeaf,
            upgradeLicenseLeaf,
            renewLicenseLeaf}, ThisComponent = this._brariVanToolStrip1 });
            this.MetadataIds.Add(new MetadataContainer { ComponentName = "DialogButtonBar", MetadataIds = {
            helpButtonLeaf,
            cancelButtonLeaf,
            acceptButtonLeaf}, ThisComponent = this.dialogButtonBar });
            this.MinimumSize = new Size(450, 450);
            this.Name = LicenseDetailTabKey;
            this.Text = LicenseDetailTabKey;
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            ( this._brariVanToolStrip1 as IPersistComponentSettings ).LoadComponentSettings();
            this._brariVanToolStrip1.ResumeLayout( false );
            this._brariVanToolStrip1.PerformLayout();
            ( this.tabControl as IPersistComponentSettings ).LoadComponentSettings();
            this.toolStripContainer1.ContentPanel.ResumeLayout( false );
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout( false );
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout( false );
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private LicenseDetailHeaderPanel headerPanel;
        private BrariVanTabControl tabControl;
        private DialogButtonBar dialogButtonBar;
        private ToolStripContainer toolStripContainer1;
        private BrariVanToolStrip _brariVanToolStrip1;
        private BrariVanToolStripButton addAssetButton;
        private ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripButton retireLicenseButton;
        private BrariVanToolStripButton upgradeLicenseButton;
        private BrariVanToolStripButton renewLicenseButton;
    }
}
