using System;
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    /// <summary>
    /// Summary description for TransportRequestArgs.
    /// </summary>
    public class TransportRequestArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRequestArgs"/> class.
        /// </summary>
        /// <param name="transport">The transport.</param>
        public TransportRequestArgs(TransportBus transport)
        {
            _mTransport = transport;
        }

        /// <summary>
        /// Gets the transport.
        /// </summary>
        /// <value>The transport.</value>
        public TransportBus Transport
        {
            get { return _mTransport; }
        }

        /// <summary>
        /// Assigned only by the constructor. Transport has no setter, so the transport is fixed for
        /// the event's life.
        /// </summary>
        private TransportBus _mTransport;
    }
}
