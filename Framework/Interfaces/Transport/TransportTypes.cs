/*
 * Empty interfaces and enums for the transport layer; only BusOnline has a member, its zero
 * NotSet. ITransportCAN extends ITransport in a CAN sub-namespace.
 */
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public interface ITransport
    {
    }

    public enum TransportBus
    {
    }

    public enum ConnectedHardwareTypes
    {
    }

    public enum BusOnline
    {
        NotSet = 0
    }

    public enum E_TRANSPORT_DATA_STATUS
    {
    }

    public interface IHandlerData
    {
    }

    public interface IUserData
    {
    }

    public interface ITransmitReceiveHandler
    {
    }

    public interface IHardwareManager
    {
    }
}

namespace Dorvevia.G3.Framework.Interfaces.Transport.CAN
{
    public interface ITransportCAN : ITransport
    {
    }
}
