namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Delegate for SoftwareDBChanged events, which passes DeviceSignalProviderEventArgs along with
    /// the sender.
    /// </summary>
    public delegate void SoftwareDBChangedHandler(object sender, DeviceSignalProviderEventArgs e);
}
