namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Signature of RequestSignalProvider. The request travels in RequestSignalProviderEventArgs.
    /// </summary>
    public delegate void RequestSignalProviderDelegate(object sender, RequestSignalProviderEventArgs e);

    public interface ISignalProviderRequestor
    {
        /// <summary>
        /// Used in delivering the Request Signal Provider Event
        /// </summary>
        event RequestSignalProviderDelegate RequestSignalProvider;
    }
}
