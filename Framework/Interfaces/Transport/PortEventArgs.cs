/*
 * Event arguments with no data: raising the event is the whole message.
 */
using System;
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public class PortEventArgs : EventArgs
    {
        public PortEventArgs()
        { }
    }
}
