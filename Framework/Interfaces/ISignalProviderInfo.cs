/*
 * Holds a signal provider's status, which any holder can read and write.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public interface ISignalProviderInfo
    {
        E_SIGNAL_PROVIDER_STATUS Status { get; set; }
    }
}
