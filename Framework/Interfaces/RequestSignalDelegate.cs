namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// The usual sender-plus-args shape, used by ISignalRequestor.RequestSignal.
    /// </summary>
    public delegate void RequestSignalDelegate(object sender, RequestSignalEventArgs e);

    public interface ISignalRequestor
    {
        /// <summary>
        /// Used in delivering the Request Signal Event
        /// </summary>
        event RequestSignalDelegate RequestSignal;
    }
}
