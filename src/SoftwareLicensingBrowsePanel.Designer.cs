using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class SoftwareLicensingBrowsePanel
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            FieldObject fieldObject2 = new FieldObject();
            FieldObject fieldObject3 = new FieldObject();
            FieldObject fieldObject4 = new FieldObject();
            FieldObject fieldObject5 = new FieldObject();
            FieldObject fieldObject6 = new FieldObject();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer9 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            this.newTitleMenuItem = new BrariVanToolStripMenuItem();
            this.openTitleMenuItem = new BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.printReportToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.retireTitleToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.titleGrid = new BrariVanGrid();
            this.titleGridContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.titleGridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // newTitleMenuItem
            // 
            this.newTitleMenuItem.Enabled = false;
            this.newTitleMenuItem.Image = Properties.Resources.NewSoftwareTitle_16x16;
            this.newTitleMenuItem.Name = "newTitleMenuItem";
            this.newTitleMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newTitleMenuItem.Text = "New Title";
            this.newTitleMenuItem.Click += new System.EventHandler(this.newTitleMenuItem_Click);
            // 
            // openTitleMenuItem
            // 
            this.openTitleMenuItem.Enabled = false;
            this.openTitleMenuItem.Image = Properties.Resources.Open_16x16;
            this.openTitleMenuItem.Name = "openTitleMenuItem";
            this.openTitleMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openTitleMenuItem.Text = "Open";
            this.openTitleMenuItem.Click += new System.EventHandler(this.openTitleMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Image = Properties.Resources.title_detail_delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Image = Properties.Resources.title_detail_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Enabled = false;
            this.printReportToolStripMenuItem.Image = Properties.Resources.printerreport_16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printReportToolStripMenuItem.Text = "Print Report...";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // retireTitleToolStripMenuItem
            // 
            this.retireTitleToolStripMenuItem.Enabled = false;
            this.retireTitleToolStripMenuItem.Image = Properties.Resources.RetireSoftwareTitle_16x16;
            this.retireTitleToolStripMenuItem.Name = "retireTitleToolStripMenuItem";
            this.retireTitleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.retireTitleToolStripMenuItem.Text = "Retire Title";
            this.retireTitleToolStripMenuItem.Click += new System.EventHandler(this.retireTitleToolStripMenuItem_Click);
            // 
            // titleGrid
            // 
            this.titleGrid.AllowPreviewing = false;
            this.titleGrid.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.titleGrid.ContextMenuStrip = this.titleGridContextMenuStrip;
            this.titleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleGrid.Location = new System.Drawing.Point(0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.titleGrid.MetadataIds.Add(metadataContainer1);
            this.titleGrid.Name = "titleGrid";
            this.titleGrid.Renderer.Source = null;
            this.titleGrid.SaveSettings = true;
            this.titleGrid.ShowIndicator = false;
            this.titleGrid.ShowStatus = true;
            this.titleGrid.Size = new System.Drawing.Size(800, 615);
            this.titleGrid.TabIndex = 1;
            fieldObject1.FieldName = "AUTHORIZEDCOUNT";
            fieldObject2.FieldName = "PermitDelete";
            fieldObject3.FieldName = "SessionId";
            fieldObject4.FieldName = "SoftwareTitleStatusId";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HiddenFields.Add(fieldObject3);
            viewDefinition1.HiddenFields.Add(fieldObject4);
            viewDefinition1.HideKeyFields = false;
            fieldObject5.FieldName = "TitleID";
            fieldObject5.IsPrimaryKey = true;
            fieldObject6.FieldName = "PermitDelete";
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.KeyFields.Add(fieldObject6);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vSL_SoftwareTitle$All";
            this.titleGrid.ViewDefinitions.Add(viewDefinition1);
            this.titleGrid.ViewKey = "SoftwareTitles.BrowseGrid";
            this.titleGrid.DoubleClick += new System.EventHandler(this.titleGrid_DoubleClick);
            this.titleGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.titleGrid_SelectionChanged);
            this.titleGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titleGrid_KeyDown);
            this.titleGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.titleGrid_SelectedRowChanged);
            this.titleGrid.ConsolidateMetadataIds();
            // 
            // titleGridContextMenuStrip
            // 
            this.titleGridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTitleMenuItem,
            this.openTitleMenuItem,
            this.deleteToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printReportToolStripMenuItem,
            this.toolStripSeparator1,
            this.retireTitleToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.newTitleMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.openTitleMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.printToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.printReportToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = this.retireTitleToolStripMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = null;
            metadataLinkableContainer9.ComponentName = null;
            metadataLinkableContainer9.Id = -1;
            metadataLinkableContainer9.ThisComponent = null;
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.titleGridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer9);
            this.titleGridContextMenuStrip.Name = "workOrderGridContextMenuStrip";
            this.titleGridContextMenuStrip.Size = new System.Drawing.Size(153, 164);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // SoftwareLicensingBrowsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.titleGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "SoftwareLicensingBrowsePanel";
            this.Size = new System.Drawing.Size(800, 615);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.titleGrid)).LoadComponentSettings();
            this.titleGridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private BrariVanContextMenuStrip titleGridContextMenuStrip;
        private BrariVanToolStripMenuItem openTitleMenuItem;
        private BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private BrariVanToolStripMenuItem printReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripMenuItem retireTitleToolStripMenuItem;
        private BrariVanGrid titleGrid;
        private BrariVanToolStripMenuItem newTitleMenuItem;
        private BrariVanToolStripMenuItem printToolStripMenuItem;
    }
}
