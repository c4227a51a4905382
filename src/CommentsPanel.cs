using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
	/// <summary>
	/// Represents a panel that displays the comments for a software title.
	/// </summary>
	public class CommentsPanel : BrariVanPanel
	{
		#region Private Fields
		private SoftwareTitle _softwareTitle;
		private IContainer components;
		private BrariVanMemo softwareTitleComments;
		private BindingSource softwareTitleBindingSource;
		private Panel hiddenPanel;
		#endregion

		/// <summary>
		/// Creates a new instance of <see cref="BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.CommentsPanel"/>.
		/// </summary>
		public CommentsPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of <see cref="BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.CommentsPanel"/>.
		/// </summary>
		/// <param name="parentBrariVanForm"><see cref="BrariVan.Application.Framework.WinForms.BrariVanForm"/> that is parent to this panel.</param>
		public CommentsPanel(BrariVanForm parentBrariVanForm)
			: base(parentBrariVanForm)
		{
			InitializeComponent();
		}

		#region Protected Methods
		/// <summary>
		/// Prepare the panel to bind to its datasource.
		/// </summary>
		protected override void PreBindPanelToData()
		{
			base.PreBindPanelToData();

			// The "as" cast leaves the field null instead of throwing when the edited object is
			// not a SoftwareTitle.
			_softwareTitle = this._parentBrariVanForm.EditableObject as SoftwareTitle;
		}

		/// <summary>
		/// Binds the controls on the panel to its datasource.
		/// </summary>
		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			// Swaps the design-time type placeholder for the live title, so the memo's Text
			// binding now reads and writes that title's Comments. It relies on PreBindPanelToData
			// having set the field first.
			softwareTitleBindingSource.DataSource = _softwareTitle;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The container owns the binding source, so disposing it releases that too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new Container();
			MetadataLeaf metadataLeaf = new MetadataLeaf();
			this.softwareTitleComments = new BrariVanMemo();
			this.softwareTitleBindingSource = new BindingSource(this.components);
			this.hiddenPanel = new Panel();
			((ISupportInitialize)(this.softwareTitleBindingSource)).BeginInit();
			this.hiddenPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// softwareTitleComments
			// 
			this.softwareTitleComments.AcceptsReturn = true;
			this.softwareTitleComments.DataBindings.Add(new Binding("Text", this.softwareTitleBindingSource, "Comments", true));
			this.softwareTitleComments.Dock = DockStyle.Fill;
			this.softwareTitleComments.Location = new Point(0, 0);
			this.softwareTitleComments.Margin = new Padding(0);
			this.softwareTitleComments.Multiline = true;
			this.softwareTitleComments.Name = "softwareTitleComments";
			this.softwareTitleComments.ScrollBars = ScrollBars.Vertical;
			this.softwareTitleComments.Size = new Size(441, 436);
			this.softwareTitleComments.TabIndex = 0;
			// 
			// softwareTitleBindingSource
			// 
			this.softwareTitleBindingSource.DataSource = typeof(SoftwareTitle);
			// 
			// hiddenPanel
			// 
			this.hiddenPanel.BackColor = Color.White;
			this.hiddenPanel.Controls.Add(this.softwareTitleComments);
			this.hiddenPanel.Dock = DockStyle.Fill;
			this.hiddenPanel.Location = new Point(0, 0);
			this.hiddenPanel.Margin = new Padding(0);
			this.hiddenPanel.Name = "hiddenPanel";
			this.hiddenPanel.Size = new Size(441, 436);
			this.hiddenPanel.TabIndex = 1;
			// 
			// CommentsPanel
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.hiddenPanel);
			metadataLeaf.ComponentName = "commentsBox";
			metadataLeaf.Id = 2072;
			metadataLeaf.ThisComponent = this.softwareTitleComments;
			this.MetadataIds.Add(metadataLeaf);
			this.Name = "CommentsPanel";
			this.Size = new Size(441, 436);
			this.ConsolidateMetadataIds();
			((ISupportInitialize)(this.softwareTitleBindingSource)).EndInit();
			this.hiddenPanel.ResumeLayout(false);
			this.hiddenPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
