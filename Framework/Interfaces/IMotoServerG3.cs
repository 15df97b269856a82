using Dorvevia.G3.Framework.Interfaces.Transport;
using Dorvevia.G3.Framework.Interfaces.Transport.CAN;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Engines and TVMs below are keyed by short, the same type as IDeviceInfo.CityId. Both maps
    /// hold online and offline devices.
    /// </summary>
    public interface IMotoServerG3 : IMotoServerEx
    {
        /// <summary>
        /// Read-only, while pausing and resuming go through PauseAllServices and ResumeAllServices.
        /// </summary>
        bool AreServicesPaused { get; }

        /// <summary>
        /// This will reload all Engine Device Signal Providers forcing them to re-connect to all transports
        /// </summary>
        Task ReloadEngines();

        /// <summary>
        /// This will return a list of all the engines that are both on and offline. To determine if they are online use the OnLine property.
        /// </summary>
        Dictionary<short, IDeviceSignalProvider> Engines { get; }

        /// <summary>
        /// This will reload all TVM Device Signal Providers forcing them to re-connect to all transports
        /// </summary>
        Task ReloadTvms();

        /// <summary>
        /// This will return a list of all the TVMs that are both on and offline. To determine if they are online use the NoEraDevice property.
        /// </summary>
        Dictionary<short, IDeviceSignalProvider> TVMs { get; }

        /// <summary>
        /// Qualified through the Personality namespace, which this file does not import.
        /// </summary>
        Personality.IPersonalityService PersonalityService { get; }

        /// <summary>
        /// Call this to request that a Transport is returned.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns></returns>
        ITransportCAN RequestTransport(TransportBus bus);
    }
}
