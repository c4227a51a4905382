using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Represents the standard toolstrip for the <see cref="TitleDetailWindow"/>.
    /// </summary>
    internal partial class TitleDetailWindowStandardToolStripPanel :
        BrariVanToolStripPanel
    {
        #region Fields

        private TitleDetailWindow _detailWindow;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.TitleDetailWindowStandardToolStripPanel"/> class.
        /// </summary>
        /// <param name="detailWindow">The <see cref="Title"/> detail window.</param>
        public TitleDetailWindowStandardToolStripPanel(TitleDetailWindow detailWindow)
        {
            _detailWindow = detailWindow;

            // The window is stored before InitializeComponent, and the handlers are attached after
            // it, since the menu items and buttons exist only once InitializeComponent has run.
            InitializeComponent();

            saveToolStripMenuItem.Click += _detailWindow.OnSave;
            saveAndCloseToolStripMenuItem.Click += _detailWindow.OnSaveAndClose;

            printToolStripButton.Click += _detailWindow.OnPrint;
            deleteToolStripButton.Click += _detailWindow.OnDelete;
            retireToolStripButton.Click += _detailWindow.OnRetire;
            helpToolStripButton.Click += _detailWindow.OnHelp;
            addLicenseButton.Click += new EventHandler(_detailWindow.OnAddLicense);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the toolstrip used to store all controls.
        /// </summary>
        /// <value>The toolstrip used to store all controls.</value>
        public override BrariVanToolStrip ToolStrip
        {
            get
            {
                // Callers get the designer-built strip, so the metadata ids and settings set up in
                // InitializeComponent travel with it.
                return standardToolStrip;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Applies the metadata to all user interface controls in the form.
        /// </summary>
        protected override void ApplyMetadata()
        {
            // The guard keeps the two save menu items from getting metadata twice when this method
            // is called again.
            if (!IsMetadataApplied)
            {
                // The save menu items are not among the designer's metadata leaves, which cover
                // only the split button and the other buttons, so the detail window applies their
                // ids here.
                this._detailWindow.ApplyMetadata(this.saveToolStripMenuItem,
                    549);

                this._detailWindow.ApplyMetadata(this.saveAndCloseToolStripMenuItem,
                    550);

                IsMetadataApplied = true;
            }
        }
        #endregion
    }
}
