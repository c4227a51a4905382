/*
 * Marks the selected software titles as retired after the user confirms. Each title's open detail
 * window is closed and the title is retired through the module service. Titles whose retirement
 * throws are collected and shown in the outcome, but the loop goes on. Changes are written once
 * with SaveChanges, without a transaction, and TitleRetired is raised for the whole selection.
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
    [CommandHandler("RetireTitle", "SoftwareLicensing Module Retire Title Command")]
    public sealed class RetireTitleCommand : TitleCommand
    {
        public RetireTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            // Retiring is authorized against the DeleteTitle operation.
            base.ValidateExecutionAuthorization(SoftwareLicensingSecurableOperations.DeleteTitle);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;
                // A single title needs a positive id and must not already be retired. Two or more
                // titles enable the command without those checks, and none disables it. For
                // example, one title with id 0 stays disabled.
                if (this.SelectedTitlesCount == 1)
                {
                    // Enable when a record is selected and title not already retired.
                    isEnabled = this.SelectedTitleIds[0] > 0 && !this.IsSelectedTitleRetired;
                }
                else
                {
                    isEnabled = this.SelectedTitlesCount > 1;
                }
                return isEnabled;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Result stays false unless the loop, save, outcome and event all complete.
            Result = false;

            if (this.SelectedTitlesCount < 1)
            {
                return;
            }


            // The session is opened before the confirmation, so it is created and then closed even
            // when the user declines.
            using (DBSession dbSession = DBSession.OpenNew(TDE.Credentials).Connect())
            {
                try
                {
                    int numLicenses = this.SelectedLicensesCount;
                    // The prompt fills localized label 2557 with the selected licence count, not
                    // the title count.
                    string confirmMessage = string.Format(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2557), numLicenses);
                    DialogResult answer = TDE.ShowDialog(
                        confirmMessage,
                        SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2556),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    // A declined prompt returns with Result false and does not set args.Cancel.
                    // The finally block still closes the session.
                    if (answer != DialogResult.Yes)
                    {
                        return;
                    }

                    WaitCursor waitCursor = new WaitCursor();
                    try
                    {
                        IdCollection notRetirableTitles = new IdCollection();
                        // The ids are read once: closing a title's own window clears its title.
                        IdCollection selectedTitleIds = this.SelectedTitleIds;
                        foreach (int titleId in selectedTitleIds)
                        {
                            // Failures while finding or closing the editor are wrapped and end the
                            // command. A failure inside RetireSoftwareTitle only adds the id to
                            // notRetirableTitles, and the loop continues.
                            try
                            {
                                IEditor editor = TDE.FindOpenedEditor(
                                    TitleDetailWindow.BuildIdentifier(titleId));

                                // There is no check afterwards that the window actually closed
                                // before the title is retired.
                                if (editor != null)
                                {
                                    editor.Close();
                                }

                                try
                                {
                                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RetireSoftwareTitle(dbSession, titleId);
                                }
                                catch (Exception)
                                {
                                    notRetirableTitles.Add(titleId);
                                }
                            }
                            catch (Exception e)
                            {
                                throw new ApplicationErrorException(e, ErrorCode, Data);
                            }
                        }
                        
                        // SaveChanges runs once for the whole selection, even when some titles
                        // failed to retire.
                        dbSession.SaveChanges();

                        string title = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2700);

                        // The outcome display receives the full selection and the failed subset.
                        TitleCommand.ShowOutcomes(title, selectedTitleIds, notRetirableTitles);

                        // The event carries the whole selection as an Edit change, including any
                        // ids recorded in notRetirableTitles.
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.TitleRetired(sender, new TitleChangeEventArgs(selectedTitleIds, EditableObjectChangeType.Edit));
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
                finally
                {
                    // The session is closed on every path, whether the command returned early,
                    // failed or succeeded.
                    dbSession.Close();
                }
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.RetireTitle; }
        }


        public override object Clone()
        {
            RetireTitleCommand command = new RetireTitleCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
