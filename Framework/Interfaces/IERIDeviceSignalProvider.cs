/*
 * Contract for a provider that is both a signal provider and a device on a bus. It extends
 * ISignalProviderEx and ISignalRequestor and declares device members such as CityId, Bus and
 * Transport again. Connect takes the transport to use, and DFM messages go through SendDFMMessage,
 * which reports only a bool.
 */
using Dorvevia.G3.Framework.Interfaces.DFM;
using Dorvevia.G3.Framework.Interfaces.Signals;
using Dorvevia.G3.Framework.Interfaces.Transport;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// This interface is the one that glues together DeviceSignalProvider and SignalProvider
    /// </summary>
    public interface IERIDeviceSignalProvider : ISignalProviderEx, ISignalRequestor
    {
        void ForceLoadingAllERISignals();

        String SwIdTxt { get; }

        /// <summary>
        /// Settable here, though IDeviceInfo exposes it read-only.
        /// </summary>
        short NumDevicesWithThisCityID { get; set; }
        bool CheckForMultiples { get; set; }

        bool SWDBLoaded { get; set; }

        short CityId { get; }

        string CityIdHexDec { get; }

        string CalIdTxt { get; }

        Dorvevia.G3.Framework.Interfaces.Transport.TransportBus Bus { get; }

        Dorvevia.G3.Framework.Interfaces.Transport.ITransport Transport { get; }

        ISignalEx GetSignalByName(string name);

        event EventHandler CheckForMultiplesChanged;

        bool Connect(ITransport transport);

        string ToString();

        event EventHandler NumModuleAtCityChanged;

        /// <summary>
        /// Takes the function code as a raw Byte, so a DFM_FUNCTION_CODES value must be cast;
        /// unlike SendDFM, it returns no DfmResponse.
        /// </summary>
        bool SendDFMMessage(object oCaller, DfmCodes.DFM_COMMAND_CODES eCommand, Byte bFunction, UInt16 nValue);

        event EventHandler<DFMStatusChangedEventArgs> DFMStatusChanged;

        event SoftwareDBChangedHandler SoftwareDBChanged;

        event EventHandler Disposing;

        bool Equals(object obj);

        int GetHashCode();

        /// <summary>
        /// Returns a list because the return type allows several signals for one name, while
        /// GetSignalByName returns a single signal.
        /// </summary>
        IList<ISignalEx> GetSignalsByName(string name);

        event PropertyChangedEventHandler PropertyChanged;
    }
}
