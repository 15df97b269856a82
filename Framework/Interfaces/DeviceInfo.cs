using Dorvevia.G3.Framework.Interfaces.Signals;
using Dorvevia.G3.Framework.Interfaces.Transport;
using System.Collections.Generic;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Identity of one device. Only DiagnosticPort and SupportsReflash can be set through this
    /// interface.
    /// </summary>
    public interface IDeviceInfo
    {
        /// <summary>
        /// This is return version!! of NOT the same as Device Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// This is the display name of true device
        /// </summary>
        string DisplayName { get; }

        string SwIdTxt { get; }
        string CalIdTxt { get; }
        string ModuleType { get; }
        double ModuleHours { get; }
        short CityId { get; }
        string CityIdHexDec { get; }
        string KMAIdText { get; }

        Dorvevia.G3.Framework.Interfaces.Transport.TransportBus Bus { get; }

        DiagnosticPort DiagnosticPort { get; set; }

        /// <summary>
        /// Read-only here, but IERIDeviceSignalProvider declares a settable member with the same
        /// name.
        /// </summary>
        short NumDevicesWithThisCityID { get; }

        bool SWDBLoaded { get; }
        bool SWDBProcessed { get; }

        bool SupportsReflash { get; set; }

        bool RequiresSoftboot { get; }

        Dictionary<string, ISignalEx> GetGkiSignals();
    }
}
