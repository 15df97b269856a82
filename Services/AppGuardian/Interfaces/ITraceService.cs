/*
 * Minimal tracing contract, with error and information levels only.
 */
namespace Dorvevia.G3.Services.AppGuardian.Interfaces
{
    public interface ITraceService
    {
        void TraceError(string message);
        void TraceInformation(string message);
    }
}
