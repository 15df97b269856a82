/*
 * Lets a component raise an event asking for a signal provider to be disconnected, passing
 * SignalProviderDisconnectEventArgs.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void RequestSignalProviderDisconnectHandler(object sender, SignalProviderDisconnectEventArgs e);

    public interface ISignalProviderDisconnectRequestor
    {
        event RequestSignalProviderDisconnectHandler RequestSignalProviderDisconnect;
    }
}
