/*
 * Hands one device signal provider to event handlers through a public field that the constructor
 * sets and any handler can overwrite.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>   Arguments for device signal provider events. </summary>
    ///
    public class DeviceSignalProviderEventArgs : EventArgs
    {
        public IDeviceSignalProvider DeviceSignalProvider;

        public DeviceSignalProviderEventArgs(IDeviceSignalProvider provider)
            : base()
        {
            this.DeviceSignalProvider = provider;
        }
    }
}
