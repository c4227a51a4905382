using System;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Each menu command pairs a key of the form "Menu.Command" with the id of its display text.
    /// </summary>
    public static class SoftwareLicensingMenuBarKeys
    {
        public const string NewTitle = "File.NewTitle";

        /// <summary>
        /// This is a text id, not a command id; it differs from the command name NewTitle used by
        /// the module.
        /// </summary>
        public const int NewTitleId = 2699;

        /// <summary>
        /// The printdefault command key.
        /// </summary>
        public const string PrintDefault = "File.PrintDefault";

        /// <summary>
        /// The 'Print Default' metadata id.
        /// </summary>
        public const int PrintDefaultId = 523;

        /// <summary>
        /// Separate from PrintDefault, so each keeps its own key and text id.
        /// </summary>
        public const string PrintReport = "File.PrintReport";

        public const int PrintReportId = 3852; 

        /// <summary>
        /// Lives under the Edit menu, unlike the new and print commands under File.
        /// </summary>
        public const string RetireTitle = "Edit.RetireTitle";

        public const int RetireTitleId = 2700;

        public const string Open = "Edit.Open";

        public const int OpenId = 1882;

        public const string Delete = "Edit.Delete";

        /// <summary>
        /// Shares the text id of the general Delete command rather than a title-specific one.
        /// </summary>
        public const int DeleteId = 526; //for Delete

        /// <summary>
        /// The key says Search while the text id and shortcut are named for titles; the key string
        /// is what must match the menu entry.
        /// </summary>
        public const string SearchTitles = "Tools.Search";                 

        /// <summary>
        /// Lower-case first letter, unlike the other id constants; references must use this exact
        /// spelling.
        /// </summary>
        public const int searchTitlesId = 536;

        /// <summary>
        /// The shortcut keys for the new item command.
        /// </summary>
        public const Keys NewItemShortcutKey = Keys.N | Keys.Shift | Keys.Control;

        /// <summary>
        /// The shortcut keys for the open item command.
        /// </summary>
        public const Keys OpenShortcutKeys = Keys.O | Keys.Control;

        /// <summary>
        /// The shortcut keys for the print title command.
        /// </summary>
        public const Keys PrintTitleShortcutKeys = Keys.P | Keys.Control;


        /// <summary>
        /// The shortcut keys for the delete title command.
        /// </summary>
        public const Keys DeleteTitleShortcutKeys = Keys.Delete;

        /// <summary>
        /// The shortcut keys for the find command.
        /// </summary>
        public const Keys SearchTitlesShortcutKeys = Keys.F | Keys.Control;
    }

    /// <summary>
    /// Names under which the module's commands are registered and invoked; a caller passing a
    /// different string finds no command, so the values must not change independently of their
    /// registrations.
    /// </summary>
    public static class SoftwareLicensingModuleCommandName
    {

        /// <summary>
        /// Used only as a sample registration name.
        /// </summary>
        public const string SoftwareLicensingModuleSampleCommand = "SoftwareLicensingModuleSampleCommand";

        /// <summary>
        /// The New Title command name
        /// </summary>
        public const string NewTitle = "NewTitle";

        /// <summary>
        /// The New Software License Type command name
        /// </summary>
        public const string NewSoftwareLicenseType = "NewSoftwareLicenseType";

        /// <summary>
        /// The Open Software License Type command name
        /// </summary>
        public const string OpenSoftwareLicenseType = "OpenSoftwareLicenseType";

        /// <summary>
        /// The New Software License Source Type command name
        /// </summary>
        public const string NewSoftwareLicenseSourceType = "NewSoftwareLicenseSourceType";

        /// <summary>
        /// The Open Software License Source Type command name
        /// </summary>
        public const string OpenSoftwareLicenseSourceType = "OpenSoftwareLicenseSourceType";

        /// <summary>
        /// The Open Title command name
        /// </summary>
        public const string OpenTitle = "OpenTitle";

        /// <summary>
        /// The Delete Title command name
        /// </summary>
        public const string DeleteTitle = "DeleteTitle";

        /// <summary>
        /// The Retire Title command name
        /// </summary>
        public const string RetireTitle = "RetireTitle";

        /// <summary>
        /// The Print Title command name
        /// </summary>
        public const string PrintTitle = "PrintTitle";

        /// <summary>
        /// The Search Titles command name
        /// </summary>
        public const string SearchTitles = "SearchTitles";
        /// <summary>
        /// The New Publisher command name
        /// </summary>
        public const string NewPublisher = "NewPublisher";
        /// <summary>
        /// The Open Publisher command name
        /// </summary>
        public const string OpenPublisher = "OpenPublisher";

        /// <summary>
        /// The Get FileTypeIDs From DataRows command name
        /// </summary>
        public const string GetFileIdsFromDataRows = "GetFileIdsFromDataRows";

        /// <summary>
        /// The Get ProgramTypeIDs From DataRows command name
        /// </summary>
        public const string GetProgramIdsFromDataRows = "GetProgramIdsFromDataRows";

        /// <summary>
        /// The Get TitleTypeIDs From DataRows command name
        /// </summary>
        public const string GetTitleIdsFromDataRows = "GetTitleIdsFromDataRows";

        /// <summary>
        /// The Search Installed Programs command name
        /// </summary>
        public const string SearchInstalledPrograms = "SearchInstalledPrograms";

        /// <summary>
        /// The Search Installed Files command name
        /// </summary>
        public const string SearchInstalledFiles = "SearchInstalledFiles";

        /// <summary>
        /// The Search Master Items command name
        /// </summary>
        public const string SearchMasterItems = "SearchMasterItems";

        /// <summary>
        /// The Assign License command name
        /// </summary>
        public const string AssignLicense = "AssignLicense";

        /// <summary>
        /// The Revoke License command name
        /// </summary>
        public const string RevokeLicense = "RevokeLicense";

        /// <summary> 
        /// The Select Software Title command name
        /// </summary>
        public const string SelectSoftwareTitle = "SelectSoftwareTitle";
        /// <summary>
        /// The search assets command
        /// </summary>
        public const string SearchAssetsCommand = "SearchAssets";
    }
}
