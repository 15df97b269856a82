/*
 * Lets a component raise events that ask for a service or for a wait on a service's status; the
 * wait uses the same WaitForServiceStatusEventArgs that IMotoServerEx.WaitForServiceStatus
 * accepts.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void RequestServiceDelegate(object sender, RequestServiceEventArgs e);
    public delegate void WaitForServiceStatusHandler(object sender, WaitForServiceStatusEventArgs e);

    public interface IServiceRequestor
    {
        /// <summary>
        /// Used in delivering the Request Service Event
        /// </summary>
        event RequestServiceDelegate RequestService;

        event WaitForServiceStatusHandler WaitForServiceStatus;
    }
}
