namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void RequestSignalDelegate(object sender, RequestSignalEventArgs e);
}
