namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class AssetListingDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButton_MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButton_MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButton_MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer grid_MetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer internalMenuStrip_LinkableMetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBar_MetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf dialogTextLabel_MetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer assetGridContainer_MetadataContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.assetGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(0, 429);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            // 
            // helpButton_MetadataLeaf
            // 
            helpButton_MetadataLeaf.ComponentName = "helpButton";
            helpButton_MetadataLeaf.Id = 3044;
            // 
            // cancelButton_MetadataLeaf
            // 
            cancelButton_MetadataLeaf.ComponentName = "cancelButton";
            cancelButton_MetadataLeaf.Id = 3046;
            // 
            // acceptButton_MetadataLeaf
            // 
            acceptButton_MetadataLeaf.ComponentName = "acceptButton";
            acceptButton_MetadataLeaf.Id = 3045;
            this.dialogButtonBar.MetadataIds.Add(helpButton_MetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButton_MetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButton_MetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(472, 23);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // dialogTextLabel
            // 
            this.dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogTextLabel.AutoSize = true;
            this.dialogTextLabel.Location = new System.Drawing.Point(0, 0);
            this.dialogTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.dialogTextLabel.Name = "dialogTextLabel";
            this.dialogTextLabel.Size = new System.Drawing.Size(472, 13);
            this.dialogTextLabel.TabIndex = 0;
            this.dialogTextLabel.Text = "[Dialog Text]";
            // 
            // assetGrid
            // 
            this.assetGrid.AllowPreviewing = false;
            this.assetGrid.AllowViewManagement = false;
            this.assetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetGrid.Location = new System.Drawing.Point(0, 33);
            this.assetGrid.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            // 
            // grid_MetadataContainer
            // 
            grid_MetadataContainer.ComponentName = "internalMenuStrip";
            // 
            // internalMenuStrip_LinkableMetadataContainer
            // 
            internalMenuStrip_LinkableMetadataContainer.ComponentName = null;
            internalMenuStrip_LinkableMetadataContainer.Id = -1;
            internalMenuStrip_LinkableMetadataContainer.ThisComponent = null;
            grid_MetadataContainer.MetadataIds.Add(internalMenuStrip_LinkableMetadataContainer);
            grid_MetadataContainer.ThisComponent = null;
            this.assetGrid.MetadataIds.Add(grid_MetadataContainer);
            this.assetGrid.Name = "assetGrid";
            this.assetGrid.Renderer.Source = null;
            this.assetGrid.SaveSettings = true;
            this.assetGrid.ShowAutoFilterRow = false;
            this.assetGrid.ShowGroupPanel = false;
            this.assetGrid.Size = new System.Drawing.Size(472, 376);
            this.assetGrid.TabIndex = 1;
            fieldObject1.FieldName = "LastModifiedDate";
            fieldObject2.FieldName = "Id";
            fieldObject3.FieldName = "IsLicensed";
            fieldObject4.FieldName = "LastModifiedBy";
            fieldObject5.FieldName = "AssetRelationship";
            fieldObject6.FieldName = "License";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            viewDefinition1.HiddenFields.Add(fieldObject4);
            viewDefinition1.HiddenFields.Add(fieldObject5);
            viewDefinition1.HiddenFields.Add(fieldObject6);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "AssetRepresentations";
            this.assetGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetGrid.ViewKey = "AssetListing";
            this.assetGrid.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dialogButtonBar, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.dialogTextLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.assetGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(472, 452);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // AssetListingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 472);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormMetadataId = 3042;
            // 
            // dialogButtonBar_MetadataContainer
            // 
            dialogButtonBar_MetadataContainer.ComponentName = "DialogButtonBar";
            dialogButtonBar_MetadataContainer.MetadataIds.Add(helpButton_MetadataLeaf);
            dialogButtonBar_MetadataContainer.MetadataIds.Add(cancelButton_MetadataLeaf);
            dialogButtonBar_MetadataContainer.MetadataIds.Add(acceptButton_MetadataLeaf);
            dialogButtonBar_MetadataContainer.ThisComponent = this.dialogButtonBar;
            // 
            // dialogTextLabel_MetadataLeaf
            // 
            dialogTextLabel_MetadataLeaf.ComponentName = "dialogTextLabel";
            dialogTextLabel_MetadataLeaf.Id = 3043;
            dialogTextLabel_MetadataLeaf.ThisComponent = this.dialogTextLabel;
            // 
            // assetGridContainer_MetadataContainer
            // 
            assetGridContainer_MetadataContainer.ComponentName = "BrariVanGrid";
            assetGridContainer_MetadataContainer.MetadataIds.Add(grid_MetadataContainer);
            assetGridContainer_MetadataContainer.ThisComponent = this.assetGrid;
            this.MetadataIds.Add(dialogButtonBar_MetadataContainer);
            this.MetadataIds.Add(dialogTextLabel_MetadataLeaf);
            this.MetadataIds.Add(assetGridContainer_MetadataContainer);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "AssetListingDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Asset Listing";
            ((System.Configuration.IPersistComponentSettings)(this.assetGrid)).LoadComponentSettings();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel dialogTextLabel;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid assetGrid;
    }
}
