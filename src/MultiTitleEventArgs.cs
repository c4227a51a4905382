using System;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
  /// <summary>
  /// Supplemental arguments for events that are raised when
  /// multiple titles are changed.
  /// </summary>
  public class MultiTitleEventArgs : EventArgs
  {
    /// <summary>
    /// Gets or sets the ids of the changed titles.
    /// </summary>
    private IdCollection _titleIds;

    #region Public Properties...
    
    /// <summary>
    /// Accessor to get/set the titles that were changed.
    /// </summary>
    public IdCollection TitleIds
    {
      get
      {
        // The collection is created on first read, so callers never get null here, even after the
        // setter was given null.
        if( _titleIds == null ) _titleIds = new IdCollection();

        return _titleIds;
      }
      set
      {
        _titleIds = value;
      }
    }
    #endregion

    #region Constructors...
    /// <summary>
    /// Constructs the event arguments without any title ids.
    /// </summary>
    public MultiTitleEventArgs() {}
    /// <summary>
    /// Constructs the event arguments with the provided title ids.
    /// </summary>
    /// <param name="titleIds"></param>
    public MultiTitleEventArgs( IdCollection titleIds )
    {
      // Goes through the setter, so a null argument is stored as null and replaced by an empty
      // collection on the next read.
      TitleIds = titleIds;
    }
    #endregion
  }
}
