/*
 * Pairs a status code with a message. Both are fixed at construction and read-only afterwards.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// A standard return status to be used where needed
    /// </summary>
    public	class ReturnStatus
    {
        private E_RETURN_STATUS m_eSuccess;
        /// <summary>
        /// The parameterless constructor keeps this "Success" text together with the enum's default
        /// value for the code.
        /// </summary>
        private string m_strMessage = "Success";

        public ReturnStatus(E_RETURN_STATUS bSuccess,
            string strMessage)
        {
            m_eSuccess = bSuccess;
            m_strMessage = strMessage;
        }

        public ReturnStatus()
        {
        }

        /// <summary>
        /// Copies the code and message of another instance. A null argument throws
        /// NullReferenceException when its properties are read.
        /// </summary>
        public ReturnStatus(ReturnStatus status)
            : this(status.Success, status.Message)
        {
        }

        public E_RETURN_STATUS Success
        {
            get
            {
                return m_eSuccess;
            }
        }

        public string Message
        {
            get
            {
                return m_strMessage;
            }
        }
    }
}
