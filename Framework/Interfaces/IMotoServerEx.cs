using Dorvevia.G3.Framework.Interfaces.Signals;
using Dorvevia.G3.Framework.Interfaces.Transport;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Inherit from this interface if your milestone/release etc needs extra stuff inside the MotoServer, add more things in here!
    /// 
    /// No Dependencies
    /// </summary>
    public interface IMotoServerEx : IDisposable
    {
        /// <summary>
        /// Gets the current diagnostic port that this instance of MotoServer is connected to
        /// </summary>
        DiagnosticPort CurrentPort { get; }

        event EventHandler Started;

        /// <summary>
        /// Carries plain EventArgs, so read State to get the new value.
        /// </summary>
        event EventHandler StateChanged;

        event EventHandler InitializeCustomServicesAndProviders;
        event SoftwareDBChangedHandler DeviceSignalProviderSoftwareDBChanged;

        E_MOTOSERVER_STATE State { get; }

        // this IS the standard Source Address Object Value that we can hard code in.
        short MyCityID { get; }

        /// <summary>
        /// Start and Stop report their outcome as a bool rather than by throwing through this
        /// signature.
        /// </summary>
        bool Start();

        bool Stop();

        void PauseAllServices();
        void ResumeAllServices();

        /// <summary>
        /// nFrequencyMS is in milliseconds. UnSchedulePolledSignal takes the same pair of signal
        /// and interval.
        /// </summary>
        void SchedulePolledSignal(ISignalEx signal, int nFrequencyMS);
        void UnSchedulePolledSignal(ISignalEx signal, int nFrequencyMS);

        bool AddService(IService newService);
        void RemoveService(IService newService);

        IService GetServiceByFullName(string sName);

        bool AddSignalProvider(ISignalProviderEx newProvider);

        /// <summary>
        /// Lookup is driven by the same RequestSignalEventArgs that requestors raise.
        /// </summary>
        ISignalEx GetSignalByRequest(RequestSignalEventArgs e);

        ISignalProviderEx GetSignalProviderIfExists(string providerName, string transportName);

        /// <summary>
        /// Takes the same WaitForServiceStatusEventArgs that IServiceRequestor.WaitForServiceStatus
        /// delivers.
        /// </summary>
        bool WaitForServiceStatus(WaitForServiceStatusEventArgs e);

        ITransmitReceiveHandler GetNewTxRxHandler(ITransport Port, string Name, UInt32 MessageID, UInt32 Mask, bool bStandard);

        List<ISignalProviderEx> SignalProviders { get; }

        /// <summary>
        /// Both connect and disconnect use DeviceSignalProvderStatusChangedEventArgs, keeping the
        /// type name as spelled.
        /// </summary>
        event EventHandler<DeviceSignalProvderStatusChangedEventArgs> DeviceConnected;

        event EventHandler<DeviceSignalProvderStatusChangedEventArgs> DeviceDisconnected;

        /// <summary>
        /// Call this to request a full restart of the MotoServer Application
        /// </summary>
        void RequestRestart();

        /// <summary>
        /// This will force motoserver to load all the modules immediately and will not wait for soware db to be completed
        /// </summary>
        /// <returns></returns>
        bool ForceLoadAllModules();

        List<IDeviceSignalProvider> ConnectedDevices { get; }
        List<IDeviceSignalProvider> AllDevices { get; }


        /// <summary>
        /// gets/sets the provider of Hardware capabilities, this will be QuickCANProvider, ReplicatorProvider etc
        /// </summary>
        IHardwareManager HardwareManager { get; set; }

        /// <summary>
        /// This service discovers engines, TVMs etc. inside the system.
        /// </summary>
        IEcuDiscoveryService DiscoveryService { get; }
        /// <summary>
        /// Same members as IEcuDiscoveryService, but here progress has no default and must be
        /// passed, even if it is null.
        /// </summary>
        Task ScanDeviceAsync(ScanType scanType, IProgress<DiscoveryProgress> progress);
        void StopScan();
    }
}
