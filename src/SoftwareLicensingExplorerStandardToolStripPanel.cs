using System;
using System.Windows.Forms;
using BrariVan.Core.Localization;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// <seealso cref="BrariVanToolStripPanel" />
    /// <seealso cref="SoftwareLicensingExplorerForm" />
    /// <seealso cref="SoftwareLicensingExplorer" />
    /// </summary>
    internal partial class SoftwareLicensingExplorerStandardToolStripPanel : BrariVanToolStripPanel
    {
        private SoftwareLicensingExplorer _titleExplorer = null;

        /// <summary>
        /// Initializes a new  <seealso cref="SoftwareLicensingExplorerStandardToolStripPanel"/> instance using the specified <paramref name="titleExplorer"/>.
        /// </summary>
		/// <param name="titleExplorer">A reference to the <seealso cref="SoftwareLicensingExplorer"/> that owns this <seealso cref="SoftwareLicensingExplorerStandardToolStripPanel"/> instance.</param>
        internal SoftwareLicensingExplorerStandardToolStripPanel(SoftwareLicensingExplorer titleExplorer)
        {
            // The explorer must be stored before SetUpCommands and SetUpEventHandlers run, since
            // both read _titleExplorer; InitializeComponent must run first too, so the buttons
            // they register are not null.
            _titleExplorer = titleExplorer;
            this.InitializeComponent();
            this.SetUpCommands(true);
			this.SetUpEventHandlers(true);
        }

        /// <summary>
        /// Sets the commands used by the title explorer panel to respond to requests from the rest of the application.
        /// </summary>
        private void SetUpCommands(Boolean doAdd)
        {
            // Passing true registers each button as an observer of its explorer command; false
            // unregisters the same set.
            if (doAdd)
            {
                _titleExplorer.ExplorerCommandObservers["NewTitle"].Add(this.newToolStripSplitButton);
                _titleExplorer.ExplorerCommandObservers["NewTitle"].Add(this.newTitleToolStripMenuItem);
                _titleExplorer.ExplorerCommandObservers["OpenTitle"].Add(this.openToolStripButton);
                _titleExplorer.ExplorerCommandObservers["DeleteTitle"].Add(this.deleteToolStripButton);
                _titleExplorer.ExplorerCommandObservers["RetireTitle"].Add(this.retireToolStripButton);
                _titleExplorer.ExplorerCommandObservers["SelectReport"].Add(this.printReportToolStripButton);
                _titleExplorer.ExplorerCommandObservers["PrintTitle"].Add(this.printToolStripButton);
            }
            else
            {
                // Each Remove mirrors an Add above with the same key and item, so a key or button
                // added in one branch must be added to the other as well.
                _titleExplorer.ExplorerCommandObservers["NewTitle"].Remove(this.newToolStripSplitButton);
                _titleExplorer.ExplorerCommandObservers["NewTitle"].Remove(this.newTitleToolStripMenuItem);
                _titleExplorer.ExplorerCommandObservers["OpenTitle"].Remove(this.openToolStripButton);
                _titleExplorer.ExplorerCommandObservers["DeleteTitle"].Remove(this.deleteToolStripButton);
                _titleExplorer.ExplorerCommandObservers["RetireTitle"].Remove(this.retireToolStripButton);
                _titleExplorer.ExplorerCommandObservers["SelectReport"].Remove(this.printReportToolStripButton);
                _titleExplorer.ExplorerCommandObservers["PrintTitle"].Remove(this.printToolStripButton);
            }
        }

		private void SetUpEventHandlers(Boolean doAdd)
		{
			if (doAdd)
			{
				// Only the menu item gets the NewTitle click handler; the split button's
				// DefaultItem is that menu item. The help button has a click handler but no
				// command observer.
				this.newTitleToolStripMenuItem.Click += _titleExplorer.OnNewTitle;
				this.openToolStripButton.Click += _titleExplorer.OnOpenTitle;
				this.printToolStripButton.Click += _titleExplorer.OnPrintTitle;
                this.printReportToolStripButton.Click += _titleExplorer.OnSelectReport;
				this.deleteToolStripButton.Click += _titleExplorer.OnDeleteTitle;
				this.retireToolStripButton.Click += _titleExplorer.OnRetireTitle;
				this.helpToolStripButton.Click += _titleExplorer.OnHelp;
			}
			else
			{
				this.newTitleToolStripMenuItem.Click -= _titleExplorer.OnNewTitle;
				this.openToolStripButton.Click -= _titleExplorer.OnOpenTitle;
				this.printToolStripButton.Click -= _titleExplorer.OnPrintTitle;
				this.printReportToolStripButton.Click -= _titleExplorer.OnSelectReport;
				this.deleteToolStripButton.Click -= _titleExplorer.OnDeleteTitle;
				this.retireToolStripButton.Click -= _titleExplorer.OnRetireTitle;
				this.helpToolStripButton.Click -= _titleExplorer.OnHelp;
			}
		}

        /// <seealso cref="BrariVanToolStripPanel.ApplyMetadata()" />
        protected override void ApplyMetadata()
        {
            // The IsMetadataApplied guard makes repeated calls a no-op, so id 2390 is applied to
            // the new-title menu item at most once per panel.
            if (!this.IsMetadataApplied)
            {
                _titleExplorer.Form.ApplyMetadata(this.newTitleToolStripMenuItem, 2390);
                this.IsMetadataApplied = true;
            }
        }

        public override BrariVanToolStrip ToolStrip
        {
            // Returns the designer-built strip, so callers get the same instance that holds the
            // metadata leaves.
            get { return this.titleToolStrip; }
        }

        /// <summary>
        /// Cleans up any resources used by this <seealso cref="SoftwareLicensingExplorerStandardToolStripPanel"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _titleExplorer != null)
            {
                this.CleanupPanelResources();
                this.SetUpCommands(false);
                this.SetUpEventHandlers(false);
                _titleExplorer = null;
            }
            // Detach order matters: commands and click handlers are removed while _titleExplorer
            // is still set, because both SetUp methods dereference it; clearing the field first
            // would throw. Clearing it afterwards drops this panel's reference to the explorer,
            // so a second disposal skips the detaching.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
