using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class LicenseListingDialog
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private BrariVanGrid licenseGrid;
        private BrariVanLabel dialogTextLabel;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private DialogButtonBar dialogButtonBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer menuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer linkableMetadata = new MetadataLinkableContainer();
            ViewDefinition licensesView = new ViewDefinition();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataContainer gridMetadata = new MetadataContainer();
            MetadataLeaf dialogTextLabelMetadata = new MetadataLeaf();
            MetadataContainer buttonBarMetadata = new MetadataContainer();
            this.licenseGrid = new BrariVanGrid();
            this.dialogTextLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // licenseGrid
            // 
            this.licenseGrid.AllowPreviewing = false;
            this.licenseGrid.AllowViewManagement = false;
            this.licenseGrid.Dock = DockStyle.Fill;
            this.licenseGrid.Location = new Point(0, 23);
            this.licenseGrid.Margin = new Padding(0, 10, 5, 0);
            menuStripMetadata.ComponentName = "internalMenuStrip";
            linkableMetadata.ComponentName = null;
            linkableMetadata.Id = -1;
            menuStripMetadata.MetadataIds.Add(linkableMetadata);
            this.licenseGrid.MetadataIds.Add(menuStripMetadata);
            this.licenseGrid.Name = "licenseGrid";
            this.licenseGrid.Renderer.Source = null;
            this.licenseGrid.SaveSettings = true;
            this.licenseGrid.ShowAutoFilterRow = false;
            this.licenseGrid.ShowGroupPanel = false;
            this.licenseGrid.Size = new Size(606, 448);
            this.licenseGrid.StoreFilter = false;
            this.licenseGrid.TabIndex = 1;
            licensesView.Filter = "[AvailableCount]>0 and [IsRetired]=false and [IsExpired]=false";
            licensesView.MaxRows = 5000;
            licensesView.TableName = "licenses";
            this.licenseGrid.ViewDefinitions.Add(licensesView);
            this.licenseGrid.ViewKey = "AvailableLicenses2";
            this.licenseGrid.ViewManagementType = ViewManagementType.Default;
            this.licenseGrid.ConsolidateMetadataIds();
            // 
            // dialogTextLabel
            // 
            this.dialogTextLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dialogTextLabel.AutoSize = true;
            this.dialogTextLabel.Location = new Point(0, 0);
            this.dialogTextLabel.Margin = new Padding(0, 0, 5, 0);
            this.dialogTextLabel.Name = "dialogTextLabel";
            this.dialogTextLabel.Size = new Size(606, 13);
            this.dialogTextLabel.TabIndex = 0;
            this.dialogTextLabel.Text = "Select the license to associate with the asset:";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.Dock = DockStyle.Fill;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new Point(0, 481);
            this.dialogButtonBar.Margin = new Padding(0, 10, 20, 0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 2599;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 2601;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 2600;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new Size(591, 38);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.licenseGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dialogTextLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dialogButtonBar, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(10, 10);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(611, 519);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // LicenseListingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(626, 539);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormMetadataId = 2597;
            this.HelpContextId = 6001;
            this.Margin = new Padding(2);
            gridMetadata.ComponentName = "BrariVanGrid";
            gridMetadata.MetadataIds.Add(menuStripMetadata);
            gridMetadata.ThisComponent = this.licenseGrid;
            dialogTextLabelMetadata.ComponentName = "dialogTextLabel";
            dialogTextLabelMetadata.Id = 2598;
            dialogTextLabelMetadata.ThisComponent = this.dialogTextLabel;
            buttonBarMetadata.ComponentName = "DialogButtonBar";
            buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            buttonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(gridMetadata);
            this.MetadataIds.Add(dialogTextLabelMetadata);
            this.MetadataIds.Add(buttonBarMetadata);
            this.Name = "LicenseListingDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "License Listing";
            this.Load += new System.EventHandler(this.LicenseListingDialog_Load);
            ((System.Configuration.IPersistComponentSettings)this.licenseGrid).LoadComponentSettings();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
