namespace MyData.Components.AssetSplit
{
  /// <summary>
  /// Validates split rows before any split is carried out.
  /// </summary>
  public interface ISplitAssetDataValidator
  {
    /// <summary>
    /// This method does the validations on each row in the split info.
    /// </summary>
    /// <returns>Returns the success / fail response object.</returns>
    AssetSplitValidatorResponse ValidateAssetSplitInfo();
  }
}
