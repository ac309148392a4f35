/*
 * Runs the remote desktop bridge's entry point in process and checks the file it writes and the
 * message boxes it raises. The success case builds an .rdp file in a new folder. It expects a copy
 * in the temp folder root, under the same GUID-based name, with every line that starts with the
 * given prefix rewritten.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MyData.Tests
{
    public class RdpBridgeTests
    {
        static readonly System.Reflection.Assembly Bridge = System.Reflection.Assembly.Load("MyData.RdpBridge");

        [Fact]
        public void CopiesTheRdpFileWithTheLaunchLineRewritten()
        {
            var name = "MyDataRemote" + Guid.NewGuid().ToString("N") + ".rdp";
            // The source sits in its own folder so that its path differs from the copy's path in
            // the temp root.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var source = Path.Combine(folder, name);
            File.WriteAllLines(source, new[] { "full address:s:host", "remoteapplicationcmdline:s:old", "remoteapplicationcmdline:s:again" });

            var boxes = MessageBoxes.Capture(() => MessageBoxes.RunMain(Bridge, source, "remoteapplicationcmdline:s:", "mydata:action=goto&assetID=BR119"));

            // Both launch lines become the prefix followed by the new value, and the other line is
            // copied unchanged.
            var copy = File.ReadAllLines(Path.GetTempPath() + Path.DirectorySeparatorChar + name);
            Assert.Equal(new[] { "full address:s:host", "remoteapplicationcmdline:s:mydata:action=goto&assetID=BR119", "remoteapplicationcmdline:s:mydata:action=goto&assetID=BR119" }, copy);
            // No Remote Desktop client here: the hand-over of the copy fails and is reported.
            Assert.All(boxes, b => Assert.Equal("MyData.RdpBridge Launch Error", b.Key));
        }

        [Fact]
        public void WrongArgumentCountShowsTheUsage()
        {
            // One argument where three are expected, so the usage box reports the count it
            // received.
            var boxes = MessageBoxes.Capture(() => MessageBoxes.RunMain(Bridge, "only-one"));

            var box = Assert.Single(boxes);
            Assert.Equal("MyData Launch Error", box.Key);
            Assert.StartsWith("Parameters missing from RDP launch.  Parameter count=1", box.Value);
        }

        [Fact]
        public void MissingFileIsReported()
        {
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rdp");

            var boxes = MessageBoxes.Capture(() => MessageBoxes.RunMain(Bridge, missing, "a", "b"));

            // Three arguments, but the first names a file that does not exist, which raises a
            // single box naming that path.
            Assert.Equal("Unable to find RDP file: " + missing, Assert.Single(boxes).Value);
        }
    }
}
