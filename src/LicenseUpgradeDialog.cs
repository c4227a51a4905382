/*
 * Collects an upgrade description, a license count and an asset selection for one software
 * license. The constructor that takes a license computes the total as associated assets plus
 * available count and hooks the count control. Load fills the fields and labels from the license
 * and sets the count to that total. Asset selection replaces the working collection, and OK checks
 * the counts through the licensing module before saving. Cancel empties the results that callers
 * read through the properties.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
   public partial class LicenseUpgradeDialog : BrariVanDialog
   {
      /// <summary>
      /// Metadata ids of the localized format strings for the assets-count text and the total
      /// label.
      /// </summary>
      private const int UpgradeLicenseAssociatedAssetsCountMetaID = 2771;
      private const int UpgradeLicenseCountTotalMetaId = 2770;

      private string _description;
      private int _numberLicenses;
      private int _totalLicenses;
      private AssociatedAssetCollection _assets;
      /// <summary>
      /// Set only by the constructor that takes a license.
      /// </summary>
      private readonly SoftwareLicense _license;

      public string Description
      {
         get { return _description; }
      }

      public int NumberLicenses
      {
         get { return _numberLicenses; }
      }

      public AssociatedAssetCollection Assets
      {
         get { return _assets; }
      }

      public LicenseUpgradeDialog()
      {
         this.InitializeComponent();
         this._description = string.Empty;
         this._numberLicenses = 0;
         this._assets = new AssociatedAssetCollection();
      }

      public LicenseUpgradeDialog(SoftwareLicense upgradeLicense)
      {
         this.InitializeComponent();
         this._description = string.Empty;
         this._numberLicenses = 0;
         this._assets = new AssociatedAssetCollection();
         this._license = upgradeLicense;
         // For example, 8 associated assets plus 2 available gives 10, which becomes both the
         // count maximum and its starting value in Load.
         this._totalLicenses = this._license.AssociatedAssets.Count + this._license.AvailableCount;
         this.upgradeCountUpDown.UpDown.ValueChanged += new EventHandler(this.upgradeCountUpDown_ValueChanged);
      }

      void LicenseUpgradeDialog_Load(object sender, EventArgs e)
      {
         _description = _license.Description;
         _assets = (AssociatedAssetCollection)_license.AssociatedAssets.Clone(true);
         this.upgradeCountUpDown.Maximum = _totalLicenses;
         // Starting at the total leaves the select-assets button disabled until the count is
         // lowered.
         this.upgradeCountUpDown.Value = _totalLicenses;
         this.countTotal.Text = string.Format(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UpgradeLicenseCountTotalMetaId), _totalLicenses);
         this.upgradeText.Text = string.Format(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UpgradeLicenseAssociatedAssetsCountMetaID), this._license.AssociatedAssets.Count, this._license.AssociatedAssets.Count);

         this.SetButtonStates();
      }

      private void SetButtonStates()
      {
         // Assets can be picked only when fewer than all licenses are upgraded: with a total of
         // 10, a count of 10 disables the button and 7 enables it.
         this.selectAssetsButton.Enabled = this.upgradeCountUpDown.Value < this._totalLicenses;
      }

      private void RefreshAssetsCount()
      {
         // Shows the current selection size against the license's associated-asset count.
         this.upgradeText.Text = string.Format(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UpgradeLicenseAssociatedAssetsCountMetaID), this._assets.Count, this._license.AssociatedAssets.Count);
      }

      private void selectAssetsButton_Click(object sender, EventArgs e)
      {
         using (AssetListingDialog assetListingDialog = new AssetListingDialog(this._license, this._assets))
         {
            // The selection is taken only when the listing dialog closed with OK.
            if (assetListingDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
               _assets = assetListingDialog.SelectedAssets;
            }
         }
         // Runs even when the listing dialog was cancelled, so the text matches whichever
         // selection is kept.
         RefreshAssetsCount();
      }

      private void helpButton_Click(object sender, EventArgs e)
      {
         this.Help();
      }

      private void okButton_Click(object sender, EventArgs e)
      {
          this._description = this.upgradeDescription.Text;
          this._numberLicenses = (int) this.upgradeCountUpDown.Value;

          // When the check returns false the dialog stays open, but the description and number are
          // already stored.
          if (SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.CheckLicensedAssets(this._license.AssociatedAssets.Count, this._assets.Count,
                                                                                          this._totalLicenses, (int)this.upgradeCountUpDown.Value) == false)
          {
              return;
          }

          this.SaveAndClose();
      }

      private void cancelButton_Click(object sender, EventArgs e)
      {
         // Resets the results so a caller reading the properties after cancel gets empty values.
         this._description = String.Empty;
         this._numberLicenses = 0;
         this._assets.Clear();
         this.CancelAndClose();
      }

      private void upgradeCountUpDown_ValueChanged(object sender, EventArgs e)
      {
         SetButtonStates();
      }
   }
}
