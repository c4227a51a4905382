namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    partial class TitleDetailWindowStandardToolStripPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BrariVan.Application.Framework.WinForms.BrariVanToolStrip standardToolStrip;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton saveToolStripSplitButton;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveToolStripMenuItem;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem saveAndCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripButton printToolStripButton;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripButton retireToolStripButton;
        internal BrariVan.Application.Framework.WinForms.BrariVanToolStripButton addLicenseButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripButton helpToolStripButton;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.saveToolStripSplitButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripSplitButton();
            this.saveToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.saveAndCloseToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.standardToolStrip = new BrariVan.Application.Framework.WinForms.BrariVanToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.deleteToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.retireToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.addLicenseButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            this.helpToolStripButton = new BrariVan.Application.Framework.WinForms.BrariVanToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).BeginInit();
            this.standardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveToolStripSplitButton
            // 
            this.saveToolStripSplitButton.DefaultItem = this.saveToolStripMenuItem;
            this.saveToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem});
            this.saveToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
            this.saveToolStripSplitButton.SettingsKey = "TitleDetailWindowSaveAndCloseButton";
            this.saveToolStripSplitButton.Size = new System.Drawing.Size(48, 22);
            this.saveToolStripSplitButton.Text = "Save";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.Save_16x16;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // saveAndCloseToolStripMenuItem
            // 
            this.saveAndCloseToolStripMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.Save_And_Close;
            this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
            this.saveAndCloseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAndCloseToolStripMenuItem.Text = "Save and Close";
            // 
            // standardToolStrip
            // 
            this.standardToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.standardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripSplitButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator2,
            this.retireToolStripButton,
            this.addLicenseButton,
            this.toolStripSeparator3,
            this.helpToolStripButton});
            this.standardToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.standardToolStrip.Location = new System.Drawing.Point(2, 0);
            metadataLeaf1.ComponentName = null;
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = this.saveToolStripSplitButton;
            metadataLeaf2.ComponentName = null;
            metadataLeaf2.Id = 569;
            metadataLeaf2.ThisComponent = this.printToolStripButton;
            metadataLeaf3.ComponentName = null;
            metadataLeaf3.Id = 571;
            metadataLeaf3.ThisComponent = this.deleteToolStripButton;
            metadataLeaf4.ComponentName = null;
            metadataLeaf4.Id = 2701;
            metadataLeaf4.ThisComponent = this.retireToolStripButton;
            metadataLeaf5.ComponentName = null;
            metadataLeaf5.Id = 4874;
            metadataLeaf5.ThisComponent = this.addLicenseButton;
            metadataLeaf6.ComponentName = null;
            metadataLeaf6.Id = 584;
            metadataLeaf6.ThisComponent = this.helpToolStripButton;
            this.standardToolStrip.MetadataIds.Add(metadataLeaf1);
            this.standardToolStrip.MetadataIds.Add(metadataLeaf2);
            this.standardToolStrip.MetadataIds.Add(metadataLeaf3);
            this.standardToolStrip.MetadataIds.Add(metadataLeaf4);
            this.standardToolStrip.MetadataIds.Add(metadataLeaf5);
            this.standardToolStrip.MetadataIds.Add(metadataLeaf6);
            this.standardToolStrip.Name = "standardToolStrip";
            this.standardToolStrip.SettingsKey = "TitleDetailWindow.toolStripContainer1.standardToolStrip";
            this.standardToolStrip.Size = new System.Drawing.Size(222, 25);
            this.standardToolStrip.TabIndex = 6;
            this.standardToolStrip.ToolStripMetadataId = 535;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_print;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print";
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_delete;
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Delete";
            // 
            // retireToolStripButton
            // 
            this.retireToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.retireToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.RetireSoftwareTitle_16x16;
            this.retireToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.retireToolStripButton.Name = "retireToolStripButton";
            this.retireToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.retireToolStripButton.Text = "Retire";
            // 
            // addLicenseButton
            // 
            this.addLicenseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addLicenseButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.AddLicense;
            this.addLicenseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addLicenseButton.Name = "addLicenseButton";
            this.addLicenseButton.Size = new System.Drawing.Size(23, 22);
            this.addLicenseButton.Text = "Add License";
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            // 
            // TitleDetailWindowStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standardToolStrip);
            metadataContainer1.ComponentName = "standardToolStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.ThisComponent = this.standardToolStrip;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "TitleDetailWindowStandardToolStripPanel";
            this.Size = new System.Drawing.Size(246, 43);
            this.ConsolidateMetadataIds();
            this.saveToolStripSplitButton.LoadComponentSettings();
            this.standardToolStrip.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.standardToolStrip)).EndInit();
            this.standardToolStrip.ResumeLayout(false);
            this.standardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
