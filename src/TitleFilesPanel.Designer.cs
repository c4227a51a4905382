namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
 partial class TitleFilesPanel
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
   BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
   BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
   BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
   BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
   BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
   BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
   this.addMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
   this.openMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
   this.removeMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
   this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
   this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
   this.titleFilesGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
   this.gridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
   this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
   this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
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
   // titleFilesGrid
   // 
   this.titleFilesGrid.AllowPreviewing = false;
   this.titleFilesGrid.AllowViewManagement = false;
   this.titleFilesGrid.ContextMenuStrip = this.gridContextMenu;
   this.titleFilesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
   this.titleFilesGrid.Location = new System.Drawing.Point(0, 0);
   this.titleFilesGrid.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
   metadataContainer1.ComponentName = "internalMenuStrip";
   metadataLinkableContainer1.ComponentName = null;
   metadataLinkableContainer1.Id = -1;
   metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
   this.titleFilesGrid.MetadataIds.Add(metadataContainer1);
   this.titleFilesGrid.Name = "titleFilesGrid";
   this.titleFilesGrid.Renderer.Source = null;
   this.titleFilesGrid.SaveSettings = true;
   this.titleFilesGrid.ShowAutoFilterRow = false;
   this.titleFilesGrid.ShowGroupPanel = false;
   this.titleFilesGrid.ShowIndicator = false;
   this.titleFilesGrid.Size = new System.Drawing.Size(556, 421);
   this.titleFilesGrid.StoreFilter = false;
   this.titleFilesGrid.TabIndex = 0;
   fieldObject1.FieldName = "Name";
   fieldObject2.FieldName = "Description";
   fieldObject3.FieldName = "Extension";
   fieldObject4.FieldName = "ProductName";
   fieldObject5.FieldName = "ProductVersion";
   fieldObject6.FieldName = "Vendor";
   fieldObject7.FieldName = "FileVersion";
   fieldObject8.FieldName = "Size";
   viewDefinition1.DefaultFields.Add(fieldObject1);
   viewDefinition1.DefaultFields.Add(fieldObject2);
   viewDefinition1.DefaultFields.Add(fieldObject3);
   viewDefinition1.DefaultFields.Add(fieldObject4);
   viewDefinition1.DefaultFields.Add(fieldObject5);
   viewDefinition1.DefaultFields.Add(fieldObject6);
   viewDefinition1.DefaultFields.Add(fieldObject7);
   viewDefinition1.DefaultFields.Add(fieldObject8);
   viewDefinition1.MaxRows = 5000;
   viewDefinition1.TableName = "AssociatedFileCollection";
   this.titleFilesGrid.ViewDefinitions.Add(viewDefinition1);
   this.titleFilesGrid.ViewKey = "TitleFilesPanel.FilesGrid";
   this.titleFilesGrid.DoubleClick += new System.EventHandler(this.titleFilesGrid_DoubleClick);
   this.titleFilesGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.titleFilesGrid_SelectionChanged);
   this.titleFilesGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titleFilesGrid_KeyDown);
   this.titleFilesGrid.ConsolidateMetadataIds();
   // 
   // gridContextMenu
   // 
   this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.openMenuItem,
            this.removeMenuItem});
   metadataLinkableContainer2.ComponentName = null;
   metadataLinkableContainer2.Id = -1;
   metadataLinkableContainer2.ThisComponent = this.addMenuItem;
   metadataLinkableContainer3.ComponentName = null;
   metadataLinkableContainer3.Id = -1;
   metadataLinkableContainer3.ThisComponent = this.openMenuItem;
   metadataLinkableContainer4.ComponentName = null;
   metadataLinkableContainer4.Id = -1;
   metadataLinkableContainer4.ThisComponent = this.removeMenuItem;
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
   this.tableLayoutPanel1.Controls.Add(this.titleFilesGrid, 0, 0);
   this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
   this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
   this.tableLayoutPanel1.Name = "tableLayoutPanel1";
   this.tableLayoutPanel1.RowCount = 2;
   this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
   this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
   this.tableLayoutPanel1.Size = new System.Drawing.Size(561, 474);
   this.tableLayoutPanel1.TabIndex = 1;
   // 
   // flowLayoutPanel1
   // 
   this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   this.flowLayoutPanel1.AutoSize = true;
   this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
   this.flowLayoutPanel1.Controls.Add(this.deleteButton);
   this.flowLayoutPanel1.Controls.Add(this.addButton);
   this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
   this.flowLayoutPanel1.Location = new System.Drawing.Point(396, 451);
   this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 30, 5, 0);
   this.flowLayoutPanel1.Name = "flowLayoutPanel1";
   this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
   this.flowLayoutPanel1.TabIndex = 1;
   // 
   // TitleFilesPanel
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.tableLayoutPanel1);
   metadataLeaf1.ComponentName = "deleteButton";
   metadataLeaf1.Id = 2844;
   metadataLeaf1.ThisComponent = this.deleteButton;
   metadataLeaf2.ComponentName = "addButton";
   metadataLeaf2.Id = 2843;
   metadataLeaf2.ThisComponent = this.addButton;
   metadataContainer2.ComponentName = "BrariVanGrid";
   metadataContainer2.MetadataIds.Add(metadataContainer1);
   metadataContainer2.ThisComponent = this.titleFilesGrid;
   this.MetadataIds.Add(metadataLeaf1);
   this.MetadataIds.Add(metadataLeaf2);
   this.MetadataIds.Add(metadataContainer2);
   this.Name = "TitleFilesPanel";
   this.Size = new System.Drawing.Size(561, 474);
   this.ConsolidateMetadataIds();
   this.titleFilesGrid.LoadComponentSettings();
   this.gridContextMenu.ResumeLayout(false);
   this.tableLayoutPanel1.ResumeLayout(false);
   this.tableLayoutPanel1.PerformLayout();
   this.flowLayoutPanel1.ResumeLayout(false);
   this.flowLayoutPanel1.PerformLayout();
   this.ResumeLayout(false);

  }

  #endregion

  private BrariVan.Application.Framework.WinForms.BrariVanButton deleteButton;
  private BrariVan.Application.Framework.WinForms.BrariVanGrid titleFilesGrid;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
  private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
  private BrariVan.Application.Framework.WinForms.BrariVanButton addButton;
  private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenu;
  private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addMenuItem;
  private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem openMenuItem;
  private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem removeMenuItem;
 }
}
