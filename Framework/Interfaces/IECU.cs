using Dorvevia.G3.Framework.Interfaces.Transport;
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// One ECU, identified by a short CityID. ModuleFriendlyName, ModuleLocation and ModuleName are
    /// three different names, so check their notes before using one in place of another.
    /// </summary>
    public interface IECU
    {
        short CityID { get; }

        /// <summary>
        /// This is the actual "simple" name of the module, this was previously called ModuleName
        /// the call impacts and serious amount of signal list display so please don't change without making sure
        /// you are following the impact of changes.
        /// </summary>
        string ModuleFriendlyName { get; }

        /// <summary>
        /// This is Primary Source Address name,e.g. Engine #1
        /// </summary>
        string ModuleLocation { get; }

        /// <summary>
        /// This is the Legacy module name that has been assigned to the system e.g. PS_SOURCE_ADDRESS_2
        /// </summary>
        string ModuleName { get; }

        /// <summary>
        /// Check to ensure that the device is responsive
        /// </summary>
        bool OnLine { get; }

        /// <summary>
        /// Separate from OnLine. E_ECU_STATUS also tells apart Offline, NeverSeen and two error
        /// states.
        /// </summary>
        E_ECU_STATUS Status { get; }

        DateTime LastHeardFrom { get; }

        void OnSchedule();

        ITransport Transport { get; }

        int NumberOfDevicesHeardFrom { get; }
    }
}
