using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using DevExpress.XtraEditors;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class SoftwareLicensingNavigationBar : BrariVanPanel
    {

        private SoftwareLicensingExplorer _titleExplorer;

        #region New Title

        private BrariVanNavBarItem _newTitleNavBarItem;

        #endregion

        #region Open Title

        private BrariVanNavBarItem _openTitleNavBarItem;

        #endregion

        #region Delete Title

        private BrariVanNavBarItem _deleteTitleNavBarItem;

        #endregion

        #region Print Title

        private BrariVanNavBarItem _printTitleNavBarItem;

        #endregion

        #region Print Report

        private BrariVanNavBarItem _printReportNavBarItem;

        #endregion

        #region Retire Title

        private BrariVanNavBarItem _retireTitleNavBarItem;

        #endregion

        #region Master Items

        private BrariVanNavBarItem _masterItemsNavBarItem;

        #endregion

        #region Users

        private BrariVanNavBarItem _usersNavBarItem;

        #endregion

        #region Installed Programs

        private BrariVanNavBarItem _installedProgramsNavBarItem;

        #endregion

        #region Installed Files

        private BrariVanNavBarItem _installedFilesNavBarItem;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private NavBarControl titleBrowseNavBar;

        #region Menu Entry Metadata IDs

        /// <summary>
        /// New Menu Item Metadata ID
        /// </summary>
        public const int NewMetadataId = 2390;

        /// <summary>
        /// Open Menu Item Metadata ID
        /// </summary>
        public const int OpenMetadataId = 2391;

        /// <summary>
        /// Delete Menu Item Metadata ID
        /// </summary>
        public const int DeleteMetadataId = 2392;

        /// <summary>
        /// Print Menu Item Metadata ID
        /// </summary>
        public const int PrintMetadataId = 2393;

        /// <summary>
        /// Print Report Menu Item Metadata ID
        /// </summary>
        public const int PrintReportMetadataId = 3883;

        /// <summary>
        /// Retire Title Menu Item Metadata ID
        /// </summary>
        public const int RetireMetadataId = 2394;

        /// <summary>
        /// Reports Menu Item Metadata ID
        /// </summary>
        public const int ReportsMetadataId = 2395;

        /// <summary>
        /// Master Items Menu Item Metadata ID
        /// </summary>
        public const int MasterItemsMetadataId = 2396;

        /// <summary>
        /// Users Menu Item Metadata ID
        /// </summary>
        public const int UsersMetadataId = 2397;

        /// <summary>
        /// Installed Program Menu Item Metadata ID
        /// </summary>
        public const int InstalledProgramsMetadataId = 2398;

        /// <summary>
        /// Installed Files Menu Item Metadata ID
        /// </summary>
        public const int InstalledFilesMetadataId = 2399;

        #endregion


        #region Menu Entry Panel IDs
        /// <summary>
        /// Installed Files Base Data Panel
        /// </summary>
        public const string InstalledFilesBaseDataPanel = "InstalledFilesBaseDataPanel";

        /// <summary>
        /// Installed Programs Base Data Panel
        /// </summary>
        public const string InstalledProgramsBaseDataPanel = "InstalledProgramsBaseDataPanel";

        /// <summary>
        /// Master Item Base Data Panel
        /// </summary>
        public const string MasterItemBaseDataPanel = "MasterItemBaseDataPanel";

        #endregion

        #region Constructor

        /// <param name="titleExplorer">SoftwareLicensingExplorer</param>
        public SoftwareLicensingNavigationBar(SoftwareLicensingExplorer titleExplorer)
        {
            this._titleExplorer = titleExplorer;
            InitializeComponent();
            BuildNavBarItems();
            SetUpCommands();
        }

        #endregion

        private void SetUpCommands()
        {
            _titleExplorer.ExplorerCommandObservers["NewTitle"].Add(_newTitleNavBarItem);
            _titleExplorer.ExplorerCommandObservers["OpenTitle"].Add(_openTitleNavBarItem);
            _titleExplorer.ExplorerCommandObservers["DeleteTitle"].Add(_deleteTitleNavBarItem);
            _titleExplorer.ExplorerCommandObservers["PrintTitle"].Add(_printTitleNavBarItem);

            _titleExplorer.ExplorerCommandObservers["SelectReport"].Add(_printReportNavBarItem);
            _titleExplorer.ExplorerCommandObservers["RetireTitle"].Add(_retireTitleNavBarItem);

        }

        private void BuildNavBarItems()
        {
            // Clear the default nav bar groups and items
            titleBrowseNavBar.Groups.Clear();
            titleBrowseNavBar.Items.Clear();

            //Tasks Group/////////////////////////	
            BrariVanNavBarGroup tasksNavBarGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, titleBrowseNavBar);
            tasksNavBarGroup.Expanded = true;

            // New Title
            _newTitleNavBarItem = BuildNavBarItem("newTitleNavBarItem", "New Title", Resources.NewSoftwareTitle_16x16, NewMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _newTitleNavBarItem.LinkClicked += new NavBarLinkEventHandler(newTitleNavBarItem_LinkClicked);

            // Open Title
            _openTitleNavBarItem = BuildNavBarItem("editTitleNavBarItem", "Open Title", Resources.Open_16x16, OpenMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _openTitleNavBarItem.LinkClicked += new NavBarLinkEventHandler(openTitleNavBarItem_LinkClicked);

            // Delete Title
            _deleteTitleNavBarItem = BuildNavBarItem("deleteTitleNavBarItem", "Delete Title", Resources.title_detail_delete, DeleteMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _deleteTitleNavBarItem.LinkClicked += new NavBarLinkEventHandler(deleteTitleNavBarItem_LinkClicked);

            // Print
            _printTitleNavBarItem = BuildNavBarItem("printTitleNavBarItem", "Print", Resources.title_detail_print, PrintMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _printTitleNavBarItem.LinkClicked += new NavBarLinkEventHandler(printTitleNavBarItem_LinkClicked);

            // Print Report
            _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report...", Resources.printerreport_16, PrintReportMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _printReportNavBarItem.LinkClicked += new NavBarLinkEventHandler(printReportNavBarItem_LinkClicked);

            // Retire Title
            _retireTitleNavBarItem = BuildNavBarItem("retireTitleNavBarItem", "Retire Title", Resources.RetireSoftwareTitle_16x16, RetireMetadataId, titleBrowseNavBar, tasksNavBarGroup);
            _retireTitleNavBarItem.LinkClicked += new NavBarLinkEventHandler(retireTitleNavBarItem_LinkClicked);

            //See also////////////////////////////////
            BrariVanNavBarGroup seeAlsoNavBarGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, titleBrowseNavBar);
            seeAlsoNavBarGroup.Expanded = true;

            BuildSeeAlsoItems(seeAlsoNavBarGroup);

            // hide the navbar if there are no see also items
            if (seeAlsoNavBarGroup.ItemLinks.Count == 0)
            {
                seeAlsoNavBarGroup.Visible = false;
            }

            //Search/////////////////////////	
            BrariVanNavBarGroup searchNavBarGroup = BuildNavBarGroup("searchNavBarGroup", "Search", -1, titleBrowseNavBar);
            if (searchNavBarGroup.ItemLinks.Count == 0)
            {
                searchNavBarGroup.Visible = false;
            }

            titleBrowseNavBar.ActiveGroup = tasksNavBarGroup;
        }

        #region See also

        private void BuildSeeAlsoItems(BrariVanNavBarGroup seeAlsoNavBarGroup)
        {
            bool isAdministrator = TDE.Security.IsAdministrator();

            if (!isAdministrator) return;

            // Master Items
            _masterItemsNavBarItem = BuildNavBarItem("masterItemsNavBarItem", "Master Items",
                Resources.MasterItems_16x16, MasterItemsMetadataId, titleBrowseNavBar, seeAlsoNavBarGroup);
            _masterItemsNavBarItem.LinkClicked += masterItemsNavBarItem_LinkClicked;


            // Users
            _usersNavBarItem = BuildNavBarItem("usersNavBarItem", "Users",
                Resources.user_16, UsersMetadataId, titleBrowseNavBar, seeAlsoNavBarGroup);
            _usersNavBarItem.LinkClicked += usersNavBarItem_LinkClicked;

            // Installed Files
            _installedFilesNavBarItem = BuildNavBarItem("installedFilesNavBarItem", "Installed Files",
                Resources.installedfiles, InstalledFilesMetadataId, titleBrowseNavBar, seeAlsoNavBarGroup);
            _installedFilesNavBarItem.LinkClicked += installedFilesNavBarItem_LinkClicked;

            // Installed Programs
            _installedProgramsNavBarItem = BuildNavBarItem("installedProgramsNavBarItem", "Installed Programs",
                Resources.installedprograms, InstalledProgramsMetadataId, titleBrowseNavBar, seeAlsoNavBarGroup);
            _installedProgramsNavBarItem.LinkClicked += installedProgramsNavBarItem_LinkClicked;

            _masterItemsNavBarItem.Enabled = isAdministrator;
            _usersNavBarItem.Enabled = isAdministrator;
            _installedProgramsNavBarItem.Enabled = isAdministrator;
            _installedFilesNavBarItem.Enabled = isAdministrator;
        }


        private void reportsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            TDE.ShowDialog("Not implemented.", "Not implemented");
        }

        private void masterItemsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel(MasterItemBaseDataPanel);
        }

        private void usersNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("UserBaseDataConfigurationPanel");
        }

        private void installedProgramsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel(InstalledProgramsBaseDataPanel);
        }

        private void installedFilesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel(InstalledFilesBaseDataPanel);
        }

        private void OpenConfigPanel(string panelName)
        {
            DisplayAdministrationConsole cmd =
                AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"]
                    as DisplayAdministrationConsole;
            if (cmd != null)
            {
                cmd.PanelToOpenName = panelName;
                cmd.Execute(null);
            }
        }
        #endregion

        #region Helper Methods

        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption,
           int metadataId, NavBarControl navBarControl)
        {
            BrariVanNavBarGroup group = new BrariVanNavBarGroup();
            group.Caption = caption;
            group.Expanded = false;
            group.GroupStyle = NavBarGroupStyle.SmallIconsText;
            group.Name = name;
            navBarControl.Groups.Add(group);
            base.SetMetadataId(group, metadataId);

            return group;
        }

        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId,
            NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId,
            NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            BrariVanNavBarItem navBarItem = new BrariVanNavBarItem();
            navBarItem.Appearance.Options.UseTextOptions = true;
            navBarItem.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            navBarItem.Caption = caption;
            navBarItem.Name = name;
            navBarItem.SmallImage = image;
            navBarItem.Enabled = false;
            navBarControl.Items.Add(navBarItem);
            navBarGroup.ItemLinks.Add(new NavBarItemLink(navBarItem));
            base.SetMetadataId(navBarItem, metadataId);
            return navBarItem;
        }

        #endregion

        #region Handlers

        public void newTitleNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["NewTitle"].Execute(null);
        }

        private void openTitleNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["OpenTitle"].Execute(null);
        }

        private void deleteTitleNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["DeleteTitle"].Execute(null);

        }

        private void retireTitleNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["RetireTitle"].Execute(null);

        }

        private void printTitleNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["PrintTitle"].Execute(null);
        }

        private void printReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _titleExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }
        #endregion

        #region BeginEndrules

        /// <summary>
        /// Call BeginUpdate when the metadata is about to be read.
        /// </summary>
        protected override void BeginApplyMetadata()
        {
            titleBrowseNavBar.BeginUpdate();
        }
        /// <summary>
        /// Call EndUpdate after the metadata has been applied.
        /// </summary>
        protected override void EndApplyMetadata()
        {
            titleBrowseNavBar.EndUpdate();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.titleBrowseNavBar)).BeginInit();
            this.SuspendLayout();
            // 
            // titleBrowseNavBar
            // 
            this.titleBrowseNavBar.ActiveGroup = null;
            this.titleBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBrowseNavBar.Location = new System.Drawing.Point(0, 0);
            this.titleBrowseNavBar.Name = "titleBrowseNavBar";
            this.titleBrowseNavBar.Size = new System.Drawing.Size(181, 439);
            this.titleBrowseNavBar.TabIndex = 1;
            this.titleBrowseNavBar.Text = "navBarControl1";
            this.titleBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            // 
            // SoftwareLicensingNavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleBrowseNavBar);
            this.Name = "SoftwareLicensingNavigationBar";
            this.Size = new System.Drawing.Size(181, 439);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.titleBrowseNavBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
