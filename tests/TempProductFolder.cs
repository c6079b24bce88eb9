using System;
using System.IO;
using RenraTo.Utilities.AppDomainUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenraTo.Tests
{
    /// <summary>
    /// Points the product folder that ApplicationData reads at a temporary folder, so that no test
    /// writes into the user's own folders; clears the app-domain settings the tests set.
    /// </summary>
    public abstract class TempProductFolder : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "renrato-tests-" + Guid.NewGuid().ToString("N"));

        protected TempProductFolder()
        {
            ConfigAppDomain.InitAppDomain("en", Root, "Mode", "");
        }

        public void Dispose()
        {
            foreach (var key in new[] { "ApplicationData_ProductG59", "ApplicationData_SubProductG59",
                         "ApplicationData_SubProductG59StaticFolder", "ApplicationData_SubProductG59_HACK",
                         "ApplicationData_SubProductG59CLT" })
                AppDomain.CurrentDomain.SetData(key, null);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }
}
