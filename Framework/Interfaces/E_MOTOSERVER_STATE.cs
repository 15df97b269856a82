/*
 * Values of IMotoServerEx.State; Stopped is zero, so it is the default.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public enum E_MOTOSERVER_STATE
    {
        Stopped,
        Started,
        Closing,
        Loading,
        Error
    }
}
