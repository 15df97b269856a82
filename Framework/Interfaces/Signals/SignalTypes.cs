/*
 * Byte-order and data-type enums for signal values, plus empty types; tested names' digits match
 * their byte widths, as SINT2 gives two.
 */
namespace Dorvevia.G3.Framework.Interfaces.Signals
{
    public interface ISignalEx
    {
    }

    public enum E_ENDIAN
    {
        ENDIAN_LITTLE = 0,
        ENDIAN_BIG
    }

    public enum E_DATA_TYPE
    {
        BOOL1,
        UINT1,
        SINT1,
        TEXTCHAR,
        ENUMTEXT,
        UINT2,
        SINT2,
        UINT3,
        SINT3,
        UINT4,
        SINT4,
        REAL4
    }

    public enum E_UNITS
    {
    }
}
