/*
 * Describes one parameter and converts its value between display text and raw integer data. Value
 * holds the text, GetData turns that text into a raw integer written into a byte buffer, and the
 * write-only Data property decodes raw bytes back into Value. Both directions use the same
 * ParameterType, Exponent, Gain, MultiplicativeGain and Offset, applied in opposite order, so
 * these must be set before either call.
 */
using System;
using Dorvevia.G3.Framework.Interfaces.Signals;

namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class ParameterResponse : BasicResponse
    {
        /// <summary>
        /// GetData and Data handle only the six integer types; E_BOOL, the enums, E_STRING and
        /// E_UNDEFINED make both throw.
        /// </summary>
        public enum E_PARAMETER_TYPE : uint
        {
            E_UINT8 = 0,
            E_UINT16,
            E_UINT32,
            E_SINT8,
            E_SINT16,
            E_SINT32,
            E_BOOL,
            E_8_ENUM,
            E_16_ENUM,
            E_STRING,
            E_UNDEFINED = 15
        }
        #region Datamembers
        uint m_uiParameterIndex;
        E_PARAMETER_TYPE m_eParameterType;
        bool m_bDescriptiveTextAvailable;
        bool m_bUnitTextAvailable;
        bool m_bMultiplicativeGain;
        int m_nMinValue;
        int m_nMaxValue;
        int m_nExponent;
        int m_nNumberOfDigits;
        int m_nOffset;
        uint m_uiMinimumStep;
        E_UNITS m_eUnits;
        string m_strValue;
        /// <summary>
        /// Starts at 1, so scaling is the identity until it is set. A Gain of 0 gives infinity or
        /// NaN rather than an exception, because the arithmetic is done in double.
        /// </summary>
        uint m_uiGain = 1;
        #endregion

        #region Properties
        public uint ParameterIndex
        {
            get
            {
                return m_uiParameterIndex;
            }
            set
            {
                m_uiParameterIndex = value;
            }
        }

        public E_PARAMETER_TYPE ParameterType
        {
            get
            {
                return m_eParameterType;
            }
            set
            {
                m_eParameterType = value;
            }
        }

        public bool DescriptiveTextAvailable
        {
            get
            {
                return m_bDescriptiveTextAvailable;
            }
            set
            {
                m_bDescriptiveTextAvailable = value;
            }
        }

        public bool UnitTextAvailable
        {
            get
            {
                return m_bUnitTextAvailable;
            }
            set
            {
                m_bUnitTextAvailable = value;
            }
        }

        public bool MultiplicativeGain
        {
            get
            {
                return m_bMultiplicativeGain;
            }
            set
            {
                m_bMultiplicativeGain = value;
            }
        }

        public int MinimumValue
        {
            get
            {
                return m_nMinValue;
            }
            set
            {
                m_nMinValue = value;
            }
        }

        public int MaximumValue
        {
            get
            {
                return m_nMaxValue;
            }
            set
            {
                m_nMaxValue = value;
            }
        }

        public int Exponent
        {
            get
            {
                return m_nExponent;
            }
            set
            {
                m_nExponent = value;
            }
        }

        public int NumberOfDigits
        {
            get
            {
                return m_nNumberOfDigits;
            }
            set
            {
                m_nNumberOfDigits = value;
            }
        }

        public int Offset
        {
            get
            {
                return m_nOffset;
            }
            set
            {
                m_nOffset = value;
            }
        }

        public uint MinimumStep
        {
            get
            {
                return m_uiMinimumStep;
            }
            set
            {
                m_uiMinimumStep = value;
            }
        }

        public E_UNITS Units
        {
            get
            {
                return m_eUnits;
            }
            set
            {
                m_eUnits = value;
            }
        }

        public uint Gain
        {
            get
            {
                return m_uiGain;
            }
            set
            {
                m_uiGain = value;
            }
        }

        /// <summary>
        /// Encodes Value into bData with big-endian writes. iStartBit goes to Helpers unchanged for
        /// 32-bit types, plus 2 for 16-bit types and plus 3 for 8-bit types. MinimumValue and
        /// MaximumValue are not applied here.
        /// </summary>
        public void GetData(Byte[] bData, int iStartBit)
        {
            // Parses with the current culture; text that is not a number throws FormatException,
            // and a null Value gives 0.
            Double dValue = Convert.ToDouble(m_strValue);

            dValue /= Math.Pow(10, m_nExponent);
            // Example: with Value "100", Exponent 0, MultiplicativeGain true, Gain 4 and Offset
            // 10, the result is 100 / 4 - 10 = 15. With MultiplicativeGain false, the same
            // settings give 100 * 4 - 10 = 390.
            if (m_bMultiplicativeGain == true)
                dValue = (dValue / m_uiGain) - m_nOffset;
            else
                dValue = (dValue * m_uiGain) - m_nOffset;
            // Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            dValue = Math.Round(dValue);

            // In the default unchecked context, a result outside the target type's range gives an
            // unspecified value rather than an error.
            switch(m_eParameterType)
            {
                case E_PARAMETER_TYPE.E_UINT8: Helpers.ConvertFromUInt8((byte)dValue, bData, iStartBit + 3, E_ENDIAN.ENDIAN_BIG); break;
                case E_PARAMETER_TYPE.E_UINT16: Helpers.ConvertFromUInt16((ushort)dValue, bData, iStartBit + 2, E_ENDIAN.ENDIAN_BIG); break;
                case E_PARAMETER_TYPE.E_UINT32: Helpers.ConvertFromUInt32((uint)dValue, bData, iStartBit, E_ENDIAN.ENDIAN_BIG); break;
                case E_PARAMETER_TYPE.E_SINT8: Helpers.ConvertFromInt8((sbyte)dValue, bData, iStartBit + 3, E_ENDIAN.ENDIAN_BIG); break;
                case E_PARAMETER_TYPE.E_SINT16: Helpers.ConvertFromInt16((Int16)dValue, bData, iStartBit + 2, E_ENDIAN.ENDIAN_BIG); break;
                case E_PARAMETER_TYPE.E_SINT32: Helpers.ConvertFromInt32((int)dValue, bData, iStartBit, E_ENDIAN.ENDIAN_BIG); break;
                default: throw new Exception("Parameter type not supported.");
            }
        }

        /// <summary>
        /// Decodes raw bytes into Value, reversing GetData. It adds Offset, then multiplies by Gain
        /// if MultiplicativeGain is true or divides by it otherwise, then multiplies by 10 to the
        /// Exponent. With the example settings, raw 15 gives (15 + 10) * 4 = 100, stored as "100".
        /// Unlike GetData, it reads from fixed positions, and the result is read from Value.
        /// </summary>
        public Byte[] Data
        {
            set
            {
                Double dValue = 0;

                switch (m_eParameterType)
                {
                    case E_PARAMETER_TYPE.E_UINT8: 
                    case E_PARAMETER_TYPE.E_UINT16: 
                    // All unsigned widths share one 32-bit read at position 3. Each signed type is
                    // read at its own width, at 6, 5 or 3, so a negative 8-bit or 16-bit value
                    // keeps its sign.
                    case E_PARAMETER_TYPE.E_UINT32: dValue = Helpers.ConvertToUInt32(value, 3, E_ENDIAN.ENDIAN_BIG); break;
                    case E_PARAMETER_TYPE.E_SINT8: dValue = Helpers.ConvertToSByte(value, 6, E_ENDIAN.ENDIAN_BIG); break;
                    case E_PARAMETER_TYPE.E_SINT16: dValue = Helpers.ConvertToInt16(value, 5, E_ENDIAN.ENDIAN_BIG); break;
                    case E_PARAMETER_TYPE.E_SINT32: dValue = Helpers.ConvertToInt32(value, 3, E_ENDIAN.ENDIAN_BIG); break;
                    default: throw new Exception("Parameter type not supported.");
                }

                if (m_bMultiplicativeGain == true)
                    dValue = (dValue + m_nOffset) * m_uiGain;
                else
                    dValue = (dValue + m_nOffset) / m_uiGain;

                dValue *= Math.Pow(10, m_nExponent);

                // Formatted with the current culture, matching the parse in GetData on the same
                // machine.
                m_strValue = dValue.ToString();
            }
        }

        public string Value
        {
            get
            {
                return m_strValue;
            }
            set
            {
                m_strValue = value;
            }
        }
        #endregion
    }
}
