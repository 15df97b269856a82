/*
 * Holds a response's success flag and message. The flag starts false and the message reads
 * "Timeout" until something sets them.
 */
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class BasicResponse
    {
        private bool m_bStatus;

        public bool Status
        {
            get
            {
                return m_bStatus;
            }
            set
            {
                m_bStatus = value;
            }
        }

        public string StatusMessage
        {
            get
            {
                return this.m_strStatusMessage;
            }
            set
            {
                this.m_strStatusMessage = value;
            }
        }

        /// <summary>
        /// Default text for a response whose message has not been set.
        /// </summary>
        private string m_strStatusMessage = "Timeout";
    }
}
