/*
 * Handler signature for requests that carry a RequestSignalProviderInfoArgs payload.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void RequestSignalProviderInfoDelegate(object sender, RequestSignalProviderInfoArgs e);
}
