/*
 * Service message outcome; NotSet is zero, so an unassigned field reads NotSet.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public enum E_SERVICE_MESSAGE_STATE
    {
        NotSet = 0,
        Fail,
        Pass,
        Skip,
        Error
    }

}
