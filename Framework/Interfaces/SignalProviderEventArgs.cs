/*
 * Two argument types for signal-provider events. One passes a provider object through a public
 * field. The other names a provider and a transport for a disconnect and carries a Success flag,
 * which a handler can set and the raiser can read back from the same instance.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
	/// <summary>
	/// Summary description for SignalProviderEventArgs.
	/// </summary>
    public  class SignalProviderEventArgs : System.EventArgs
	{
        public SignalProviderEventArgs(ISignalProviderEx provider)
			: base()
		{
            this.SignalProvider = provider;
		}

        /// <summary>
        /// This public field is writable, so any handler can replace the provider.
        /// </summary>
        public ISignalProviderEx SignalProvider;
	}

    public class SignalProviderDisconnectEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false and changes only through the Success setter.
        /// </summary>
        private bool m_bSuccess = false;
        private string m_sProviderName = String.Empty;
        private string m_sTransportName = String.Empty;

        /// <summary>
        /// The names are not checked, so null is stored as given and replaces the empty-string
        /// defaults.
        /// </summary>
        public SignalProviderDisconnectEventArgs(string sProviderName,
           string sTransportName)
        {
            this.m_sProviderName = sProviderName;
            this.m_sTransportName = sTransportName;
        }

        public bool Success
        {
            get
            {
                return this.m_bSuccess;
            }
            set
            {
                this.m_bSuccess = value;
            }
        }
        public string ProviderName
        {
            get
            {
                return this.m_sProviderName;
            }
            set
            {
                this.m_sProviderName = value;
            }
        }
        public string TransportName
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
    }
}
