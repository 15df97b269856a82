/*
 * Service message severity, from INFORMATION at 0 up to ERROR at 2.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public enum E_SERVICE_MESSAGE_SEVERITY
    {
        INFORMATION = 0,
        WARNING,
        ERROR
    }
}
