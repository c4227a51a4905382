/*
 * Edits the Comments text of the parent form's software license in a multiline memo, docked inside
 * a white panel that fills the control. The license is taken in the form constructor and given to
 * the binding source in BindPanelToData. Only at that point does the memo's Text binding to
 * Comments get an object to read and write.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class LicenseCommentsPanel : BrariVanPanel
    {
        SoftwareLicense _license;

        #region Constructors and Overrides

        /// <summary>
        /// Leaves _license null, so a later BindPanelToData sets a null data source.
        /// </summary>
        public LicenseCommentsPanel()
            : base()
        {
            InitializeComponent();
        }

        public LicenseCommentsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();

            // The as cast yields null instead of throwing when the parent object is not a
            // SoftwareLicense.
            _license = ParentEditableObject as SoftwareLicense;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // Runs after base.BindPanelToData; until here the binding source holds only the
            // SoftwareLicense type set in InitializeComponent.
            softwareLicenseBindingSource.DataSource = _license;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseCommentsMemoMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.licenseCommentsMemo = new BrariVan.Application.Framework.WinForms.BrariVanMemo();
            this.softwareLicenseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hiddenPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseBindingSource)).BeginInit();
            this.hiddenPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // licenseCommentsMemo
            // 
            this.licenseCommentsMemo.AcceptsReturn = true;
            this.licenseCommentsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareLicenseBindingSource, "Comments", true));
            this.licenseCommentsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseCommentsMemo.Location = new System.Drawing.Point(0, 0);
            this.licenseCommentsMemo.Margin = new System.Windows.Forms.Padding(0);
            this.licenseCommentsMemo.Multiline = true;
            this.licenseCommentsMemo.Name = "licenseCommentsMemo";
            this.licenseCommentsMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.licenseCommentsMemo.Size = new System.Drawing.Size(360, 424);
            this.licenseCommentsMemo.TabIndex = 0;
            // 
            // softwareLicenseBindingSource
            // 
            this.softwareLicenseBindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense);
            // 
            // hiddenPanel
            // 
            this.hiddenPanel.BackColor = System.Drawing.Color.White;
            this.hiddenPanel.Controls.Add(this.licenseCommentsMemo);
            this.hiddenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hiddenPanel.Location = new System.Drawing.Point(0, 0);
            this.hiddenPanel.Margin = new System.Windows.Forms.Padding(0);
            this.hiddenPanel.Name = "hiddenPanel";
            this.hiddenPanel.Size = new System.Drawing.Size(360, 424);
            this.hiddenPanel.TabIndex = 1;
            // 
            // LicenseCommentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hiddenPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            licenseCommentsMemoMetadata.ComponentName = "licenseCommentsMemo";
            licenseCommentsMemoMetadata.Id = 2385;
            licenseCommentsMemoMetadata.ThisComponent = this.licenseCommentsMemo;
            this.MetadataIds.Add(licenseCommentsMemoMetadata);
            this.Name = "LicenseCommentsPanel";
            this.Size = new System.Drawing.Size(360, 424);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseBindingSource)).EndInit();
            this.hiddenPanel.ResumeLayout(false);
            this.hiddenPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVanMemo licenseCommentsMemo;
        private BindingSource softwareLicenseBindingSource;
        /// <summary>
        /// Hosts the memo and gives the area behind it a white background.
        /// </summary>
        private Panel hiddenPanel;
    }
}
