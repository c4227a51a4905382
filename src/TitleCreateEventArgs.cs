using System;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Arguments for events raised when a title is created.
    /// </summary>
    public class TitleCreateEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as a license although the property calls it a title.
        /// </summary>
        private SoftwareLicense _title;

        private int _titleId;

        /// <summary>
        /// Gets the Title that is being changed.
        /// </summary>
        public SoftwareLicense Title
        {
            get
            {
                // Null when the id constructor was used.
                return _title;
            }
        }

        /// <summary>
        /// Gets the Title Id that is being changed.
        /// </summary>
        public int TitleId
        {
            get
            {
                // 0 when the object constructor was used; each constructor fills only one of the
                // two fields.
                return _titleId;
            }
        }

        /// <summary>
        /// Construct an event that indicates a new Title to be added.
        /// </summary>
        /// <param name="title">The Title that is being changed.</param>
        public TitleCreateEventArgs(SoftwareLicense title)
        {
           _title = title;
        }

        /// <summary>
        /// Construct an event that indicates a new Title Id to be added.
        /// </summary>
        /// <param name="titleId">The Title Id that is being changed.</param>
        public TitleCreateEventArgs(int titleId)
        {
            _titleId = titleId;
        }

    }
}
