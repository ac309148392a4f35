/*
 * Checks the component registry reached through AppToolKit.GetInstance(). A key starts with
 * nothing stored, and a registered object comes back as the same instance. A second registration
 * under a taken key throws ArgumentException and leaves the first object in place, while
 * unregistering frees the key for a new object. Each test unregisters its key in a finally block,
 * because every test shares the registry through the single instance.
 */
using System;
using MyData.Util;
using Xunit;

namespace MyData.Tests
{
    public class AppToolKitTests
    {
        [Fact]
        public void ComponentRegisteredAtStartIsFoundByItsKey()
        {
            const string key = "MyData.Component.AccessControl";
            // the web service registers its access control only when none is there yet
            Assert.Null(AppToolKit.GetInstance().GetComponent(key));
            var accessControl = new object();
            AppToolKit.GetInstance().RegisterComponent(key, accessControl);
            try
            {
                Assert.Same(accessControl, AppToolKit.GetInstance().GetComponent(key));
            }
            finally
            {
                AppToolKit.GetInstance().UnregisterComponent(key);
            }
        }

        [Fact]
        public void ReloadedServiceReplacesTheOldOneOnlyAfterUnregistering()
        {
            const string key = "AssetRegisterService";
            var toolKit = AppToolKit.GetInstance();
            var first = new object();
            var reloaded = new object();
            toolKit.RegisterComponent(key, first);
            try
            {
                // The failed registration must not replace the stored object, so the next
                // assertion still expects the first one.
                Assert.Throws<ArgumentException>(() => toolKit.RegisterComponent(key, reloaded));
                Assert.Same(first, toolKit.GetComponent(key));

                toolKit.UnregisterComponent(key);
                Assert.Null(toolKit.GetComponent(key));
                toolKit.RegisterComponent(key, reloaded);
                Assert.Same(reloaded, toolKit.GetComponent(key));
            }
            finally
            {
                toolKit.UnregisterComponent(key);
            }
        }
    }
}
