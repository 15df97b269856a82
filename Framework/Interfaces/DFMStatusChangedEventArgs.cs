/*
 * Carries a status report to event handlers: a text, the calling object, a status code, and,
 * depending on which constructor was used, either one returned byte or a progress percentage. All
 * values are fixed at construction and read-only afterwards.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public class DFMStatusChangedEventArgs : System.EventArgs
    {
        private string m_sStatus = null;
        private object m_oDFMCaller = null;
        /// <summary>
        /// Every constructor overwrites this NotSet default.
        /// </summary>
        private E_DFM_STATUS m_eStatus = E_DFM_STATUS.NotSet;
        /// <summary>
        /// Stays zero unless the four-argument constructor supplies it.
        /// </summary>
        private byte m_btReturedData = 0x00;
        /// <summary>
        /// Stays zero unless the progress constructor is used.
        /// </summary>
        private int m_nProgressPercent = 0;

        public DFMStatusChangedEventArgs(string sStatus,
            object oDFMCaller,
            E_DFM_STATUS eStatusCode)
        {
            this.m_sStatus = sStatus;
            this.m_oDFMCaller = oDFMCaller;
            this.m_eStatus = eStatusCode;
        }

        public DFMStatusChangedEventArgs(string sStatus,
            object oDFMCaller,
            E_DFM_STATUS eStatusCode, byte btReturedData)
        {
            this.m_sStatus = sStatus;
            this.m_oDFMCaller = oDFMCaller;
            this.m_eStatus = eStatusCode;
            this.m_btReturedData = btReturedData;
        }

        /// <summary>
        /// Progress form: the status is always IN_PROGRESS and ReturnedData stays zero. Callers
        /// pass only the text, the caller and the percentage.
        /// </summary>
        public DFMStatusChangedEventArgs(string sStatus,
            object oDFMCaller,
            int nProgressPercent)
        {
            this.m_sStatus = sStatus;
            this.m_oDFMCaller = oDFMCaller;
            this.m_eStatus = E_DFM_STATUS.IN_PROGRESS;
            this.m_nProgressPercent = nProgressPercent;
        }

        public string StatusText
        {
            get
            {
                return this.m_sStatus;
            }
        }
        public object DFMCaller
        {
            get
            {
                return this.m_oDFMCaller;
            }
        }
        public E_DFM_STATUS Status
        {
            get
            {
                return this.m_eStatus;
            }
        }

        public byte ReturnedData
        {
            get
            {
                return m_btReturedData;
            }
        }

        public int ProgressPercent
        {
            get
            {
                return m_nProgressPercent;
            }
        }
    }
}
