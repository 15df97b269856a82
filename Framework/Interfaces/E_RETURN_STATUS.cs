/*
 * Three-way call outcome; Pass is zero, so it is the default.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public enum E_RETURN_STATUS
    {
        Pass,
        Timeout,
        Fail
    }
}
