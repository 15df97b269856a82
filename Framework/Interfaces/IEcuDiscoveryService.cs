/*
 * Starts an asynchronous device scan of a chosen ScanType, with optional progress reports, and
 * stops it.
 */
using System;
using System.Threading.Tasks;

namespace Dorvevia.G3.Framework.Interfaces
{
    public interface IEcuDiscoveryService
    {
        Task ScanDeviceAsync(ScanType scanType, IProgress<DiscoveryProgress> progress = null);

        void StopScan();
    }
}
