/*
 * Builds the configuration panels of the Software Licensing add-in from descriptors, one panel per
 * call. GetPanel matches the descriptor's PanelName against a fixed set of names and hands off to
 * a private static Create method, or builds the print output panel directly. The Create methods
 * make three kinds of panel: landing panels that present the descriptor's child descriptors, SLaM
 * work order template panels bound to a key set from SLaMWorkOrderTemplate, and base data grid
 * panels over one table each. Every base data panel gets its own delete command wired to
 * BaseDataDeletedHandler, which turns a deletion into a Delete change event on the module. The
 * factory is a lazily created singleton reached through Instance.
 */
#region Using Directives

using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;

#endregion Using Directives

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// The Software Licensing configuration panel factory.
    /// </summary>
    public class SoftwareLicensingConfigurationPanelFactory : ConfigurationPanelFactory
    {
        /// <summary>
        /// The one shared factory, null until Instance is first read and then kept for the rest of
        /// the process.
        /// </summary>
        private static SoftwareLicensingConfigurationPanelFactory _instance;

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the SoftwareLicensingConfigurationPanelFactory.
        /// </summary>
        private SoftwareLicensingConfigurationPanelFactory()
        {
        }

        #endregion Constructors

        /// <summary>
        /// Because the constructor is private, this property is the only way for other classes to
        /// get a factory: the first read creates it and every later read returns that same object.
        /// </summary>
        internal static SoftwareLicensingConfigurationPanelFactory Instance
        {
            get 
            {
                if(_instance == null)
                {
                    _instance = new SoftwareLicensingConfigurationPanelFactory();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Gets the Configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The descriptor of the panel to be returned.</param>
        /// <returns>Configuration panel.</returns>
        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Each case below either assigns panel or throws, so panel is always set when the
            // return is reached.
            IConfigurationPanel panel;

            // A C# switch on a string compares exactly and is case sensitive, so
            // "publisherbasedatapanel" falls to default. A null PanelName also reaches default,
            // because no case matches null, and the thrown message then ends right after the
            // colon. A null descriptor fails here with a NullReferenceException before any case is
            // tried.
            switch (configurationPanelDescriptor.PanelName)
            {
                case "GeneratedWorkOrdersLandingConfigurationPanel" :
                    panel = CreateGeneratedWorkOrdersLandingConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateLicenseDeletedConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateLicenseDeletedConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateLicenseExpiredConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateLicenseExpiredConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateLicenseExpiringConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateLicenseRetiredConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateLicenseRetiredConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel":
                    panel = CreateSLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SoftwareLicenseManagementLandingConfigurationPanel":
                    panel = CreateSoftwareLicenseManagementLandingConfigurationPanel(configurationPanelDescriptor);
                    break;

                case "SoftwareLicensingBaseDataPanel":
                    panel = CreateSoftwareLicensingBaseDataPanel(configurationPanelDescriptor);
                    break;

                case "SoftwareLicenseTypeBaseDataPanel":
                    panel = CreateSoftwareLicenseTypeBaseDataPanel(configurationPanelDescriptor);
                    break;

                case "SoftwareLicenseSourceTypeBaseDataPanel":
                    panel = CreateSoftwareLicenseSourceTypeBaseDataPanel(configurationPanelDescriptor);
                    break;

                case "PublisherBaseDataPanel":
                    panel = CreatePublisherBaseDataPanel(configurationPanelDescriptor);
                    break;

                // Unlike every other case, this panel is built without passing anything from the
                // descriptor, so its name, title and icons come from the panel itself.
                case "TitlePrintOutputConfigurationPanel":
                    panel = new TitlePrintOutputConfigurationPanel();
                    break;

                default:
                    // Any name missing from the list above ends here, so a newly registered panel
                    // name needs both a case and a Create method before it can be opened.
                    throw new NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
            }

            return panel;
        }

        /// <summary>
        /// Landing panel for generated work orders. It differs from the two landing panels further
        /// down in its third argument (1031 rather than -1), its first localized label id and its
        /// large icon. The second label id, 3057, is the same in all three. Labels are looked up
        /// through the add-in's Localizer by number on every call, and the child descriptors are
        /// passed on so the panel can present its sub-panels.
        /// </summary>
        private static IConfigurationPanel CreateGeneratedWorkOrdersLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title, 1031, SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3072),SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3057), Resources.WOGeneration_48x48, configurationPanelDescriptor.SmallIcon, configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// All eight SLaM template panels share one pattern: a key set from SLaMWorkOrderTemplate,
        /// the descriptor's name and TitleMetadataId (not its Title), two numeric ids, the
        /// descriptor's small icon, a large image made with ToBitmap, and two flags. Here both
        /// flags are false, as they are in six of the eight. ToBitmap runs on every call, so each
        /// panel gets its own image.
        /// </summary>
        private static IConfigurationPanel CreateSLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.AssetLicenseRevokedKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2176, 1032, configurationPanelDescriptor.SmallIcon, Resources._5_SLaM___asset_disassociate.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Same shape as the revoked-license panel, differing only in key set, the two numeric
            // ids and the image.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.UnauthorizedInstallKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2188, 1035, configurationPanelDescriptor.SmallIcon, Resources._1_SLaM___SLaM_button.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateLicenseDeletedConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Deleted-license template; both flags false, with ids 2200 and 1034.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.LicenseDeletedKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2200, 1034, configurationPanelDescriptor.SmallIcon, Resources._7_SLaM___License_Deleted.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateLicenseExpiredConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Expired-license template; both flags false, with ids 2212 and 1036.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.LicenseExpiredKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2212, 1036, configurationPanelDescriptor.SmallIcon, Resources._4_SLaM_License_Expired.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateLicenseExpiringConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Of the eight SLaM panels, this is the only one whose first flag is true and whose
            // fifth argument is a small value (5) rather than one in the 1030s. Anyone adding an
            // expiring-style template should compare against this call, not the others.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.LicenseExpiringKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2224, 5, configurationPanelDescriptor.SmallIcon, Resources._9_SLaM___Expiration_Pending.ToBitmap(), true, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateLicenseRetiredConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Retired-license template. Its image resource is the "_3_SLaM_License_Expired" one,
            // distinct from the "_4_" image used by the expired template.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.LicenseRetiredKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2238, 1037, configurationPanelDescriptor.SmallIcon, Resources._3_SLaM_License_Expired.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The only SLaM panel whose second flag is true, and it uses the LicenseUsageKeys key
            // set.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.LicenseUsageKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2250, 1038, configurationPanelDescriptor.SmallIcon, Resources._6_SLaM_mission_critical.ToBitmap(), false, true);
        }

        private static IConfigurationPanel CreateSLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Under-licensed title template; both flags false, with ids 2264 and 1039.
            return new SLaMWorkOrderTemplateConfigurationPanel(SLaMWorkOrderTemplate.UnderLicenseTitleKeys, configurationPanelDescriptor.PanelName, configurationPanelDescriptor.TitleMetadataId, 2264, 1039, configurationPanelDescriptor.SmallIcon, Resources._8_SLaM_underlicensed.ToBitmap(), false, false);
        }

        private static IConfigurationPanel CreateSoftwareLicenseManagementLandingConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // This landing panel and the base data landing below pass the same -1, label 3057 and
            // large icon, and differ only in the first label id (3071 here, 3258 there).
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title, -1, SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3071),SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3057), Resources.SoftwareLicensing_48x48, configurationPanelDescriptor.SmallIcon, configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        private static IConfigurationPanel CreateSoftwareLicensingBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Landing page that groups the base data panels; its children come from the
            // descriptor, not from this factory.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title, -1, SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3258),SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(3057), Resources.SoftwareLicensing_48x48, configurationPanelDescriptor.SmallIcon, configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// The base data panel for license types points its grid at the SL_LicenseType table. The
        /// delete command takes the module, the factory type, and the names of its get and delete
        /// methods as strings. The compiler does not check those strings, so renaming the methods
        /// on SoftwareLicensingFactory needs a matching change here. The two trailing numbers are
        /// passed to the command as given.
        /// </summary>
        private static IConfigurationPanel CreateSoftwareLicenseTypeBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
    	    var viewDefinition = new BrariVan.Application.Framework.WinForms.ViewDefinition 
    	        {TableName = "SL_LicenseType"};
    	    var deleteBaseDataCommand =
                new DeleteBaseDataCommand 
                (SoftwareLicensingAddIn.Instance.SoftwareLicensingModule, 
                    typeof(SoftwareLicensingFactory), 
                    "GetSoftwareLicenseType", 
                    "DeleteSoftwareLicenseType", 
                    3886,
                    3887);
    	    // A new command is built on every call, so each panel has its own subscription.
    	    // Because the handler is static, the subscription holds no reference to this factory.
    	    deleteBaseDataCommand.BaseDataDeleted += BaseDataDeletedHandler;
    	
    	    // The create and open commands are fetched from the module's Commands by key and cast
    	    // explicitly. If the command registered under a key is not of the cast type, building
    	    // the panel throws InvalidCastException. "LicenseTypeId" is passed as the grid's id
    	    // column name.
    	    var baseDataConfigurationPanel =
                new BaseDataConfigurationPanel 
                (configurationPanelDescriptor.PanelName, 
                    configurationPanelDescriptor.Title, 
                    SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2765), viewDefinition, 
                    (BrariVan.Application.Framework.WinForms.CreateEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewSoftwareLicenseType"], 
                    (BrariVan.Application.Framework.WinForms.OpenLookupTableEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenSoftwareLicenseType"],
                    deleteBaseDataCommand, 
                    "LicenseTypeId", 
                    Resources.SoftwareLicenseTypes_48x48, 
                    configurationPanelDescriptor.SmallIcon, 
                    1085);
            // ViewKey is set after construction, so the grid layout key is the only setting not
            // passed through the constructor.
            baseDataConfigurationPanel.ViewKey = "BaseDataGrid.SoftwareLicenseType";

            return baseDataConfigurationPanel;
        }

        private static IConfigurationPanel CreateSoftwareLicenseSourceTypeBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
    	    var viewDefinition = new BrariVan.Application.Framework.WinForms.ViewDefinition 
                {TableName = "SL_LicenseSourceType"};
    	    // Unlike the license type and publisher panels, this command uses the four-argument
    	    // constructor, without the two trailing numbers.
    	    var deleteBaseDataCommand =
                new DeleteBaseDataCommand 
                (SoftwareLicensingAddIn.Instance.SoftwareLicensingModule, 
                    typeof(SoftwareLicensingFactory), "GetSoftwareLicenseSourceType", "DeleteSoftwareLicenseSourceType");
    	    // Deletions of source types reach the same shared handler, which tells them apart by
    	    // the entity's type.
    	    deleteBaseDataCommand.BaseDataDeleted += BaseDataDeletedHandler;
    	
    	    // Same construction as the license type panel, with its own table, command keys, id
    	    // column "LicenseSourceTypeId", label and icon.
    	    var baseDataConfigurationPanel =
                new BaseDataConfigurationPanel 
                (configurationPanelDescriptor.PanelName, 
                    configurationPanelDescriptor.Title, 
                    SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2764), viewDefinition, 
                    (BrariVan.Application.Framework.WinForms.CreateEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewSoftwareLicenseSourceType"],
                    (BrariVan.Application.Framework.WinForms.OpenLookupTableEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenSoftwareLicenseSourceType"], 
                    deleteBaseDataCommand, 
                    "LicenseSourceTypeId", 
                    Resources.SoftwareLicenseSources_48x48, 
                    configurationPanelDescriptor.SmallIcon, 
                    1086);
            // Grid layout key for the source type panel, set after construction like the others.
            baseDataConfigurationPanel.ViewKey = "BaseDataGrid.SoftwareLicenseSourceType";

            return baseDataConfigurationPanel;
        }
        
        private static IConfigurationPanel CreatePublisherBaseDataPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            var viewDefinition = new BrariVan.Application.Framework.WinForms.ViewDefinition 
                {TableName = "SL_Publisher"};
            // Publisher deletes go through GetPublisher and DeletePublisher by name, with the
            // six-argument constructor like license types.
            var deleteBaseDataCommand =
                new DeleteBaseDataCommand 
                (SoftwareLicensingAddIn.Instance.SoftwareLicensingModule, 
                    typeof(SoftwareLicensingFactory), 
                    "GetPublisher", 
                    "DeletePublisher",
                    4696, 
                    4697);
            // Publisher deletions also reach the shared handler and raise PublisherChanged.
            deleteBaseDataCommand.BaseDataDeleted += BaseDataDeletedHandler;
        
            // The id column here is "PublisherId" and the commands are looked up under
            // "NewPublisher" and "OpenPublisher".
            var baseDataConfigurationPanel =
                new BaseDataConfigurationPanel
                (configurationPanelDescriptor.PanelName, 
                    configurationPanelDescriptor.Title, 
                    SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2766), viewDefinition,
                    (BrariVan.Application.Framework.WinForms.CreateEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewPublisher"], 
                    (BrariVan.Application.Framework.WinForms.OpenLookupTableEntityCommand) 
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenPublisher"],
                    deleteBaseDataCommand, 
                    "PublisherId", 
                    Resources.SoftwarePublishers_48x48, 
                    configurationPanelDescriptor.SmallIcon, 
                    1087);
            // This is a base data panel like the two above.
            baseDataConfigurationPanel.ViewKey = "BaseDataGrid.Publisher";

            // The panel is handed back with its delete command already subscribed, so the caller
            // has nothing further to wire.
            return baseDataConfigurationPanel;
        }

        /// <summary>
        /// Tests the deleted entity's type in turn and raises the matching module change event with
        /// change type Delete, passing the original sender along. A null entity, or one of any
        /// other type, fails all three is tests and raises nothing.
        /// </summary>
        private static void BaseDataDeletedHandler(object sender, BaseDataDeleteEventArgs e)
        {
            // After a successful is test, the as cast below cannot yield null, so the event args
            // always carry the deleted object.
            if (e.Entity is BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseType)
            {
                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.SoftwareLicenseTypeChanged(
                    sender, 
                    new SoftwareLicenseTypeChangeEventArgs(
                        e.Entity as BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseType,
                        BrariVan.Application.Framework.AOM.EditableObjectChangeType.Delete));
                // Returning here skips the remaining type tests, so each deletion raises at most
                // one change event.
                return;
            }
            if (e.Entity is BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseSourceType)
            {
                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.SoftwareLicenseSourceTypeChanged(
                    sender, 
                    new SoftwareLicenseSourceTypeChangeEventArgs(
                        e.Entity as BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseSourceType,
                        BrariVan.Application.Framework.AOM.EditableObjectChangeType.Delete));
                // Same early exit as above, for source types.
                return;
            }
            if (e.Entity is BrariVan.Core.BOM.SoftwareLicensing.Publisher)
            {
                // Publisher is tested last, so no return follows it; nothing runs after this
                // branch.
                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.PublisherChanged(
                    sender, 
                    new PublisherChangeEventArgs(
                        e.Entity as BrariVan.Core.BOM.SoftwareLicensing.Publisher,
                        BrariVan.Application.Framework.AOM.EditableObjectChangeType.Delete));
            }
        }
    }
}
