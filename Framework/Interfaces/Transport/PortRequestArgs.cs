/*
 * Wraps one transport bus as event arguments. The bus is set once in the constructor and cannot
 * change afterwards.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces.Transport
{
	/// <summary>
	/// Summary description for PortRequestArgs.
	/// </summary>
    public  class PortRequestArgs : EventArgs
	{
        public PortRequestArgs(TransportBus port)
		{
            _port = port;
		}

        public TransportBus Port
		{ get { return _port; } }

        private TransportBus _port;
	}
}
