/*
 * Runs the enquiry bridge's entry point in process with chosen arguments, and checks its exit code
 * and console output. Run swaps Console.Out for a StringWriter and always restores it. LinkFile
 * writes each link document to its own GUID-named temp file, so the tests share no files.
 */
using System;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace MyData.Tests
{
    public class EnquiryBridgeTests
    {
        static readonly System.Reflection.Assembly Bridge = System.Reflection.Assembly.Load("MyData.EnquiryBridge");

        static (int code, string output) Run(params string[] args)
        {
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            // RunMain's result is cast to the exit code. The finally restores the previous writer
            // even when the entry point throws, so later output does not go into this writer.
            try { return ((int)MessageBoxes.RunMain(Bridge, args), output.ToString()); }
            finally { Console.SetOut(old); }
        }

        static string LinkFile(string xml)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void LinkFileIsHandedOnAsAMyDataLink()
        {
            var (code, output) = Run(LinkFile("<LinkDetails><LinkId>Bridges</LinkId><ActiveSelectionId>BR 119</ActiveSelectionId></LinkDetails>"));

            // No mydata: handler is registered here: the hand-over itself fails and is reported.
            Assert.Equal(0, code);
            // Built from Win32Exception so that the expected text matches the system's own wording
            // for that error.
            Assert.Equal(new Win32Exception(2).Message, output.Trim());
        }

        [Fact]
        public void NoArgumentPrintsHelpAndFails()
        {
            var (code, output) = Run();

            Assert.Equal(1, code);
            Assert.Contains("Usage: MyData.EnquiryBridge.exe filename", output);
        }

        [Fact]
        public void EmptyValueIsRefused()
        {
            var (code, output) = Run(LinkFile("<LinkDetails><LinkId>Bridges</LinkId><ActiveSelectionId></ActiveSelectionId></LinkDetails>"));

            // The bridge reports refused input on the console but still exits with 0; only the
            // missing argument gives 1.
            Assert.Equal(0, code);
            Assert.Equal("Unable to launch myData with empty asset category or asset ID.", output.Trim());
        }

        [Fact]
        public void MissingNodeIsReported()
        {
            var (code, output) = Run(LinkFile("<LinkDetails><LinkId>Bridges</LinkId></LinkDetails>"));

            Assert.Equal(0, code);
            // Only the start is compared: the bridge prints the exception's message for the absent
            // ActiveSelectionId node.
            Assert.StartsWith("Object reference not set to an instance of an object", output.Trim());
        }
    }
}
