/*
 * Four enums: two hold only a zero not-set member, two are empty.
 */
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public enum E_RESPONSE
    {
        E_COMMAND_NOTSET = 0
    }

    public enum E_TEXT_TYPE
    {
    }

    public enum E_MANUFACTURER_ID
    {
    }

    public enum E_MODULE_ADDRESSES_CAN_H
    {
        NotSet = 0
    }
}
