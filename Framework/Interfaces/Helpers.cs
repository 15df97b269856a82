/*
 * Static byte-packing utilities. They convert integers and floats to and from byte arrays at a
 * given offset, give the size of each data type, and build identifier mask and match values
 * carrying an extended-frame flag. Every multi-byte conversion goes through CopyBytes, which
 * reverses the copied span only when the endian argument is big and the shared flag
 * m_bSwapForEndian is true. Setting that flag to false turns every conversion into a plain copy
 * for the whole process. The ConvertFrom methods start from BitConverter.GetBytes, which uses the
 * machine's byte order. The ConvertTo methods rebuild values with BitConverter or with shifts.
 */
using System;
using Dorvevia.G3.Framework.Interfaces.Signals;
namespace Dorvevia.G3.Framework.Interfaces
{
    public	sealed class Helpers
    {
        /// <summary>
        /// This flag is static and writable, and every CopyBytes call reads it, so a change affects
        /// all conversions everywhere at once.
        /// </summary>
        public static bool m_bSwapForEndian = true;
        /// <summary>
        /// Returns the byte count for the type, for example 3 for UINT3 or SINT3. Any type not
        /// listed returns 0 rather than throwing.
        /// </summary>
        public static uint GetDataTypeByteLength(E_DATA_TYPE eType)
        {
            uint nByteLength = 0;

            switch(eType)
            {
                case E_DATA_TYPE.BOOL1:
                case E_DATA_TYPE.UINT1:
                case E_DATA_TYPE.SINT1:
                case E_DATA_TYPE.TEXTCHAR:
                case E_DATA_TYPE.ENUMTEXT:
                    nByteLength = 1;
                    break;
                case E_DATA_TYPE.UINT2:
                case E_DATA_TYPE.SINT2:
                    nByteLength = 2;
                    break;
                case E_DATA_TYPE.UINT3:
                case E_DATA_TYPE.SINT3:
                    nByteLength = 3;
                    break;
                case E_DATA_TYPE.UINT4:
                case E_DATA_TYPE.SINT4:
                case E_DATA_TYPE.REAL4:
                    nByteLength = 4;
                    break;
            }

            return nByteLength;
        }

        /// <summary>
        /// Copies nLength bytes. When the endian argument is big and swapping is on, the span goes
        /// into a temporary array and is reversed there, so source bytes 12 34 land in Dest as 34
        /// 12 and Src itself is left untouched.
        /// </summary>
        public static void CopyBytes(byte[] Src,
            int nSrcStartIndex,
            byte[] Dest,
            int nDestStartIndex,
            int nLength,
            E_ENDIAN eEndian)
        {
            if(eEndian == E_ENDIAN.ENDIAN_BIG && Helpers.m_bSwapForEndian)
            {
                byte[] tmp = new byte[nLength];
                System.Array.Copy(Src, nSrcStartIndex, tmp, 0, nLength);
                System.Array.Reverse(tmp);
                System.Array.Copy(tmp, 0, Dest, nDestStartIndex, nLength);
            }
            else
            {
                System.Array.Copy(Src, nSrcStartIndex, Dest,
                    nDestStartIndex, nLength);
            }
        }

        public static void ConvertFromUInt8(byte uiInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            // Widens the value to Int16 so that GetBytes gives two bytes, then copies only the
            // first one. On a little-endian machine that first byte is the value itself, and
            // reversing a single byte changes nothing.
            CopyBytes(BitConverter.GetBytes((Int16)uiInVal), 0,
                Dest, DestStartIndex, 1,
                eEndian);
        }

        public static void ConvertFromUInt16(UInt16 uiInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes(uiInVal), 0,
                Dest, DestStartIndex, 2,
                eEndian);
        }

        public static void ConvertFromUInt24(UInt32 uiInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            // GetBytes gives four bytes and only the first three are copied, so the top byte is
            // dropped. On a little-endian machine, 0x01123456 writes 56 34 12, or 12 34 56 when
            // big-endian swapping is on.
            CopyBytes(BitConverter.GetBytes(uiInVal), 0,
                Dest, DestStartIndex, 3,
                eEndian);
        }

