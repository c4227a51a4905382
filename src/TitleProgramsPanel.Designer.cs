namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class TitleProgramsPanel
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
            this.components = new System.ComponentModel.Container();
            Framework.WinForms.MetadataContainer metadataContainer1 = new Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.ViewDefinition viewDefinition = new Framework.WinForms.ViewDefinition();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.MetadataLeaf metadataLeaf1 = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf metadataLeaf2 = new Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.addMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.openMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.removeMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.titleProgramsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.gridContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addMenuItem
            // 
            this.addMenuItem.Name = "addMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(127, 22);
            this.addMenuItem.Text = "Add";
            this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new System.Drawing.Size(127, 22);
            this.openMenuItem.Text = "Open";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.Size = new System.Drawing.Size(127, 22);
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteButton.Location = new System.Drawing.Point(85, 0);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.deleteButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.deleteButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Remove";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(0, 0);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // titleProgramsGrid
            // 
            this.titleProgramsGrid.AllowPreviewing = false;
            this.titleProgramsGrid.AllowViewManagement = false;
            this.titleProgramsGrid.ContextMenuStrip = this.gridContextMenu;
            this.titleProgramsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleProgramsGrid.Location = new System.Drawing.Point(0, 0);
            this.titleProgramsGrid.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.titleProgramsGrid.MetadataIds.Add(metadataContainer1);
            this.titleProgramsGrid.Name = "titleProgramsGrid";
            this.titleProgramsGrid.Renderer.Source = null;
            this.titleProgramsGrid.SaveSettings = true;
            this.titleProgramsGrid.ShowAutoFilterRow = false;
            this.titleProgramsGrid.ShowGroupPanel = false;
            this.titleProgramsGrid.ShowIndicator = false;
            this.titleProgramsGrid.Size = new System.Drawing.Size(546, 436);
            this.titleProgramsGrid.StoreFilter = false;
            this.titleProgramsGrid.TabIndex = 0;
            viewDefinition.MaxRows = 5000;
            viewDefinition.TableName = "AssociatedProgramCollection";
            this.titleProgramsGrid.ViewDefinitions.Add(viewDefinition);
            this.titleProgramsGrid.ViewKey = "TitleProgramsPanel.ProgramsGrid";
            this.titleProgramsGrid.DoubleClick += new System.EventHandler(this.titleProgramsGrid_DoubleClick);
            this.titleProgramsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.titleProgramsGrid_SelectionChanged);
            this.titleProgramsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titleProgramGrid_KeyDown);
            this.titleProgramsGrid.ConsolidateMetadataIds();
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.openMenuItem,
            this.removeMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.ThisComponent = this.addMenuItem;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.ThisComponent = this.openMenuItem;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.ThisComponent = this.removeMenuItem;
            metadataLinkableContainer4.Id = -1;
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
            this.gridContextMenu.Name = "contextMenuStrip";
            this.gridContextMenu.Size = new System.Drawing.Size(128, 92);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.titleProgramsGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 489);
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(386, 466);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 30, 5, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // TitleProgramsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "deleteButton";
            metadataLeaf1.ThisComponent = this.deleteButton;
            metadataLeaf1.Id = 2075;
            metadataLeaf2.ComponentName = "addButton";
            metadataLeaf2.ThisComponent = this.addButton;
            metadataLeaf2.Id = 2074;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.titleProgramsGrid;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "TitleProgramsPanel";
            this.Size = new System.Drawing.Size(551, 489);
            this.ConsolidateMetadataIds();
            this.titleProgramsGrid.LoadComponentSettings();
            this.gridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton addButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton deleteButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid titleProgramsGrid;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem openMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem removeMenuItem;
    }
}
