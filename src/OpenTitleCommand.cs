/*
 * Opens detail windows for software titles. The titles come either from ids passed as an argument
 * or from the current selection, and the user must confirm before more than five windows are
 * opened. Each id is handed to the licensing module's OpenTitle in turn while a wait cursor is
 * shown, and any failure is wrapped with this command's error code.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Search;
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("OpenTitle", "SoftwareLicensing Module Open Title Command")]
    public sealed class OpenTitleCommand : TitleCommand
    {
        #region Constants
        /// <summary>
        /// Metadata ids for the warning text and its caption, both passed to ShowDialog.
        /// </summary>
        private const int _WarnOnEditingManyRowsMessageMetadataId = 798;
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 797;
        /// <summary>
        /// Opening more than this many titles, meaning six or more, asks for confirmation first.
        /// </summary>
        private const int _WarnOnEditingManyRowsThreshold = 5;
        #endregion

        public OpenTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(BrariVan.Business.SoftwareLicensing.SoftwareLicensingSecurableOperations.ViewTitle);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                // A grid in Data enables the command even with nothing selected. Otherwise at
                // least one selected title is required.
                if (Data is BrariVanGrid)
                {
                    isEnabled = true;
                }
                else if (this.SelectedTitlesCount >= 1)
                {
                    isEnabled = true;
                }
                return isEnabled;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Pending window messages are processed before any title is opened.
            System.Windows.Forms.Application.DoEvents();

            IList titlesToOpen;
            // Ids given as an argument take precedence over the current selection.
            if (ArgumentTitleIds != null)
            {
                titlesToOpen = ArgumentTitleIds;
            }
            else
            {
                titlesToOpen = this.SelectedTitleIds;
            }
            // For example, 6 titles bring up the prompt with 6 as its argument, while 5 open
            // directly.
            if (titlesToOpen.Count > _WarnOnEditingManyRowsThreshold)
            {
                DialogResult result = SoftwareLicensingAddIn.Instance.ShowDialog(_WarnOnEditingManyRowsMessageMetadataId,
                    _WarnOnEditingManyRowsMessageTitleMetadataId, MessageBoxButtons.YesNo, MessageBoxIcon.Question, titlesToOpen.Count);
                // Only an explicit No stops the command, and it returns without setting
                // args.Cancel.
                if (result == DialogResult.No)
                    return;
            }

            WaitCursor waitCursor = new WaitCursor();

            try
            {
                // Titles open one at a time. If one fails, the titles already opened stay open and
                // the exception is wrapped with this command's error code and Data.
                foreach (int titleId in titlesToOpen)
                {
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.OpenTitle(titleId);
                }
            }
            catch (Exception e)
            {
                throw new ApplicationErrorException(e, ErrorCode, Data);
            }
            finally
            {
                if (waitCursor != null)
                {
                    waitCursor.Dispose();
                    waitCursor = null;
                }
            }

        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.OpenTitle; }
        }





        public override object Clone()
        {
            OpenTitleCommand command = new OpenTitleCommand(Module);
            CloneProperties(command);
            return command;
        }
    }
}
