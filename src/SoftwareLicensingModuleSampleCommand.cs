using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Registers a sample command that has no effect when run. Authorization and enabling defer to
    /// the base class, and it supplies no error code.
    /// </summary>
    [CommandHandler("SoftwareLicensingModuleSampleCommand", "SoftwareLicensing Module Sample Command")]
    public sealed class SoftwareLicensingModuleSampleCommand : ApplicationCommand
    {
        public SoftwareLicensingModuleSampleCommand(ApplicationModule module)
            : base(module) { }

        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        /// <summary>
        /// Running this command has no effect.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
        }

        protected override ErrorCode ErrorCode
        {
            // No error code is defined, so the getter returns null.
            get { return null; }
        }

        public override object Clone()
        {
            SoftwareLicensingModuleSampleCommand command = new SoftwareLicensingModuleSampleCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
