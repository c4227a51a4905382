/*
 * Lets the user pick a software title from a listing dialog and returns the chosen title's id as
 * the command result. On OK the dialog's selected id is stored. Any other dialog result sets
 * Cancel, but only when event args were passed in.
 */
using Localization = BrariVan.Core.Localization;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("SelectSoftwareTitle")]
    public sealed class SelectSoftwareTitleCommand : ApplicationCommand
    {
        /// <summary>
        /// This property is backed by the base Result. The getter unboxes, so reading it after a
        /// cancelled run throws unless Result already holds an int.
        /// </summary>
        public int SoftwareTitleId
        {
            get { return (int)Result; }
            private set { Result = value; }
        }

        public SelectSoftwareTitleCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            SelectSoftwareTitleCommand command = new SelectSoftwareTitleCommand(Module);

            CloneProperties(command);

            return command;
        }

        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return SoftwareLicensingModuleErrorCode.SelectSoftwareTitle;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (SoftwareTitleListingDialog dialog = new SoftwareTitleListingDialog())
            {
                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The stored id is whatever the dialog reports as selected when it closes with
                    // OK.
                    SoftwareTitleId = dialog.SelectedSoftwareTitleId;
                }
                else if (args != null)
                {
                    args.Cancel = true;
                }
            }
        }
    }
}
