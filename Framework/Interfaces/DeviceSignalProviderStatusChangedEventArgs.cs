using System;
namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>   Arguments for the Device Signal Provider status changed event. </summary>
    ///
    /// <remarks>   4/26/2011. </remarks>
    public class DeviceSignalProvderStatusChangedEventArgs : EventArgs
    {
        /// <summary>   Initializes a new instance of the class. </summary>
        ///
        /// <param name="device">   The device. </param>
        public DeviceSignalProvderStatusChangedEventArgs(IDeviceSignalProvider device)
        { m_Device = device; }

        /// <summary>
        /// Set only in the constructor and exposed without a setter. Every handler sees the device
        /// the event was raised with.
        /// </summary>
        private IDeviceSignalProvider m_Device;

        /// <summary>   Gets the device. </summary>
        ///
        /// <value> The device. </value>
        public IDeviceSignalProvider Device
        { get { return m_Device; } }
    }
}
