using Dorvevia.G3.Framework.Interfaces.Signals;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void SignalProviderEventHandler(object source, SignalProviderEventArgs e);
    public delegate void SignalProviderStatusChangedHandler(object sender, SignalProviderStatusEventArgs e);

    /// <summary>
    /// NotSet is 0 and the default. Offline is split into previously seen and never seen, which
    /// parallels Offline and NeverSeen in E_ECU_STATUS.
    /// </summary>
    public enum E_SIGNAL_PROVIDER_STATUS
    {
        NotSet = 0,
        Loading,
        Loaded,
        Connecting,
        Connected,
        OfflinePreviouslySeen,
        OfflineNeverSeen,
        Disconnecting,
        Disconnected,
        Unloading,
        ErrorCANPort,
        ErrorComPort,
        Error
    }

    /// <summary>
    /// Also an ISignalRequestor and IDisposable, so every provider can both request signals and
    /// release its resources.
    /// </summary>
    public interface ISignalProviderEx : ISignalRequestor, IDisposable
    {
        event SignalProviderStatusChangedHandler StatusChanged;

        String Name { get; }

        /// <summary>
        /// This can be over-ridden by individual implementations of SignalProvider classes to allow a nicer descriptive name to appear on screen
        /// </summary>
        String DisplayName { get; }

        E_SIGNAL_PROVIDER_STATUS Status { get; }

        /// <summary>
        /// Returns the Transport Name that is used to collect data for this module
        /// </summary>
        string TransportName { get; }

        /// <summary>
        /// Gets the diagnostic port of the signalprovider
        /// </summary>
        DiagnosticPort DiagnosticPort { get; }

        /// <summary>
        /// These are ManualResetEvents. Once set, they stay signalled until reset, so every waiter
        /// is released, not just one.
        /// </summary>
        ManualResetEvent Connected { get; }
        ManualResetEvent Loaded { get; }
        ManualResetEvent Disconnected { get; }

        bool Connect();

        bool Disconnect();

        ISignalProviderInfo GetSignalProviderInfo();

        ISignalEx GetSignalByFullName(String fullName);

        void Reload();

        /// <summary>
        /// Exposed as List&lt;ISignalEx&gt;, so callers get a mutable list type.
        /// </summary>
        List<ISignalEx> Signals { get; }
    }
}
