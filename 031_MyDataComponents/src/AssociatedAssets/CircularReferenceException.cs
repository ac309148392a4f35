using System;
using System.Collections.Generic;

namespace MyData.Components.AssociatedAssets
{
  /// <summary>
  /// Carries, per category, the assets whose links would form a loop; no base message is set, so
  /// readable text comes from CircularReferenceMessageHelper.
  /// </summary>
  public class CircularReferenceException : Exception
  {
    public CircularReferenceException(IList<CircularReferenceInfo> circularReferenceInfo)
    {
      // The list is stored as passed, not copied, so later changes by the caller show through
      // CircularReferences.
      _circularReferenceInfo = circularReferenceInfo;
    }

    public class CircularReferenceInfo
    {
      /// <summary>
      /// The ids are the internal unique numbers of the assets, not the asset codes shown to users.
      /// </summary>
      public CircularReferenceInfo(string categoryIdentifier, int[] uniqueIds)
      {
        CategoryIdentifier = categoryIdentifier;
        AssetUniqueIds = uniqueIds;
      }

      /// <summary>
      /// Gets or sets the category identifier
      /// </summary>
      /// <value>
      /// The category identifier
      /// </value>
      public string CategoryIdentifier { get; set; }

      /// <summary>
      /// Gets or sets the asset unique ids
      /// </summary>
      /// <value>
      /// The asset unique ids
      /// </value>
      public int[] AssetUniqueIds { get; set; }
    }

    private readonly IList<CircularReferenceInfo> _circularReferenceInfo;

    public IList<CircularReferenceInfo> CircularReferences
    {
      get { return _circularReferenceInfo; }
    }
  }
}
