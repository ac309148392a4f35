/*
 * Contract for one archiving approach, given a state snapshot, batch bounds and a connection.
 */
using System.Data.Common;

namespace MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface
{
  public interface IArchiveStrategy
  {
    ArchiveStrategyResponse Archive(IStateToArchive currState, IArchiveHelper archiveHelper, int total, int batchEnd, DbConnection connection);
  }
}
