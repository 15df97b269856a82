/*
 * Reports a transport bus and its online state. Both are fixed by the constructor, so the NotSet
 * default on the field is always overwritten.
 */
using System;
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public class CANBusReceivingDataEventArgs : EventArgs
    {
        public CANBusReceivingDataEventArgs(TransportBus bus, BusOnline eOnline)
        {
            m_eOnline = eOnline;
            _bus = bus;
        }

        public BusOnline Online
        {
            get
            {
                return m_eOnline;
            }
        }

        public TransportBus Bus { get { return _bus; } }

        private BusOnline m_eOnline = BusOnline.NotSet;
        private TransportBus _bus;
    }
}
