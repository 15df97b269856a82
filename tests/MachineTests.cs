/*
 * Tests hardware identification against JSON inventories that each test writes and names through
 * the WMI_INVENTORY environment variable, which HardwareQueryHelper is expected to answer from.
 * GetHardwareId should build a fingerprint from that inventory, save it encrypted under the test's
 * temporary paths and keep returning the saved value through small hardware changes. Every service
 * instance shares one TestPaths, so the fingerprint file lives in that test's own folder. Dispose
 * clears the variable because it is process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dorvevia.G3.Services.FileSupport;
using Dorvevia.G3.Services.Machine;
using Dorvevia.G3.Services.Machine.BL;
using Dorvevia.G3.Services.Machine.Helpers;
using Newtonsoft.Json;
using Xunit;

namespace Dorvevia.G3.Tests
{
    public class MachineTests : IDisposable
    {
        private readonly TestPaths _paths = new TestPaths();
        private readonly HardwareIdentificationService _service;

        public MachineTests()
        {
            // The fingerprint file is read and written through these serialization and encryption
            // services, under the paths this instance owns.
            _service = new HardwareIdentificationService(new BinarySerializationService(), _paths, new EncryptionService());
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WMI_INVENTORY", null);
        }

        /// <summary>
        /// Points the WMI stand-in at an inventory of this test's own: one of each class, changed by the given values
        /// </summary>
        private void UseInventory(params (string cls, string property, object value)[] changes)
        {
            var inventory = new Dictionary<string, List<Dictionary<string, object>>>
            {
                ["Win32_Processor"] = Instance(("UniqueId", null), ("ProcessorId", "BFEB0001"), ("Name", "Test CPU 2.0GHz"), ("Manufacturer", "TestIntel"), ("MaxClockSpeed", 2000)),
                ["Win32_DiskDrive"] = Instance(("DeviceID", @"\\.\PHYSICALDRIVE0"), ("Model", "Test Disk"), ("Manufacturer", "TestDisks"), ("Signature", 1234)),
                ["Win32_BaseBoard"] = Instance(("Model", null), ("Manufacturer", "TestBoards"), ("SerialNumber", "SN-1")),
                ["Win32_VideoController"] = Instance(("DeviceID", "VideoController1"), ("Name", "Test GPU")),
            };
            foreach (var (cls, property, value) in changes)
            {
                // Each change overrides one property of the first and only instance of its class,
                // so a test changes the hardware without rebuilding the whole inventory.
                inventory[cls][0][property] = value;
            }
            // Every call writes a new file under a new name, so switching inventories in mid-test
            // never edits a file that was read earlier.
            var path = Path.Combine(_paths.CommonAppDataPath, Guid.NewGuid() + ".json");
            File.WriteAllText(path, JsonConvert.SerializeObject(inventory));
            Environment.SetEnvironmentVariable("WMI_INVENTORY", path);
        }

        private static List<Dictionary<string, object>> Instance(params (string name, object value)[] properties)
        {
            return new List<Dictionary<string, object>> { properties.ToDictionary(p => p.name, p => p.value) };
        }

        [Fact]
        public void GetHardwareId_WritesEncryptedFingerprintFile_AndReturnsItAgain()
        {
            UseInventory();

            var fingerPrint = _service.GetHardwareId();

            // A fingerprint is eight groups of four uppercase hex digits joined by dashes.
            Assert.Matches("^([0-9A-F]{4}-){7}[0-9A-F]{4}$", fingerPrint);
            Assert.True(File.Exists(_paths.MachineFingerPrintFile));
            // The saved file must not show the processor name as plain ASCII, so the fingerprint
            // is not stored readably.
            Assert.DoesNotContain("Test CPU", Encoding.ASCII.GetString(File.ReadAllBytes(_paths.MachineFingerPrintFile)));
            Assert.Equal(fingerPrint, _service.GetHardwareId());
        }

        [Fact]
        public void GetHardwareId_KeepsSavedFingerprint_WhileFewerThanFourPropertiesDiffer()
        {
            UseInventory();
            var saved = _service.GetHardwareId();

            // A single changed property still returns the saved fingerprint.
            UseInventory(("Win32_Processor", "Name", "Other CPU"));
            Assert.Equal(saved, _service.GetHardwareId());

            // With three changed properties, the processor name, disk model and board serial, the
            // current machine's fingerprint replaces the saved one.
            UseInventory(("Win32_Processor", "Name", "Other CPU"), ("Win32_DiskDrive", "Model", "Other Disk"), ("Win32_BaseBoard", "SerialNumber", "SN-2"));
            var current = _service.GetCurrentMachine().FingerPrint;
            Assert.NotEqual(saved, current);
            Assert.Equal(current, _service.GetHardwareId());
        }

        [Fact]
        public void GetHardwareId_DeletesCorruptedFile_AndReturnsCurrentFingerprint()
        {
            UseInventory();
            // The file holds text that the encryption service did not write, so reading it has to
            // fail.
            File.WriteAllText(_paths.MachineFingerPrintFile, "not a fingerprint file written by the encryption service");

            Assert.Equal(_service.GetCurrentMachine().FingerPrint, _service.GetHardwareId());
            // The unreadable file is deleted, and this call does not write a new one.
            Assert.False(File.Exists(_paths.MachineFingerPrintFile));
        }

        [Fact]
        public void HardwareQueries_TrimValues_SkipBlanks_AndTakeHighestClockSpeed()
        {
            UseInventory(("Win32_BaseBoard", "SerialNumber", "  SN-3  "));
            var path = Environment.GetEnvironmentVariable("WMI_INVENTORY");
            var inventory = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(File.ReadAllText(path));
            // An instance whose serial is only spaces must be left out of the result, while "
            // SN-3  " comes back trimmed as "SN-3".
            inventory["Win32_BaseBoard"].Add(new Dictionary<string, object> { ["SerialNumber"] = "   " });
            inventory["Win32_Processor"].Add(new Dictionary<string, object> { ["MaxClockSpeed"] = 3600 });
            // The processor class now has speeds of 2000, 3600 and 2800, and the helper must pick
            // 3600, the highest.
            inventory["Win32_Processor"].Add(new Dictionary<string, object> { ["MaxClockSpeed"] = 2800 });
            File.WriteAllText(path, JsonConvert.SerializeObject(inventory));

            Assert.Equal(new[] { "SN-3" }, HardwareQueryHelper.GetWmiPropertyList("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber"));
            Assert.Equal(3600, HardwareQueryHelper.GetProcessorClockSpeed());
        }

        [Fact]
        public void HardwareQueries_OfMissingClass_ThrowMachineException()
        {
            UseInventory();
            const string query = "SELECT * FROM Win32_NoSuchClass";

            var byQuery = Assert.Throws<MachineException>(() => HardwareQueryHelper.QueryManagementObjectCollection(query));
            var byName = Assert.Throws<MachineException>(() => HardwareQueryHelper.GetManagementCollectionByCollectionName("Win32_NoSuchClass"));

            // Both ways of querying report the WMI handler, and CollectionName holds whatever text
            // was asked for: the full query in one case and the bare class name in the other.
            Assert.Equal((HardwareHandler.WMI, query), (byQuery.HardwareHandler, byQuery.CollectionName));
            Assert.Equal((HardwareHandler.WMI, "Win32_NoSuchClass"), (byName.HardwareHandler, byName.CollectionName));
        }

        [Fact]
        public void GetCpuUsage_ReadsProcessorCounter_AndStartsAgainAfterStop()
        {
            var helper = new HardwareQueryHelper();

            Assert.InRange(helper.GetCpuUsage(), 0, 100);
            Assert.InRange(helper.GetCpuUsage(), 0, 100);
            helper.StopGettingCpuUsage();
            // A reading taken after StopGettingCpuUsage must still work and stay in range. The
            // last stop ends the reading this test started.
            Assert.InRange(helper.GetCpuUsage(), 0, 100);
            helper.StopGettingCpuUsage();
        }
    }
}
