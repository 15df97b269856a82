/*
 * Reply to a function request, holding the function index, a response code, a completion
 * percentage, and the status text, parameter and next-function fields, with three bool flags
 * beside them. Each property except ParameterBytes reads and writes its own field without checks;
 * ParameterBytes copies into a fixed buffer. Nothing links a flag to the field it sits beside, so
 * callers set and test them separately.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class FunctionResponse : BasicResponse
    {
        #region Data Members
        private uint m_uiFunctionIndex;
        /// <summary>
        /// Starts as E_COMMAND_NOTSET, so a response that was never filled in reports that value.
        /// </summary>
        private E_RESPONSE m_eResponse = E_RESPONSE.E_COMMAND_NOTSET;
        private uint m_uiPercentageComplete;
        private bool m_bNextFunctionIndexValid;
        private bool m_bStatusTextAvailable;
        private bool m_bParameterValid;
        private ushort m_uiStatusTextIndex;
        private TextResponse m_TextResponse;
        private ushort m_uiParameterIndex;
        private ParameterResponse m_Parameter;
        /// <summary>
        /// Allocated once with 8 bytes. The setter copies into this array rather than replacing it,
        /// so the getter always returns the same array object.
        /// </summary>
        private byte[] m_ParameterBytes = new byte[8];
        private ushort m_uiNextFunctionIndex;
        #endregion
        #region Properties
        /// <summary>
        /// FunctionIndex is uint while NextFunctionIndex is ushort, so copying a next index into
        /// FunctionIndex widens without loss, but going the other way needs an explicit cast.
        /// </summary>
        public uint FunctionIndex
        {
            get
            {
                return m_uiFunctionIndex; 
            }
            set
            {
                m_uiFunctionIndex = value; 
            }
        }

        public E_RESPONSE Response
        {
            get
            {
                return m_eResponse;
            }
            set
            {
                m_eResponse = value;
            }
        }

        public uint PercentageComplete
        {
            get
            {
                return m_uiPercentageComplete;
            }
            set
            {
                m_uiPercentageComplete = value;
            }
        }

        public bool NextFunctionIndexValid
        {
            get
            {
                return m_bNextFunctionIndexValid;
            }
            set
            {
                m_bNextFunctionIndexValid = value;
            }
        }

        public bool StatusTextAvailable
        {
            get
            {
                return m_bStatusTextAvailable;
            }
            set
            {
                m_bStatusTextAvailable = value;
            }
        }

        public bool ParameterValid
        {
            get
            {
                return m_bParameterValid;
            }
            set
            {
                m_bParameterValid = value;
            }
        }

        public ushort StatusTextIndex
        {
            get
            {
                return m_uiStatusTextIndex;
            }
            set
            {
                m_uiStatusTextIndex = value;
            }
        }

        public TextResponse TextResponse
        {
            get
            {
                return m_TextResponse;
            }
            set
            {
                m_TextResponse = value;
            }
        }

        public ushort ParameterIndex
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

        public byte[] ParameterBytes
        {
            get
            {
                // Returns the internal buffer itself, so a caller that writes into it changes this
                // response.
                return m_ParameterBytes;
            }
            set
            {
                // Copies the first 7 bytes of value into the existing buffer. Value must hold at
                // least 7 bytes, or Array.Copy throws, and a null value also throws.
                Array.Copy(value, 0, m_ParameterBytes, 0, 7);
            }
        }
        public ParameterResponse Parameter
        {
            get
            {
                return m_Parameter;
            }
            set
            {
                m_Parameter = value;
            }
        }

        public ushort NextFunctionIndex
        {
            get
            {
                return m_uiNextFunctionIndex;
            }
            set
            {
                m_uiNextFunctionIndex = value;
            }
        }
        #endregion
    }
}
