/*
 * Prints a details report for the selected software titles. It hands the report key, the title id
 * column and the selected ids to the administration add-in's reporting module. The command is
 * enabled whenever at least one title is selected, and a failed print is logged before being
 * rethrown as a licensing add-in exception.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("PrintTitle", "SoftwareLicensing Module Print Title Command")]
    public sealed class PrintTitleCommand : TitleCommand
    {
        /// <summary>
        /// The report file key given to PrintEntityReport.
        /// </summary>
        public const string TitlePrintingReportKey = "SL_SoftwareTitleDetails.rpt";

        /// <summary>
        /// The report column for which the selected title ids are supplied.
        /// </summary>
        private const string TitleIdReportColumn = "SL_SOFTWARETITLE.TITLEID";

        public PrintTitleCommand(ApplicationModule module)
            : base(module)
        {

        }



        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool isEnabled = false;

                if (this.SelectedTitlesCount >= 1)
                {
                    isEnabled = true;
                }
                return isEnabled;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                // SelectedTitleIds is read at the moment of printing, so the current selection
                // decides which titles appear in the report.
                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(TitlePrintingReportKey, TitleIdReportColumn, SelectedTitleIds);
            }
            catch (Exception e)
            {
                // The error is logged before it is wrapped, so the log keeps the original
                // exception.
                Log.Error(e);
                throw new SoftwareLicensingAddInException(e, ErrorCode);
            }
        }


        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.PrintTitle; }
        }


        public override object Clone()
        {
            PrintTitleCommand command = new PrintTitleCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
