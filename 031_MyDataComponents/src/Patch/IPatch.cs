/*
 * Declares a Guid-identified patch that runs on a DbConnection, or is marked there with a
 * ReasonCode.
 */
using System;
using System.Data.Common;

namespace MyData.Components.Patch
{
    public interface IPatch
    {
        Guid ID { get; }

        string Description { get; }
        bool Execute(DbConnection connection);
        bool Mark(ReasonCode reasonCode, DbConnection connection);
    }

   
}
