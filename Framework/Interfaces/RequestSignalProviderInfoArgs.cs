namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Used as a param for requesting signal provider info
    /// </summary>
    public class RequestSignalProviderInfoArgs
    {
        #region PublicProperties[4]

        /// <summary>Gets or sets the name.</summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return this.m_sName;
            }
            set
            {
                this.m_sName = value;
            }
        }

        /// <summary>Gets or sets the name of the transport.</summary>
        /// <value>The name of the transport.</value>
        public string TansportName
        {
            get
            {
                return this.m_sTransportName;
            }
            set
            {
                this.m_sTransportName = value;
            }
        }

        /// <summary>
        /// Gets or sets the info.
        /// </summary>
        public ISignalProviderInfo Info
        {
            get
            {
                return this.m_iInfo;
            }
            // Info starts null and only changes when a handler sets it here.
            set
            {
                this.m_iInfo = value;
            }
        }

        /// <summary>
        /// Starts at C_PROVIDER_TIMEOUT_MS unless the three-argument constructor or this setter
        /// replaces it. Zero and negative values are not rejected.
        /// </summary>
        public int Timeout
        {
            get
            {
                return this.m_nTimeout;
            }
            set
            {
                this.m_nTimeout = value;
            }
        }
        #endregion

        #region MethodsPublic[2]

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestSignalProviderInfoArgs"/> class.
        /// </summary>
        /// <param name="sName">The name.</param>
        /// <param name="sTransportName">Name of the transport.</param>
        public RequestSignalProviderInfoArgs(string sName, string sTransportName)
        {
            // This constructor leaves Timeout at C_PROVIDER_TIMEOUT_MS, so callers get the 5000 ms
            // default.
            this.m_sName = sName;
            this.m_sTransportName = sTransportName;
        }

        public RequestSignalProviderInfoArgs(string sName,
            string sTransportName,
            int nTimeout)
        {
            this.m_sName = sName;
            this.m_sTransportName = sTransportName;
            // Overrides the 5000 ms default with the value given, unchecked.
            this.m_nTimeout = nTimeout;
        }

        #endregion MethodsPublic

        #region Data[5]

        /// <summary>
        /// The name.
        /// </summary>
        private string m_sName;
        /// <summary>
        /// The name of the transport.
        /// </summary>
        private string m_sTransportName;
        /// <summary>
        /// The info.
        /// </summary>
        private ISignalProviderInfo m_iInfo;

        /// <summary>
        /// The default for Timeout, in milliseconds. 5000 ms is 5 seconds.
        /// </summary>
        private const int C_PROVIDER_TIMEOUT_MS = 5000; 

        private int m_nTimeout = C_PROVIDER_TIMEOUT_MS;

        #endregion Data
    }
}
