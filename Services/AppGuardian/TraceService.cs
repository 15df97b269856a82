/*
 * Implements ITraceService by forwarding each message unchanged to AppGuardian's static string
 * overloads, so AppGuardian.Open must have been called first.
 */
using Dorvevia.G3.Services.AppGuardian.Interfaces;

namespace Dorvevia.G3.Services.AppGuardian
{
    public class TraceService : ITraceService
    {
        public void TraceError(string message)
        {
            AppGuardian.TraceError(message);
        }

        public void TraceInformation(string message)
        {
            AppGuardian.TraceInformation(message);
        }
    }
}
