/*
 * Contract for a device-level signal provider: it joins IDeviceInfo with property-change
 * notification and adds signal lookup, freeze-frame signals, transport access with a lock Guid and
 * a provider status. It also adds SendDFM, which takes a command code, a function code and a
 * 16-bit value and returns a DfmResponse.
 */
using Dorvevia.G3.Framework.Interfaces.DFM;
using static Dorvevia.G3.Framework.Interfaces.DFM.DfmCodes;
using Dorvevia.G3.Framework.Interfaces.Signals;
using Dorvevia.G3.Framework.Interfaces.Transport;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorvevia.G3.Framework.Interfaces
{
    public interface IDeviceSignalProvider : IDeviceInfo, INotifyPropertyChanged
    {
        event SoftwareDBChangedHandler SoftwareDBChanged;

        ISignalEx GetSignalByName(string name);

        IList<ISignalEx> GetFreezeFrameSignals();

        bool ReflashInProgress { get; set; }

        ITransport Transport { get; }

        Guid TransportLockId { get; set; }

        E_SIGNAL_PROVIDER_STATUS Status { get; set; }

        DfmResponse SendDFM(DFM_COMMAND_CODES command, DFM_FUNCTION_CODES function, UInt16 data);

        void InvalidateBaseSignals();

        bool SilenceModule(bool enable);
    }
}
