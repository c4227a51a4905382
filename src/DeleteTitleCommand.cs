/*
 * Deletes the selected software titles after the user confirms, all inside one database
 * transaction. Whether the command is enabled depends on how many titles are selected. When run,
 * it asks for confirmation, then handles each title in turn: it closes the title's open detail
 * window and deletes the title through the module service, noting any deletion that fails. After
 * the commit it shows the outcome and raises TitleDeleted with only the ids that were actually
 * deleted.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("DeleteTitle", "SoftwareLicensing Module Delete Title Command")]
    public sealed class DeleteTitleCommand : TitleCommand
    {
        public DeleteTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(SoftwareLicensingSecurableOperations.DeleteTitle);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                // Two or more titles enable the command with no further check. A single title also
                // needs CanDeleteSelectedTitle, and zero titles leave it disabled. For example, a
                // count of 3 enables it, while a count of 1 with CanDeleteSelectedTitle false does
                // not.
                if (this.SelectedTitlesCount > 1)
                {
                    // several titles can be deleted at a time
                    isEnabled = true;
                }
                else if (this.SelectedTitlesCount == 1)
                {
                    if (CanDeleteSelectedTitle)
                    {
                        isEnabled = true;
                    }
                }

                return isEnabled;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Result stays false on every early exit or failure. It becomes true only after the
            // commit, the outcome display and the event have all run.
            Result = false;

            if (this.SelectedTitlesCount < 1)
            {
                return;
            }

            // The prompt fills localized label 2555 with the selected licence count, not the title
            // count.
            int numLicenses = this.SelectedLicensesCount;
            string confirmMessage = string.Format(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2555), numLicenses);
            DialogResult answer = TDE.ShowDialog(
                confirmMessage,
                SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2554),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            // Any answer other than Yes cancels the command before a session is opened, so the
            // database is not touched.
            if (answer != DialogResult.Yes)
            {
                args.Cancel = true;
                return;
            }

            using (DBSession dbSession = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                try
                {
                    WaitCursor waitCursor = new WaitCursor();

                    try
                    {
                        dbSession.BeginTransaction();

                        IdCollection nonDeletableTitles = new IdCollection();
                        IdCollection deletableTitles = new IdCollection();
                        // The ids are read once: closing a title's own window clears its title.
                        IdCollection selectedTitleIds = this.SelectedTitleIds;

                        // Each title's detail window is closed first, so no open editor still
                        // shows the title when it is deleted.
                        foreach (int titleId in selectedTitleIds)
                        {
                            IEditor editor = TDE.FindOpenedEditor(
                                TitleDetailWindow.BuildIdentifier(titleId));

                            if (editor != null)
                            {
                                editor.Close();
                            }

                            // If the window is still found after Close, the whole command is
                            // cancelled. Returning here skips the commit, and the outer finally
                            // rolls back the transaction if it is still current, which takes back
                            // the deletions made for earlier titles in this loop.
                            if (TDE.FindOpenedEditor(TitleDetailWindow.BuildIdentifier(titleId)) != null)
                            {
                                // cancel this app command
                                args.Cancel = true;
                                return;
                            }

                            // A failed delete does not stop the loop. The id is recorded as
                            // non-deletable and the remaining titles are still processed in the
                            // same transaction.
                            try
                            {
                                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.DeleteSoftwareTitle(dbSession, titleId);
                                deletableTitles.Add(titleId);
                            }
                            catch (Exception)
                            {
                                //This title could not be deleted.
                                nonDeletableTitles.Add(titleId);
                            }
                        }

                        // The transaction is committed once for all titles, even when some
                        // deletions failed, and SaveChanges follows the commit.
                        dbSession.CommitTransaction();
                        dbSession.SaveChanges();

                        string actionDescription = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(526);

                        // ShowOutcomes receives the full selection and the failed subset, so the
                        // user sees which titles could not be deleted.
                        TitleCommand.ShowOutcomes(actionDescription, selectedTitleIds, nonDeletableTitles);

                        // Listeners receive only deletableTitles, so a title whose delete threw is
                        // not reported as removed.
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.TitleDeleted(sender, new TitleChangeEventArgs(deletableTitles, EditableObjectChangeType.Delete));
                    }
                    finally
                    {
                        if (waitCursor != null)
                        {
                            waitCursor.Dispose();
                        }
                    }

                    Result = true;
                }
                catch (Exception e)
                {
                    // Any exception in this block is wrapped with this command's error code and
                    // Data, including one from the dialogs, ShowOutcomes or the event.
                    throw new ApplicationErrorException(e, ErrorCode, Data);
                }
                finally
                {
                    // A transaction still current at this point was never committed, so it is
                    // rolled back before the session closes.
                    if (dbSession.CurrentTransaction != null)
                    {
                        dbSession.RollbackTransaction();
                    }
                    dbSession.Close();
                }
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.DeleteTitle; }
        }

        public override object Clone()
        {
            // The copy is built on the same module, and CloneProperties carries the base
            // properties over to it.
            DeleteTitleCommand command = new DeleteTitleCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
