namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class MasterItemsPanel
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer internalMenuStripMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer internalMenuStripLinkableMetadata = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition defaultViewDefinition = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer addItemMetadata = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer deleteItemMetadata = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer openItemMetadata = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer gridMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf deleteButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf addButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.addItemToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.openItemToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.masterItemsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.masterItemsContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.masterItemsContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addItemToolStripMenuItem
            // 
            this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            this.addItemToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.addItemToolStripMenuItem.Text = "Add Item";
            this.addItemToolStripMenuItem.Click += new System.EventHandler(this.addItemToolStripMenuItem_Click);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.deleteItemToolStripMenuItem.Text = "Delete Item";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
            // 
            // openItemToolStripMenuItem
            // 
            this.openItemToolStripMenuItem.Name = "openItemToolStripMenuItem";
            this.openItemToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.openItemToolStripMenuItem.Text = "Open Item";
            this.openItemToolStripMenuItem.Click += new System.EventHandler(this.openItemToolStripMenuItem_Click);
            // 
            // masterItemsGrid
            // 
            this.masterItemsGrid.AllowPreviewing = false;
            this.masterItemsGrid.AllowViewManagement = false;
            this.masterItemsGrid.ContextMenuStrip = this.masterItemsContextMenu;
            this.masterItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.masterItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.masterItemsGrid.Margin = new System.Windows.Forms.Padding(0);
            internalMenuStripMetadata.ComponentName = "internalMenuStrip";
            internalMenuStripLinkableMetadata.ComponentName = null;
            internalMenuStripLinkableMetadata.Id = -1;
            internalMenuStripMetadata.MetadataIds.Add(internalMenuStripLinkableMetadata);
            this.masterItemsGrid.MetadataIds.Add(internalMenuStripMetadata);
            this.masterItemsGrid.Name = "masterItemsGrid";
            this.masterItemsGrid.Renderer.Source = null;
            this.masterItemsGrid.SaveSettings = true;
            this.masterItemsGrid.ShowAutoFilterRow = false;
            this.masterItemsGrid.ShowGroupPanel = false;
            this.masterItemsGrid.ShowIndicator = false;
            this.masterItemsGrid.ShowStatus = true;
            this.masterItemsGrid.Size = new System.Drawing.Size(477, 337);
            this.masterItemsGrid.TabIndex = 0;
            defaultViewDefinition.MaxRows = 5000;
            defaultViewDefinition.TableName = "defaultMasterItems";
            this.masterItemsGrid.ViewDefinitions.Add(defaultViewDefinition);
            this.masterItemsGrid.DoubleClick += new System.EventHandler(this.masterItemsGrid_DoubleClick);
            this.masterItemsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.masterItemsGrid_SelectionChanged);
            this.masterItemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.masterItemsGrid_KeyDown);
            this.masterItemsGrid.ConsolidateMetadataIds();
            // 
            // masterItemsContextMenu
            // 
            this.masterItemsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addItemToolStripMenuItem,
            this.deleteItemToolStripMenuItem,
            this.openItemToolStripMenuItem});
            addItemMetadata.ComponentName = null;
            addItemMetadata.Id = -1;
            addItemMetadata.ThisComponent = this.addItemToolStripMenuItem;
            deleteItemMetadata.ComponentName = null;
            deleteItemMetadata.Id = -1;
            deleteItemMetadata.ThisComponent = this.deleteItemToolStripMenuItem;
            openItemMetadata.ComponentName = null;
            openItemMetadata.Id = -1;
            openItemMetadata.ThisComponent = this.openItemToolStripMenuItem;
            this.masterItemsContextMenu.MetadataIds.Add(addItemMetadata);
            this.masterItemsContextMenu.MetadataIds.Add(deleteItemMetadata);
            this.masterItemsContextMenu.MetadataIds.Add(openItemMetadata);
            this.masterItemsContextMenu.Name = "masterItemsContextMenu";
            this.masterItemsContextMenu.Size = new System.Drawing.Size(142, 70);
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteButton.Location = new System.Drawing.Point(85, 0);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.deleteButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(0, 0);
            this.addButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.masterItemsGrid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 375);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.deleteButton);
            this.flowLayoutPanel1.Controls.Add(this.addButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(312, 352);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 15, 5, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // MasterItemsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            gridMetadata.ComponentName = "BrariVanGrid";
            gridMetadata.MetadataIds.Add(internalMenuStripMetadata);
            gridMetadata.ThisComponent = this.masterItemsGrid;
            deleteButtonMetadata.ComponentName = "deleteButton";
            deleteButtonMetadata.Id = 2081;
            deleteButtonMetadata.ThisComponent = this.deleteButton;
            addButtonMetadata.ComponentName = "addButton";
            addButtonMetadata.Id = 2080;
            addButtonMetadata.ThisComponent = this.addButton;
            this.MetadataIds.Add(gridMetadata);
            this.MetadataIds.Add(deleteButtonMetadata);
            this.MetadataIds.Add(addButtonMetadata);
            this.Name = "MasterItemsPanel";
            this.Size = new System.Drawing.Size(477, 375);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.masterItemsGrid)).LoadComponentSettings();
            this.masterItemsContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid masterItemsGrid;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip masterItemsContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addItemToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem deleteItemToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem openItemToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton deleteButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton addButton;
    }
}
