/*
 * Gathers a text reply that arrives in pieces into a buffer sized by MessageSize, and turns the
 * bytes before the first zero into an ASCII string. Setting MessageSize allocates the buffer and
 * clears all progress, while Reset releases the buffer, so MessageSize must be set before AddBytes
 * does anything. Once the text ends, AddBytes only counts further bytes and flags completion when
 * the count reaches MessageSize minus 7. LastPageProcessed is kept for callers to track which
 * parts were handled; this class only resets it. The inherited Status and StatusMessage are set
 * here only on overflow.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class TextResponse : BasicResponse
    {
        private string m_strText;

        private bool m_bTextValid = false;

        private UInt32 m_uiMessageSize;

        private E_TEXT_TYPE m_eTextType;

        private byte[] m_bBytes;

        private UInt32 m_uiLastPosition = 0;

        /// <summary>
        /// A new instance starts at 9999. Reset and the MessageSize setter set it to 0.
        /// </summary>
        private UInt32 m_uiLastPageProcessed = 9999;

        bool _allBytesReceived = false;

        public void Reset()
        {
            m_uiMessageSize = 0;
            m_bBytes = null;
            m_uiLastPosition = 0;
            LastPageProcessed = 0;
            m_bTextValid = false;
            _allBytesReceived = false;
        }

        /// <summary>
        /// Builds an independent copy with its own buffer. MessageSize is assigned first because
        /// its setter reallocates the buffer and clears position, page, validity and completion.
        /// The lines after it then overwrite those values from this instance.
        /// </summary>
        public TextResponse Copy()
        {
            TextResponse resp = new TextResponse();
            resp.MessageSize = this.MessageSize;
            if (MessageSize > 0)
            {
                resp.m_bBytes = new byte[MessageSize];
                this.m_bBytes.CopyTo(resp.m_bBytes, 0);
            }
            // Text and TextValid have internal setters, which this code can use because it is in
            // the same assembly.
            resp.Text = this.Text;
            resp.TextValid = this.TextValid;
            resp.Status = this.Status;
            resp.StatusMessage = this.StatusMessage;
            resp.TextType = this.TextType;
            resp.m_uiLastPosition = this.m_uiLastPosition;
            resp.LastPageProcessed = this.LastPageProcessed;
            resp.AllBytesRecieved = this.AllBytesRecieved;

            return resp;
        }
        public string Text
        {
            get
            {
                return m_strText;
            }
            internal set
            {
                m_strText = value;
            }
        }

        public bool TextValid
        {
            get
            {
                return m_bTextValid;
            }
            internal set
            {
                m_bTextValid = value;
            }
        }

        /// <summary>
        /// Gets or sets the size of the message.
        /// </summary>
        /// <value>The size of the message.</value>
        public UInt32 MessageSize
        {
            get
            {
                return m_uiMessageSize;
            }
            // Any assignment, even of the same value, discards the received bytes and restarts
            // collection. A value of 0 gives an empty buffer, so the first byte passed to AddBytes
            // reports too many characters.
            set
            {
                m_uiMessageSize = value;
                m_bBytes = new Byte[value];
                m_uiLastPosition = 0;
                this.LastPageProcessed = 0;
                m_bTextValid = false;
                _allBytesReceived = false;
            }
        }
        public bool AllBytesRecieved
        {
            get
            {
                return _allBytesReceived;
            }
            set
            {
                _allBytesReceived = value;
            }
        }
        /// <summary>
        /// Gets or sets the type of the text.
        /// </summary>
        /// <value>The type of the text.</value>
        public E_TEXT_TYPE TextType
        {
            get
            {
                return m_eTextType;
            }
            set
            {
                m_eTextType = value;
            }
        }
        /// <summary>
        /// Processes bBytes from nStartIndex to the end and returns false only on overflow. A start
        /// index equal to the length processes nothing, and a larger one throws.
        /// </summary>
        public bool AddBytes(byte[] bBytes, int nStartIndex)
        {
            bool bResult = true;
            // With no buffer (size never set, or after Reset), input is ignored and true is
            // returned.
            if (m_bBytes != null)
            {
                if (nStartIndex > bBytes.Length)
                {
                    throw new Exception("Start index is out of boundary");
                }

                byte b = 0xFF;

                for (int i = nStartIndex; i < bBytes.Length; i++)
                {
                    b = bBytes[i];

                    //Now handle the received byte
                    if (m_uiLastPosition >= m_bBytes.Length)
                    {
                        // The buffer is full: the overflow is recorded on the response status and
                        // the rest of the input is dropped.
                        this.Status = false;
                        this.StatusMessage = "Too many characters received";
                        bResult = false;
                        break;
                    }

                    // Once the text is complete, later bytes are counted but not stored.
                    if (m_bTextValid == true)
                    {
                        m_uiLastPosition++;

                        // MessageSize is unsigned, so for a size below 7 the subtraction wraps and
                        // this test never matches. With MessageSize 20, completion is flagged when
                        // the position reaches 13, and any remaining input in this call is
                        // skipped.
                        if (this.m_uiLastPosition == this.MessageSize - 7)
                        {
                            _allBytesReceived = true;
                            break;
                        }
                        else { continue; }
                    }

                    m_bBytes[m_uiLastPosition] = b;

                    m_uiLastPosition++;

                    // A zero byte ends the text.
                    if (b == 0)
                    {
                        if (m_uiLastPosition > 1)
                        {
                            //String completed, convert it
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            // The length excludes the zero, so two letters followed by 0 give
                            // position 3 and a two-character string. ASCIIEncoding turns bytes
                            // above 0x7F into '?'.
                            this.m_strText = new string(encoding.GetChars(m_bBytes, 0, (int)m_uiLastPosition - 1));
                            m_bTextValid = true;
                            if (this.m_uiLastPosition == this.MessageSize - 7)
                            {
                                _allBytesReceived = true;
                                break;
                            }
                            else { continue; }
                        }
                        else
                        {
                            // A zero as the very first byte gives empty text but leaves TextValid
                            // false, so the following bytes are still stored after it.
                            this.m_strText = string.Empty;
                        }
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// Used by SCV2SignalProvider to track whether a message part has been processed yet
        /// </summary>
        public UInt32 LastPageProcessed
        {
            get
            {
                return m_uiLastPageProcessed;
            }
            set
            {
                m_uiLastPageProcessed = value;
            }
        }
    }
}
