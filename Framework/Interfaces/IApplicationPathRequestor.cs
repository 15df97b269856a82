namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Signature of the RequestApplicationPath event below, which carries
    /// RequestApplicationPathEventArgs.
    /// </summary>
    public delegate void RequestApplicationPathDelegate(object sender, RequestApplicationPathEventArgs e);

    public interface IApplicationPathRequestor
    {
        /// <summary>
        /// Used in delivering the Request Application Path Event
        /// </summary>
        event RequestApplicationPathDelegate RequestApplicationPath;
    }
}
