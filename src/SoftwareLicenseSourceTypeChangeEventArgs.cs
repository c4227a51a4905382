using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Arguments for events raised when a license source type is changed.
    /// </summary>
    public class SoftwareLicenseSourceTypeChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Gets the license source type that is being changed.
        /// </summary>
        public SoftwareLicenseSourceType SoftwareLicenseSourceType
        {
            get
            {
                // The base class stores the object untyped; this cast relies on the constructor
                // having passed a SoftwareLicenseSourceType, and yields null when null was passed.
                return (SoftwareLicenseSourceType)EditableObject;
            }
        }

        /// <summary>
        /// Construct an event that indicates a license source type change.
        /// </summary>
        /// <param name="SoftwareLicenseSourceType">The license source type that is being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public SoftwareLicenseSourceTypeChangeEventArgs(SoftwareLicenseSourceType SoftwareLicenseSourceType, EditableObjectChangeType editableObjectChangeType)
            : base(SoftwareLicenseSourceType, editableObjectChangeType)
        {
        }
    }
}
