namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class SoftwareLicensingExplorerStandardToolStripPanel
    {
        private System.ComponentModel.IContainer components = null;

        private BrariVan.Application.Framework.WinForms.BrariVanToolStrip titleToolStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton newToolStripSplitButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem newTitleToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton printReportToolStripButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton retireToolStripButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton helpToolStripButton;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton printToolStripButton;

        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.newToolStripSplitButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton();
            this.newTitleToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.openToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.printToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.printReportToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.deleteToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.retireToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.titleToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.titleToolStrip)).BeginInit();
            this.titleToolStrip.SuspendLayout();
            this.SuspendLayout();

            this.newToolStripSplitButton.DefaultItem = this.newTitleToolStripMenuItem;
            this.newToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newTitleToolStripMenuItem });
            this.newToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripSplitButton.Name = "newToolStripSplitButton";
            this.newToolStripSplitButton.SettingsKey = "SoftwareLicensingExplorerStandardToolStripPanel.newToolStripSplitButton";
            this.newToolStripSplitButton.Size = new System.Drawing.Size(68, 22);
            this.newToolStripSplitButton.Text = "New Title";

            this.newTitleToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.NewSoftwareTitle_16x16;
            this.newTitleToolStripMenuItem.Name = "newTitleToolStripMenuItem";
            this.newTitleToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.newTitleToolStripMenuItem.Text = "Title";

            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.Open_16x16;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Edit Title";

            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_print;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print Title";

            this.printReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printReportToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.printerreport_16;
            this.printReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printReportToolStripButton.Name = "printReportToolStripButton";
            this.printReportToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printReportToolStripButton.Text = "Print Report";

            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_delete;
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Delete Title";

            this.retireToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.retireToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.RetireSoftwareTitle_16x16;
            this.retireToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.retireToolStripButton.Name = "retireToolStripButton";
            this.retireToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.retireToolStripButton.Text = "Retire Title";

            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";

            this.titleToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.titleToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newToolStripSplitButton, this.openToolStripButton, this.toolStripSeparator1, this.printToolStripButton, this.printReportToolStripButton, this.deleteToolStripButton, this.toolStripSeparator2, this.retireToolStripButton, this.toolStripSeparator3, this.helpToolStripButton });
            this.titleToolStrip.Location = new System.Drawing.Point(0, 0);
            metadataLeaf1.ComponentName = null;
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.newToolStripSplitButton;
            metadataLeaf2.ComponentName = null;
            metadataLeaf2.Id = 568;
            metadataLeaf2.ThisComponent = this.openToolStripButton;
            metadataLeaf3.ComponentName = null;
            metadataLeaf3.Id = 569;
            metadataLeaf3.ThisComponent = this.printToolStripButton;
            metadataLeaf4.ComponentName = null;
            metadataLeaf4.Id = 5026;
            metadataLeaf4.ThisComponent = this.printReportToolStripButton;
            metadataLeaf5.ComponentName = null;
            metadataLeaf5.Id = 571;
            metadataLeaf5.ThisComponent = this.deleteToolStripButton;
            metadataLeaf6.ComponentName = null;
            metadataLeaf6.Id = 2701;
            metadataLeaf6.ThisComponent = this.retireToolStripButton;
            metadataLeaf7.ComponentName = null;
            metadataLeaf7.Id = 584;
            metadataLeaf7.ThisComponent = this.helpToolStripButton;
            this.titleToolStrip.MetadataIds.Add(metadataLeaf1);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf2);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf3);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf4);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf5);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf6);
            this.titleToolStrip.MetadataIds.Add(metadataLeaf7);
            this.titleToolStrip.Name = "titleToolStrip";
            this.titleToolStrip.SettingsKey = "SoftwareLicensingToolBar.toolStripContainer.titleToolStrip";
            this.titleToolStrip.Size = new System.Drawing.Size(265, 25);
            this.titleToolStrip.TabIndex = 0;
            this.titleToolStrip.Text = "Standard Toolbar";
            this.titleToolStrip.ToolStripMetadataId = 535;

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleToolStrip);
            metadataContainer1.ComponentName = "titleToolStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.MetadataIds.Add(metadataLeaf7);
            metadataContainer1.ThisComponent = this.titleToolStrip;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "SoftwareLicensingExplorerStandardToolStripPanel";
            this.Size = new System.Drawing.Size(305, 45);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.newToolStripSplitButton)).LoadComponentSettings();
            ((System.Configuration.IPersistComponentSettings)(this.titleToolStrip)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.titleToolStrip)).EndInit();
            this.titleToolStrip.ResumeLayout(false);
            this.titleToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
