using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Arguments for events raised when a license type is changed.
    /// </summary>
    public class SoftwareLicenseTypeChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Gets the license type that is being changed.
        /// </summary>
        public SoftwareLicenseType SoftwareLicenseType
        {
            get
            {
                // Cast back from the untyped base object; null in gives null out, and the
                // constructor only accepts a SoftwareLicenseType.
                return (SoftwareLicenseType)EditableObject;
            }
        }

        /// <summary>
        /// Construct an event that indicates a license type change.
        /// </summary>
        /// <param name="SoftwareLicenseType">The license type that is being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public SoftwareLicenseTypeChangeEventArgs(SoftwareLicenseType SoftwareLicenseType, EditableObjectChangeType editableObjectChangeType) : base(SoftwareLicenseType, editableObjectChangeType)
        {
        }
    }
}
