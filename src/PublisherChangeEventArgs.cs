using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Arguments for events raised when a publisher is changed.
    /// </summary>
    public class PublisherChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Gets the publisher that is being changed.
        /// </summary>
        public Publisher Publisher
        {
            get
            {
                // The cast throws InvalidCastException if the base object is anything but a
                // Publisher; the constructor only ever hands it one.
                return (Publisher)EditableObject;
            }
        }

        /// <summary>
        /// Construct an event that indicates a publisher change.
        /// </summary>
        /// <param name="Publisher">The publisher that is being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public PublisherChangeEventArgs(Publisher Publisher, EditableObjectChangeType editableObjectChangeType)
            : base(Publisher, editableObjectChangeType)
        {
        }
    }
}
