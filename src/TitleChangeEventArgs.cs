using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Arguments for events raised when one or more titles are changed.
    /// </summary>
    public class TitleChangeEventArgs : EditableObjectChangeEventArgs
    {
        /// <summary>
        /// Only set by the id constructor; stays 0 when the event was built from a title object or
        /// an id collection.
        /// </summary>
        private int _titleId;

        /// <summary>
        /// Stores the ids of the titles changed by an operation on multiple titles.
        /// </summary>
        private IdCollection _titleIds;

        /// <summary>
        /// Gets the title changed.
        /// </summary>
        public SoftwareTitle Title
        {
            get
            {
                return (SoftwareTitle)EditableObject;
            }
        }

        /// <summary>
        /// Gets the id of the title changed.
        /// </summary>
        public int TitleId
        {
            // Prefers the live object's id; falls back to the stored id, which is 0 for the
            // multi-title constructor.
            get { return (Title == null) ? _titleId : Title.Id; }
        }

        /// <summary>
        /// Gets the titles changed.
        /// </summary>
        public IdCollection TitleIds
        {
            // Null unless the collection constructor was used; unlike MultiTitleEventArgs, no
            // empty collection is made on demand.
            get { return _titleIds; }
        }

        /// <summary>
        /// Construct an event that indicates a Title change.
        /// </summary>
        /// <param name="title">The Title that is being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public TitleChangeEventArgs(SoftwareTitle title, EditableObjectChangeType editableObjectChangeType)
            : base(title, editableObjectChangeType)
        {
        }

        /// <summary>
        /// Construct an event that indicates a Title change 
        /// </summary>
        /// <param name="titleId">The id of the Title that is being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public TitleChangeEventArgs(int titleId, EditableObjectChangeType editableObjectChangeType)
            : base(null, editableObjectChangeType)
        {
            // No title object is passed, so Title is null and TitleId returns this value.
            _titleId = titleId;
        }

        /// <summary>
        /// Construct a multiple entity event that indicates a title change.
        /// </summary>
        /// <param name="titleIds">The title ids that are being changed.</param>
        /// <param name="editableObjectChangeType">The type of change this event represents</param>
        public TitleChangeEventArgs(IdCollection titleIds, EditableObjectChangeType editableObjectChangeType)
            : base(null, editableObjectChangeType)
        {
            // Both Title and TitleId are empty for this form (null and 0); readers must check
            // TitleIds.
            _titleIds = titleIds;
        }
    }
}
