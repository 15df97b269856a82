/*
 * Pairs a transport bus with a baud rate; Baud stays zero until it is set.
 */
using Dorvevia.G3.Framework.Interfaces.Transport;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class CanInfo
    {
        public TransportBus Bus { get; set; }

        public int Baud { get; set; }
    }
}
