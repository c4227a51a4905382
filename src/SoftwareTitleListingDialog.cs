/*
 * Shows a modal dialog with a grid of software titles and records the TitleId of the chosen row
 * when accept is clicked. The grid is initialized with TDE credentials during binding, after which
 * the accept button's enabled state is set once. Callers read SelectedSoftwareTitleId after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing {

	public partial class SoftwareTitleListingDialog : BrariVanDialog {

		/// <summary>
		/// The designer also uses this as the grid's primary key field, so changing it affects both
		/// the key and the value read on accept.
		/// </summary>
		private const string TitleIdFieldName = "TitleId";

		/// <summary>
		/// Stays 0 unless accept is clicked.
		/// </summary>
		private int _selectedSoftwareTitleId;

		#region Contructors
		public SoftwareTitleListingDialog() {
			InitializeComponent();
		}
		#endregion

		#region Properties
		public int SelectedSoftwareTitleId {
			get { return _selectedSoftwareTitleId; }
		}
		#endregion

		#region Events
		protected override void BindFormToData() {
			base.BindFormToData();

			this.softwareTitlesGrid.InitializeGrid(TDE.Credentials);
		}

		protected override void PostBindFormToData() {
			base.PostBindFormToData();

			EnableAndDisableControls();
		}

		private void EnableAndDisableControls() {
			// Accept is enabled only when exactly one row is selected and it is an active data
			// row.
			bool isRowSelected = this.softwareTitlesGrid.SelectedRowCount == 1;
			bool isDataRowSelected = this.softwareTitlesGrid.IsDataRowActive;

			this.dialogButtonBar.AcceptButton.Enabled = isRowSelected && isDataRowSelected;
		}

		private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e) {
			// The cast requires a boxed int; null or another type throws.
			this._selectedSoftwareTitleId = (int)this.softwareTitlesGrid.SelectedValue(TitleIdFieldName);
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e) {
			Help();
		}

		private void SoftwareTitleListingDialog_Load(object sender, EventArgs e) {
			if(!this.Modal) {
				throw new ApplicationException("Software Title Listing should only be opened modally.");
			}
		}
		#endregion
	}
}
