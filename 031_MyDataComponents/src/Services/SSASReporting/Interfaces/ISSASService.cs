/*
 * Analysis Services connection settings (provider, server, catalog and cube name), with connection
 * validation, ADOMD connection creation, cube processing and lower-level operations through
 * Advanced.
 */
using Microsoft.AnalysisServices;
using Microsoft.AnalysisServices.AdomdClient;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface ISSASService
    {
        
         string ConnectionString { get; }

        SSASProvider ProviderType { get; set; }

        string ServerName { get; set; }

        string Catalog { get; set; }

        string CubeName { get; set; }
 
        string ValidateConnection();

        AdomdConnection CreateConnection();

        void ProcessCube();

        IAdvancedSSASService Advanced { get; }
    }
}
