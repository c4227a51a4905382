/*
 * Static helpers that the licensing screens call to add, renew, retire and upgrade software
 * licenses and to attach assets to a license. Each of these operations checks its input first. It
 * then gets the user's choices from a modal dialog or a Yes/No box and opens a connection with
 * session.Connect() inside a using block. The work itself goes to the licensing module's service,
 * reached through SoftwareLicensingAddIn.Instance. Add, renew, retire and upgrade wrap any
 * exception in ApplicationErrorException with their own error code. The ShowLocalizedDialog
 * overloads turn label ids into text through the add-in's Localizer and show it with
 * TDE.ShowDialog, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Common data definition utilities.
    /// </summary>
    class SoftwareLicensingCommon
    {
        /// <summary>
        /// Label ids that the Localizer turns into caption and message text for the confirmation
        /// dialogs; each caption id is paired with the message id beside it.
        /// </summary>
        private const int RetireLicenseDialogCaptionId = 2558;
        private const int RetireLicenseDialogMessageId = 2559;

        private const int UpgradeLicenseCaptionId = 2562;
        private const int UpgradeLicenseDialogMessageId = 2563;

        private const int RenewLicenseCaptionId = 2564;
        private const int RenewLicenseDialogMessageId = 2565;

        public const int NewUnsavedLicenseId = 0;

        /// <summary>
        /// Add License method
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="titleDetailWindow">Selected title.</param>
        /// <returns>True if added; false if not.</returns>
        internal static bool AddLicense(DBSession session, TitleDetailWindow titleDetailWindow)
        {
            // With no title window there is nothing to attach the license to, so the method
            // returns false without showing any dialog.
            if (titleDetailWindow == null) return false;

            bool wasAdded = false;
            SoftwareTitle currentTitle = titleDetailWindow.Title;
            try
            {
                using (new WaitCursor())
                {
                    // The new license gets its defaults before the dialog is built, so the dialog
                    // opens already filled in with a count of 1, the current time and the default
                    // status and origin.
                    SoftwareLicense newLicense = new SoftwareLicense();
                    SetNewLicenseDefaults(session, newLicense);

                    using (LicenseDetailWindow licenseDetailWindow = new LicenseDetailWindow(titleDetailWindow, newLicense, session, currentTitle))
                    {
                        // Pending window messages are processed before the modal dialog blocks the
                        // message loop.
                        System.Windows.Forms.Application.DoEvents();
                        if (licenseDetailWindow.ShowDialog() == DialogResult.OK)
                        {
                            // The title window is flagged dirty as soon as the user confirms,
                            // before the save, so the flag stays set even if the service call
                            // below throws.
                            titleDetailWindow.IsDirty = true;

                            using (DBSession dbSession = session.Connect())
                            {
                                // The license is read back from the dialog rather than from the
                                // local variable, because the dialog's License is the edited
                                // result.
                                newLicense = licenseDetailWindow.License;
                                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AddSoftwareLicense(dbSession, currentTitle, newLicense);
                                // The last-modified stamp is set on the in-memory license after
                                // the service call, using the same open connection to look up the
                                // technician.
                                SetLastModifiedValues(dbSession, newLicense);
                            }
                            wasAdded = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures from the dialog, the defaults lookup or the save all reach the caller
                // as ApplicationErrorException with the AddLicense code.
                throw new ApplicationErrorException(e, SoftwareLicensingModuleErrorCode.AddLicense);
            }
            return wasAdded;
        }

        /// <summary>
        /// Renews license.
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="licenseToRenew">The license to renew.</param>
        /// <returns>Return the new license if renewed successfully; NULL otherwise.</returns>
        internal static SoftwareLicense RenewLicense( DBSession session, SoftwareTitle title, SoftwareLicense licenseToRenew)
        {
            // A null license returns null without opening a connection or a dialog.
            if (licenseToRenew == null) return null;

            try
            {
                using (new WaitCursor())
                {
                    using (DBSession dbSession = session.Connect())
                    {
                       // The dialog is shown while the session is already open and the wait cursor
                       // is on; it is disposed when the renewal is done or cancelled.
                       using (LicenseRenewDialog dialog = new LicenseRenewDialog(licenseToRenew))
                       {
                           DialogResult result = dialog.ShowDialog();

                           // Cancel or any result other than OK returns null, and the using blocks
                           // close the dialog and the connection on the way out.
                           if (result != DialogResult.OK)
                           {
                               return null;
                           }

                           string description = dialog.Description;
                           int licenseCount = dialog.NumberLicenses;
                           AssociatedAssetCollection assets = dialog.Assets;

                           // Renewal needs at least one asset and at least one license. For
                           // example, a count of 3 with no assets returns null without calling the
                           // service, and no message is shown.
                           if ((assets.Count < 1) || (licenseCount < 1))
                           {
                               return null;
                           }

                          // The result of the service call is returned as it is, and it stands for
                          // the license produced by the renewal.
                          return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RenewLicense( dbSession, 
                                                                                                              title,
                                                                                                              licenseToRenew, 
                                                                                                              description, 
                                                                                                              licenseCount, 
                                                                                                              assets);
                       }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.RenewLicense);
            }
        }

        /// <summary>
        /// Retire license
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="licenseToRetire">The license to retire.</param>
        /// <returns>True if retired; false if not.</returns>
        internal static bool RetireLicense( DBSession session, 
                                            SoftwareTitle title, 
                                            SoftwareLicense licenseToRetire )
        {
            if (licenseToRetire == null) return false;

            // Confirmation is asked only when assets are still associated, and the message shows
            // their count. Answering No returns false before any connection is opened.
            if (licenseToRetire.AssociatedAssets.Count > 0)
            {
                if (!GetConfirmationFromUser(RetireLicenseDialogMessageId, RetireLicenseDialogCaptionId, licenseToRetire.AssociatedAssets.Count))
                {
                    return false;
                }
            }

            try
            {
                using (new WaitCursor())
                {
                    using (DBSession dbSession = session.Connect())
                    {
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RetireLicense(dbSession, title, licenseToRetire);                                        
                    }

                    // IsRetired is set on the local object only after the service call returns, so
                    // a failed call leaves it unretired.
                    licenseToRetire.IsRetired = true;
                }
            }
            catch (Exception ex)
            {
                // Errors from the service are wrapped with the RetireLicense code; declining the
                // confirmation is not an error and simply returns false.
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.RetireLicense);
            }

            return true;
        }

        /// <summary>
        /// Upgrade license
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="licenseToUpgrade">The license to upgrade.</param>
        /// <returns>Return the new license if upgraded successfull; NULL otherwise.</returns>
        internal static SoftwareLicense UpgradeLicense( DBSession session, SoftwareTitle title, SoftwareLicense licenseToUpgrade )
        {
            if (licenseToUpgrade == null) return null;

            try
            {
                using (new WaitCursor())
                {
                    using (DBSession dbSession = session.Connect())
                    {
                        using (LicenseUpgradeDialog dialog = new LicenseUpgradeDialog(licenseToUpgrade))
                        {
                            DialogResult result = dialog.ShowDialog();

                            if (result != DialogResult.OK)
                            {
                                return null;
                            }

                            string description = dialog.Description;
                            int licenseCount = dialog.NumberLicenses;
                            AssociatedAssetCollection assets = dialog.Assets;

                            // Unlike renewal, an upgrade accepts an empty asset collection; it is
                            // refused only when the license count is below 1.
                            if (licenseCount < 1)
                            {
                                return null;
                            }

                            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.UpgradeLicense(dbSession,
                                                                                                                  title,
                                                                                                                  licenseToUpgrade,
                                                                                                                  description,
                                                                                                                  licenseCount,
                                                                                                                  assets);
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the service are wrapped with the UpgradeLicense code.
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.UpgradeLicense);
            }
        }

        /// <summary>
        /// Call Inventory Add Assets dialog to associate assets to this license.
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="license">The license to associate asset.</param>
        /// <param name="title">The title the license belongs to.</param>
        /// <returns>True if added assets are successful; false if not.</returns>
        internal static bool AddLicensedAsset( DBSession session, 
                                               SoftwareLicense license, 
                                               SoftwareTitle title )
        {
            bool addSuccessful = false;

            // Asset search depends on the inventory module; without it, the method returns false
            // and shows nothing.
            if (TDE.Integration.InventoryModule != null)
            {
                using (EntitySearchDialog addAssetsDialog = new EntitySearchDialog())
                {
                    // Set Search parameters
                    addAssetsDialog.SearchAttributes = new Dictionary<string, object>();
                    // The license and the title go to the search under these keys, together with
                    // the asset search item set just below.
                    addAssetsDialog.SearchAttributes.Add("SoftwareLicense", license);
                    addAssetsDialog.SearchAttributes.Add("SoftwareTitle", title);
                    addAssetsDialog.EntitySearchItem = SoftwareLicensingSearchItems.AssetsForLicenseSearchItem;
                    addAssetsDialog.HelpContextId = 6004;

                    // Display the dialog
                    if (addAssetsDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The dialog's selection is cast to IdCollection, so the search item must
                        // return its result in that type.
                        IdCollection selectedAssetIds = (IdCollection)addAssetsDialog.SelectedEntity;

                        // The capacity check runs before any connection is opened; if it fails,
                        // the helper has already shown the error message, and false is returned.
                        if( !HasEnoughLicensesForSelectedAssets( license, selectedAssetIds) )
                        {                        
                            return false;
                        }

                        using(new WaitCursor())
                        {
                            using (DBSession dbSession = session.Connect())
                            {
                                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AddAssetsToLicense(dbSession, license, title, selectedAssetIds );
                                // The success flag is set only after the service returns; this
                                // method does not wrap exceptions, so they reach the caller
                                // unchanged.
                                addSuccessful = true;
                            }
                        }
                    }
                }
            }
            return addSuccessful;
        }

        /// <summary>
        /// Only a Yes answer counts as consent; No, or closing the box, gives false.
        /// </summary>
        public static bool GetConfirmationFromUser(int msgID, int captionID, int numberLicenseToDisassociate)
        {
            return ShowLocalizedDialog(msgID, captionID, numberLicenseToDisassociate, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static DialogResult ShowLocalizedDialog(int messageMetadataId,
                                                       int captionMetadataId, 
                                                       int numberLicensesToDisassociate,
                                                       MessageBoxButtons buttons, 
                                                       MessageBoxIcon icon)
        {
            string messageString = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(messageMetadataId);
            string caption = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(captionMetadataId);
            // The localized message is a format string whose {0} receives the count; text with a
            // placeholder above {0} makes String.Format throw.
            string message = String.Format(messageString, numberLicensesToDisassociate);

            return TDE.ShowDialog(message, caption, buttons, icon);
        }

        public static DialogResult ShowLocalizedDialog(int messageMetadataId,
                                                       int captionMetadataId, 
                                                       MessageBoxButtons buttons, 
                                                       MessageBoxIcon icon)
        {
            // This overload does no formatting, so the localized text is shown exactly as stored,
            // braces included.
            string message = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(messageMetadataId);
            string caption = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(captionMetadataId);

            return TDE.ShowDialog(message, caption, buttons, icon);
        }

        public static DialogResult ShowLocalizedDialog(int messageMetadataId, int captionMetadataId)
        {
            string message = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(messageMetadataId);
            string caption = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(captionMetadataId);

            // Buttons and icon are left to the defaults of TDE.ShowDialog.
            return TDE.ShowDialog(message, caption);
        }

        private static void SetNewLicenseDefaults( DBSession session, SoftwareLicense license)
        {
            license.CreatedDate = DateTime.Now;
            // A new license starts with a count of 1, which HasEnoughLicensesForSelectedAssets
            // later compares against the number of associated assets.
            license.LicenseCount = 1;

            // Status and origin are looked up by the fixed id 1 over a short connection that is
            // opened and closed here, apart from the one AddLicense opens after the dialog.
            using (DBSession dbSession = session.Connect())
            {
                license.Status = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseStatus(dbSession, 1);

                license.Origin = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseOrigins(dbSession, 1);        
            }
        }

        private static void SetLastModifiedValues( DBSession dbSession, SoftwareLicense license)
        {
            // The current session's client identifier is used as the technician id for the lookup.
            int technicianId = TDE.Session.ClientIdentifier;
            license.LastModifiedBy = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo( dbSession, technicianId);
            license.LastModifiedDate = DateTime.Now;
        }

        private static bool HasEnoughLicensesForSelectedAssets( SoftwareLicense license, IdCollection selectedAssetIds )
        {
            // The license count must cover the assets already associated plus those just selected.
            // For example, a count of 5 with 3 associated assets allows 2 more (5 >= 5) but
            // refuses 3 (5 < 6).
            bool sufficient = license.LicenseCount >= license.AssociatedAssets.Count + selectedAssetIds.Count;

            if(!sufficient)
            {
                // This message is shown through the add-in's own ShowDialog with label ids given
                // directly, not through ShowLocalizedDialog.
                SoftwareLicensingAddIn.Instance.ShowDialog(3536, 3535, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

            return sufficient;
        }

    }
}
