using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyData.Core.CoreReporting;
using Xunit;

namespace MyData.Core.Tests
{
    public class CustomReportTests
    {
        /// <summary>
        /// The custom report profiles saved in the shared folder are read back by the next start
        /// and listed in the reports menu by category, then title.
        /// </summary>
        [Fact]
        public void ProfilesAreKeptInTheSharedFolderAndListedByCategory()
        {
            string shared = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var manager = new CustomReportManager(shared);
            manager.Profiles.Add(new CustomReportProfile { Title = "Zones", Category = "Roads", XAxis = "zone", Function = "Count" });
            manager.Profiles.Add(new CustomReportProfile { Title = "Age", Category = "Bridges", XAxis = "constructionYear", Function = "Count" });
            manager.Profiles.Add(new CustomReportProfile { Title = "Condition", Category = "Roads", XAxis = "condition", YAxis = "length", Function = "Sum" });
            manager.Save();

            var next = new CustomReportManager(shared);
            Assert.True(next.Load());
            ToolStripMenuItem[] menus = next.BuildMenuItems(delegate { });

            Assert.Equal(new[] { "Bridges", "Roads" }, menus.Select(menu => menu.Text));
            Assert.Equal(new[] { "Condition", "Zones" }, menus[1].DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            var condition = (CustomReportProfile)menus[1].DropDownItems[0].Tag;
            Assert.Equal("length", condition.YAxis);
            Assert.Equal("Sum", condition.Function);
        }
    }
}
