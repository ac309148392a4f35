/*
 * Receives column validation errors through a write-only property.
 */
using System.Data.SqlTypes;

namespace MyData.Components.AssetSplit
{
  public interface IColumnValidation
  {
    ColumnValidataionError[] ColumnErrors { set; }
  }
}
