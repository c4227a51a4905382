namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing {
	partial class SoftwareTitleListingDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject7 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject8 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject9 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject10 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject11 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject12 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject13 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject14 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject15 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.FieldObject fieldObject16 = new BrariVan.Application.Framework.WinForms.FieldObject();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.softwareTitlesGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
			this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// softwareTitlesGrid
			// 
			this.softwareTitlesGrid.AllowPreviewing = false;
			this.softwareTitlesGrid.AllowViewManagement = false;
			this.softwareTitlesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.softwareTitlesGrid.Location = new System.Drawing.Point(0, 23);
			this.softwareTitlesGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			metadataContainer1.ComponentName = "internalMenuStrip";
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
			this.softwareTitlesGrid.MetadataIds.Add(metadataContainer1);
			this.softwareTitlesGrid.MultiSelect = false;
			this.softwareTitlesGrid.Name = "softwareTitlesGrid";
			this.softwareTitlesGrid.Renderer.Source = null;
			this.softwareTitlesGrid.SaveSettings = true;
			this.softwareTitlesGrid.ShowAutoFilterRow = false;
			this.softwareTitlesGrid.ShowGroupPanel = false;
			this.softwareTitlesGrid.Size = new System.Drawing.Size(522, 465);
			this.softwareTitlesGrid.StoreFilter = false;
			this.softwareTitlesGrid.TabIndex = 1;
			viewDefinition1.Filter = "IsRetired=0";
			fieldObject1.FieldName = "AuthorizedWithLicense";
			fieldObject2.FieldName = "AuthorizedCount";
			fieldObject3.FieldName = "IsTracked";
			fieldObject4.FieldName = "PublisherId";
			fieldObject5.FieldName = "IsRetired";
			fieldObject6.FieldName = "StatusDescription_LOCAL";
			fieldObject7.FieldName = "CreateDate";
			fieldObject8.FieldName = "COMPFLAG";
			fieldObject9.FieldName = "SessionId";
			fieldObject10.FieldName = "WOforOverUsage";
			fieldObject11.FieldName = "WOforCriticalPercentage";
			fieldObject12.FieldName = "LastUserName";
			fieldObject13.FieldName = "Comments";
			fieldObject14.FieldName = "PermitDelete";
			fieldObject15.FieldName = "SoftwareTitleStatusId";
			viewDefinition1.HiddenFields.Add(fieldObject1);
			viewDefinition1.HiddenFields.Add(fieldObject2);
			viewDefinition1.HiddenFields.Add(fieldObject3);
			viewDefinition1.HiddenFields.Add(fieldObject4);
			viewDefinition1.HiddenFields.Add(fieldObject5);
			viewDefinition1.HiddenFields.Add(fieldObject6);
			viewDefinition1.HiddenFields.Add(fieldObject7);
			viewDefinition1.HiddenFields.Add(fieldObject8);
			viewDefinition1.HiddenFields.Add(fieldObject9);
			viewDefinition1.HiddenFields.Add(fieldObject10);
			viewDefinition1.HiddenFields.Add(fieldObject11);
			viewDefinition1.HiddenFields.Add(fieldObject12);
			viewDefinition1.HiddenFields.Add(fieldObject13);
			viewDefinition1.HiddenFields.Add(fieldObject14);
			viewDefinition1.HiddenFields.Add(fieldObject15);
			fieldObject16.FieldName = TitleIdFieldName;
			fieldObject16.IsPrimaryKey = true;
			viewDefinition1.KeyFields.Add(fieldObject16);
			viewDefinition1.MaxRows = 5000;
			viewDefinition1.TableName = "vSL_SoftwareTitle$All";
			this.softwareTitlesGrid.ViewDefinitions.Add(viewDefinition1);
			this.softwareTitlesGrid.ViewKey = "SoftwareTitlesListing.Titles";
			this.softwareTitlesGrid.ViewManagementType = BrariVan.Application.Framework.WinForms.ViewManagementType.SpecifiedStatic;
			this.softwareTitlesGrid.ConsolidateMetadataIds();
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(0, 498);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			metadataLeaf1.ComponentName = "helpButton";
			metadataLeaf1.Id = 2612;
			metadataLeaf2.ComponentName = "cancelButton";
			metadataLeaf2.Id = 2614;
			metadataLeaf3.ComponentName = "acceptButton";
			metadataLeaf3.Id = 2613;
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
			this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(522, 23);
			this.dialogButtonBar.TabIndex = 2;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// dialogTextLabel
			// 
			this.dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dialogTextLabel.AutoSize = true;
			this.dialogTextLabel.IsRequired = false;
			this.dialogTextLabel.Location = new System.Drawing.Point(0, 0);
			this.dialogTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.dialogTextLabel.Name = "dialogTextLabel";
			this.dialogTextLabel.Size = new System.Drawing.Size(522, 13);
			this.dialogTextLabel.TabIndex = 0;
			this.dialogTextLabel.Text = "Select the Title to associate with the Master Item:";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.softwareTitlesGrid, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.dialogButtonBar, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.dialogTextLabel, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(527, 521);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// tableLayoutOrganizer
			// 
			this.tableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// SoftwareTitleListingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(542, 541);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormMetadataId = 2610;
			this.HelpContextId = 6002;
			this.Margin = new System.Windows.Forms.Padding(2);
			metadataContainer2.ComponentName = "BrariVanGrid";
			metadataContainer2.MetadataIds.Add(metadataContainer1);
			metadataContainer2.ThisComponent = this.softwareTitlesGrid;
			metadataContainer3.ComponentName = "DialogButtonBar";
			metadataContainer3.MetadataIds.Add(metadataLeaf1);
			metadataContainer3.MetadataIds.Add(metadataLeaf2);
			metadataContainer3.MetadataIds.Add(metadataLeaf3);
			metadataContainer3.ThisComponent = this.dialogButtonBar;
			metadataLeaf4.ComponentName = "dialogTextLabel";
			metadataLeaf4.Id = 2611;
			metadataLeaf4.ThisComponent = this.dialogTextLabel;
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataContainer3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MinimumSize = new System.Drawing.Size(334, 352);
			this.Name = "SoftwareTitleListingDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "SoftwareTitleListingDialog";
			this.Load += new System.EventHandler(this.SoftwareTitleListingDialog_Load);
			((System.Configuration.IPersistComponentSettings)(this.softwareTitlesGrid)).LoadComponentSettings();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanGrid softwareTitlesGrid;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel dialogTextLabel;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
	}
}