        public static void ConvertFromUInt32(UInt32 uiInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes(uiInVal), 0,
                Dest, DestStartIndex, 4,
                eEndian);
        }

        public static void ConvertFromInt8(sbyte iInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes((Int16)iInVal), 0,
                Dest, DestStartIndex, 1,
                eEndian);
        }

        public static void ConvertFromInt16(Int16 iInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes(iInVal), 0,
                Dest, DestStartIndex, 2,
                eEndian);
        }

        public static void ConvertFromInt24(Int32 iInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            // Copies the low three bytes of the two's-complement value: -1 writes FF FF FF.
            CopyBytes(BitConverter.GetBytes(iInVal), 0,
                Dest, DestStartIndex, 3,
                eEndian);
        }

        public static void ConvertFromInt32(Int32 iInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes(iInVal), 0,
                Dest, DestStartIndex, 4,
                eEndian);
        }

        public static void ConvertFromReal4(Single fInVal,
            byte[] Dest, int DestStartIndex,
            E_ENDIAN eEndian)
        {
            CopyBytes(BitConverter.GetBytes(fInVal), 0,
                Dest, DestStartIndex, 4,
                eEndian);
        }

        public static byte ConvertToByte(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            // Overloads without a start index read from offset 0.
            return Helpers.ConvertToByte(bInBytes, 0, eEndian);
        }

        public static byte ConvertToByte(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            // A single byte needs no ordering, so the endian argument is ignored.
            return bInBytes[nStartAddress];
        }


        public static UInt16 ConvertToUInt16(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToUInt16(bInBytes, 0, eEndian);
        }

        public static UInt16 ConvertToUInt16(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[2];

            // After any reversal, tmp holds the least significant byte first, which is the layout
            // BitConverter reads back on a little-endian machine.
            CopyBytes(bInBytes, nStartAddress, tmp, 0, 2, eEndian);

            return BitConverter.ToUInt16(tmp, 0);
        }

        public static UInt32 ConvertToUInt24(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToUInt24(bInBytes, 0, eEndian);
        }

        public static UInt32 ConvertToUInt24(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[3];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 3, eEndian);
            // tmp is least significant byte first, so bytes 56 34 12 give 0x123456.
            return(UInt32)((tmp[2] << 16) + (tmp[1] << 8) + (tmp[0]));
        }


        public static UInt32 ConvertToUInt32(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToUInt32(bInBytes, 0, eEndian);
        }

        public static UInt32 ConvertToUInt32(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[4];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 4, eEndian);
            return BitConverter.ToUInt32(tmp, 0);
        }

        public static sbyte ConvertToSByte(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToSByte(bInBytes, 0, eEndian);
        }

        public static sbyte ConvertToSByte(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            // Reinterprets the bits: 0xFF becomes -1.
            return (sbyte)bInBytes[nStartAddress];
        }

        public static Int16 ConvertToInt16(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToInt16(bInBytes, 0, eEndian);
        }

        public static Int16 ConvertToInt16(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[2];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 2, eEndian);

            return BitConverter.ToInt16(tmp, 0);
        }

        public static Int32 ConvertToInt24(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToInt24(bInBytes, 0, eEndian);
        }

        public static Int32 ConvertToInt24(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[3];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 3, eEndian);
            // Puts the three bytes in the top of an int, then shifts right arithmetically by 8 so
            // that bit 23 fills the upper byte. FF FF FF gives -256 >> 8 = -1. 00 00 80 gives
            // int.MinValue >> 8 = -8388608.
            return ((tmp[2] << 24) + (tmp[1] << 16) + (tmp[0] << 8)) >> 8;
        }

        public static Int32 ConvertToInt32(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToInt32(bInBytes, 0, eEndian);
        }

        public static Int32 ConvertToInt32(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[4];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 4, eEndian);
            return BitConverter.ToInt32(tmp, 0);
        }

        public static Single ConvertToReal4(byte[] bInBytes,
            E_ENDIAN eEndian)
        {
            return Helpers.ConvertToReal4(bInBytes, 0, eEndian);
        }

        public static Single ConvertToReal4(byte[] bInBytes,
            int nStartAddress,
            E_ENDIAN eEndian)
        {
            byte[] tmp = new byte[4];

            CopyBytes(bInBytes, nStartAddress, tmp, 0, 4, eEndian);
            return BitConverter.ToSingle(tmp, 0);
        }

        /// <summary>
        /// Highest bit of a uint. MatchExtendedFrame adds it to an identifier.
        /// </summary>
        public const uint EXTENDED_FLAG = 0x80000000;
        public const uint DEFAULT_MSG_MASK = 0xFFFFFFFF;

        /// <summary>
        /// The Standard argument is ignored: the result is always x plus EXTENDED_FLAG.
        /// </summary>
        public static uint CreateMask(uint x,
            bool Standard)
        {
            return MatchExtendedFrame(x);
        }

        /// <summary>
        /// EXTENDED_FLAG is added only when Standard is false. Standard identifiers come back
        /// unchanged.
        /// </summary>
        public static uint CreateMatch(uint x,
            bool Standard)
        {
            if(Standard == false)
            {
                return MatchExtendedFrame(x);
            }

            return x;
        }

        /// <summary>
        /// Uses addition, not OR, so 0x100 gives 0x80000100. An x that already has the top bit set
        /// wraps in an unchecked context: 0x80000001 gives 1.
        /// </summary>
        public static uint MatchExtendedFrame(uint x)
        {
            return x + EXTENDED_FLAG;
        }
    }
}
