/*
 * Runs the IRIS database export end to end through its exchange form. It uses an in-memory
 * variable store and a handler subclass that supplies the output file instead of asking the user.
 * The test shows the form and pumps events until its table loads. It then edits the grid and
 * processes the export, capturing any message boxes raised along the way. Finally it checks both
 * the written file and the reported count.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.Services;
using MyData.Core.IRIS;
using MyData.Core.SimpleExchange;
using MyData.Tests;
using Xunit;

namespace MyData.Core.Tests
{
    public class IrisExportTests
    {
        /// <summary>The variables a council set for the IRIS exports.</summary>
        internal class Variables : IVariableManagerService
        {
            /// <summary>
            /// Backing store read by GetValue and written by UpdatePlugin; tests seed it directly
            /// before building the export handler.
            /// </summary>
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            /// <summary>
            /// A missing key yields string.Empty rather than null or an exception, the same as a
            /// variable set to empty, so the export's fallbacks cover both cases.
            /// </summary>
            public string GetValue(string key) { string value; return Values.TryGetValue(key, out value) ? value : string.Empty; }
            /// <summary>
            /// Each requested key maps through GetValue, so unknown keys appear with an empty
            /// value; a duplicate key makes ToDictionary throw.
            /// </summary>
            public Dictionary<string, string> GetValues(IEnumerable<string> keys) { return keys.ToDictionary(key => key, GetValue); }
            /// <summary>
            /// Registration, listing and cache refresh do nothing here, because the dictionary
            /// above is the whole state.
            /// </summary>
            public void RegisterKeyFromType(Type targetType) { }
            public void RegisterKeys(Dictionary<string, string> keysAndDescription, string pluginName = null, DbConnection dbConnection = null) { }
            public bool UpdatePlugin(string key, string value, DbConnection connection = null) { Values[key] = value; return true; }
            public List<VariableEntity> GetAllValues() { return new List<VariableEntity>(); }
            public void RefreshCache(DbConnection dbConnection = null) { }
        }

        /// <summary>The database export, with the file the user would pick in the save dialog.</summary>
        private class DatabaseExportTo : DatabaseHandler, ISimpleExchangeHandler
        {
            private readonly string _file;
            public DatabaseExportTo(IVariableManagerService variables, string file) : base(variables) { _file = file; }
            /// <summary>
            /// Replaces the save dialog: it sets Filepath to the path given at construction and
            /// returns true without showing any window.
            /// </summary>
            bool ISimpleExchangeHandler.PreProcessingUI(IWin32Window parent) { Filepath = _file; return true; }
        }

        [Fact]
        public void DatabaseExportWritesTheCouncilsLgNumberAndMapZone()
        {
            var variables = new Variables();
            variables.Values["IRIS_LG_NUMBER"] = "123";
            variables.Values["IRIS_ROADS_TABLE"] = "SealedRoads";
            // A fresh GUID-named file in the temp directory, so each run writes and reads its own
            // output.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_database.txt");

            using (var form = new SimpleExchangeForm(new DatabaseExportTo(variables, file)))
            {
                var boxes = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    // Pumps the message loop until Table is set, giving up after 200 rounds; if it
                    // is still null, the assert below fails with a null reference instead of
                    // hanging.
                    for (int i = 0; i < 200 && form.Table == null; i++) Application.DoEvents();
                    // The zone falls back to 50 when the variable is empty; the user corrects it
                    // in the grid before the export.
                    Assert.Equal("50", form.Table.Rows[0]["Map Zone"]);
                    form.Table.Rows[0]["Map Zone"] = "51";
                    form.Process();
                });

                // The expected line is 123 from IRIS_LG_NUMBER and 51 from the edited grid, joined
                // by a pipe, so the export must take the grid's value and not the default of 50.
                Assert.Equal(new[] { "123|51" }, File.ReadAllLines(file));
                // The captured boxes must include the export's count message, one record here for
                // the single grid row.
                Assert.Contains(boxes, box => box.Value == "Exported 1 Database records.");
            }
        }
    }
}
