/*
 * Lower-level Analysis Services operations: set the provider and server, validate the connection,
 * obtain a Server object, and process a named cube.
 */
using Cysalix.Data.Database;
using Microsoft.AnalysisServices;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting
{
    public interface IAdvancedSSASService
    {
        SSASProvider ProviderType { get; set; }

        string ServerName { get; set; }

        string ValidateConnection();

        Server ConnectToServer();

        void ProcessCube(string databaseName, string cubeName, ProcessType processType);

    }
}
