using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Print output settings for the software title details report; the base class does the work
    /// from the module name, report file and description id passed in.
    /// </summary>
    public class TitlePrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        private const int PanelDescriptionMetadataId = 6886;

        public TitlePrintOutputConfigurationPanel() : base("TitlePrintOutputConfigurationPanel", "BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.SoftwareLicensingModule", "SL_SoftwareTitleDetails.rpt", PanelDescriptionMetadataId)
        {
        }

        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The literal id here is the panel's own label id, separate from the description id
            // passed to the base constructor.
            return new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "TitlePrintOutputConfigurationPanel", 6866, PrintOutputIcon);
        }
    }
}
