using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Error code for the Software Licensing module.
    /// </summary>
    public sealed class SoftwareLicensingModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// Private instance constructor.
        /// </summary>
        /// <param name="code">The error code.</param>
        private SoftwareLicensingModuleErrorCode(string code)
            : base(code)
        {
        }

        /// <summary>
        /// Error code constant for NewTitle, NewTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to create a new software title.")]
        public static readonly SoftwareLicensingModuleErrorCode NewTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.001");

        /// <summary>
        /// Error code constant for OpenTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to open the software title.")]
        public static readonly SoftwareLicensingModuleErrorCode OpenTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.002");

        /// <summary>
        /// Error code constant for PrintTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to print the software title.")]
        public static readonly SoftwareLicensingModuleErrorCode PrintTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.003");

        /// <summary>
        /// Error code constant for RetireTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to retire the software title.")]
        public static readonly SoftwareLicensingModuleErrorCode RetireTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.004");

        /// <summary>
        /// Error code constant for SearchTitles logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to search for the software title.")]
        public static readonly SoftwareLicensingModuleErrorCode SearchTitles = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.005");

        /// <summary>
        /// Error code constant for DeleteTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to delete the software title.")]
        public static readonly SoftwareLicensingModuleErrorCode DeleteTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.006");

        /// <summary>
        /// Error code constant for AddLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to add the software license.")]
        public static readonly SoftwareLicensingModuleErrorCode AddLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.007");

        /// <summary>
        /// Error code constant for DeleteLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to delete the software license(s).")]
        public static readonly SoftwareLicensingModuleErrorCode DeleteLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.008");

        /// <summary>
        /// Error code constant for OpenLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to open the software license.")]
        public static readonly SoftwareLicensingModuleErrorCode OpenLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.009");

        /// <summary>
        /// Error code constant for NewPublisher, NewPublisher logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to create a new Publisher")]
        public static readonly SoftwareLicensingModuleErrorCode NewPublisher = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.010");

        /// <summary>
        /// Error code constant for OpenPublisher logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to edit a Publisher")]
        public static readonly SoftwareLicensingModuleErrorCode OpenPublisher = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.011");

        /// <summary>
        /// Error code constant for RetireLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to retire the software license")]
        public static readonly SoftwareLicensingModuleErrorCode RetireLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.012");

        /// <summary>
        /// Error code constant for RenewLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to renew the software license")]
        public static readonly SoftwareLicensingModuleErrorCode RenewLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.013");

        /// <summary>
        /// Error code constant for UpgradeLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to upgrade the software license")]
        public static readonly SoftwareLicensingModuleErrorCode UpgradeLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.014");

        /// <summary>
        /// Error code constant for NewSoftwareLicenseType logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to create the software license type")]
        public static readonly SoftwareLicensingModuleErrorCode NewSoftwareLicenseType = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.015");

        /// <summary>
        /// Error code constant for OpenSoftwareLicenseType logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An unexpected error occurred while trying to open the software license type")]
        public static readonly SoftwareLicensingModuleErrorCode OpenSoftwareLicenseType = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.016");

        /// <summary>
        /// Error code constant for GetFileIdsFromDataRows logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while retrieving the selected file from the grid.")]
        public static readonly SoftwareLicensingModuleErrorCode GetFileIdsFromDataRows = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.017");

        /// <summary>
        /// Error code constant for GetProgramIdsFromDataRows logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while retrieving the selected program from the grid.")]
        public static readonly SoftwareLicensingModuleErrorCode GetProgramIdsFromDataRows = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.018");

        /// <summary>
        /// Error code constant for SearchInstalledPrograms logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while searching for installed programs.")]
        public static readonly SoftwareLicensingModuleErrorCode SearchInstalledPrograms = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.019");

        /// <summary>
        /// Error code constant for SearchInstalledFiles logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while searching for installed files.")]
        public static readonly SoftwareLicensingModuleErrorCode SearchInstalledFiles = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.020");

        /// <summary>
        /// Error code constant for SavePublisher logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to save a Publisher.")]
        public static readonly SoftwareLicensingModuleErrorCode SavePublisher = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.021");

        /// <summary>
        /// Error code constant for ClosePublisher logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to close a Publisher.")]
        public static readonly SoftwareLicensingModuleErrorCode ClosePublisher = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.022");

        /// <summary>
        /// Error code constant for AddMasterItem logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to add a Master Item")]
        public static readonly SoftwareLicensingModuleErrorCode AddMasterItem = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.023");

        /// <summary>
        /// Error code constant for DeleteMasterItem logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to delete a Master Item")]
        public static readonly SoftwareLicensingModuleErrorCode DeleteMasterItem = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.024");

        /// <summary>
        /// Error code constant for OpenMasterItem logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to open a Master Item")]
        public static readonly SoftwareLicensingModuleErrorCode OpenMasterItem = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.025");

        /// <summary>
        /// Error code constant for NewSoftwareLicenseSourceType logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to create the software license source type.")]
        public static readonly SoftwareLicensingModuleErrorCode NewSoftwareLicenseSourceType = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.026");

        /// <summary>
        /// Error code constant for OpenSoftwareLicenseSourceType logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while trying to open the software license source type.")]
        public static readonly SoftwareLicensingModuleErrorCode OpenSoftwareLicenseSourceType = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.027");

        /// <summary>
        /// Error code constant for SearchMasterItems logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while searching for master items.")]
        public static readonly SoftwareLicensingModuleErrorCode SearchMasterItems = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.028");
        /// <summary>
        /// Error code constant for AssociateProgramWithTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while associating one or more installed programs with a software title.")]
        public static readonly SoftwareLicensingModuleErrorCode AssociateProgramWithTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.030");

        /// <summary>
        /// Error code constant for AssociateFileWithTitle logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while associating one or more installed files with a software title.")]
        public static readonly SoftwareLicensingModuleErrorCode AssociateFileWithTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.031");

        /// <summary>
        /// Error code constant for GetTitleIdsFromDataRows logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while associating one or more installed files with a software title.")]
        public static readonly SoftwareLicensingModuleErrorCode GetTitleIdsFromDataRows = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.032");

        /// <summary>
        /// Error code constant for AssignLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while assigning license to an asset.")]
        public static readonly SoftwareLicensingModuleErrorCode AssignLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.033");

        /// <summary>
        /// Error code constant for RevokeLicense logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while revoking license from an asset.")]
        public static readonly SoftwareLicensingModuleErrorCode RevokeLicense = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.034");
        
        /// <summary>
        /// Error code constant for SaveOtherLicenseInformation logic.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while saving Other License Information.")]
        public static readonly SoftwareLicensingModuleErrorCode SaveOtherLicenseInformation = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.035");
        
       /// <summary>
        /// Error code constant for CloseOtherLicenseInformation logic.
       /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while closing Other License Information dialog.")]
        public static readonly SoftwareLicensingModuleErrorCode CloseOtherLicenseInformation = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.036");
        
        /// <summary>
        /// Error code constant for SelectSoftwareTitle search logic of Software Titles installed.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while selecting a software title from the software title listing dialog.")]
        public static readonly SoftwareLicensingModuleErrorCode SelectSoftwareTitle = new SoftwareLicensingModuleErrorCode("Module.SoftwareLicensing.037");
    }
}
