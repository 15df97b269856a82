using System;
using System.IO;
using Dorvevia.G3.Application.AppServices;
using Xunit;

// WMI_INVENTORY, Telemetry, AppGuardian and the Unity container are process-wide: no test runs beside another
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvevia.G3.Tests
{
    /// <summary>
    /// The library's PathRetrievalService with debug paths, its common application data in a new temporary folder
    /// </summary>
    public class TestPaths : PathRetrievalService
    {
        public TestPaths() : base(false)
        {
            // Created at once so tests can write inventory and fingerprint files into it.
            Directory.CreateDirectory(CommonAppDataPath);
        }

        /// <summary>
        /// A new folder for each instance.
        /// </summary>
        public override string CommonAppDataPath { get; } = Path.Combine(Path.GetTempPath(), "g3tests-" + Guid.NewGuid().ToString("N"));
    }
}
