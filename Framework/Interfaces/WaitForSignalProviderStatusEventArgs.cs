/*
 * Describes a wait for a provider, identified by provider name and transport name, to reach a
 * desired status within a timeout, and carries the outcome in Success. Every value is settable, so
 * a handler can read the request and write the result into the same instance. Null names are
 * stored as given and replace the empty-string defaults.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    public class WaitForSignalProviderStatusEventArgs : EventArgs
    {
        public WaitForSignalProviderStatusEventArgs(string sProviderName,
            string sTransportName,
            E_SIGNAL_PROVIDER_STATUS desiredStatus, int nTimeout)
        {
            this.m_eDesiredStatus = desiredStatus;
            // The timeout is stored without any unit or range check.
            this.m_nTimeout = nTimeout;
            this.m_sProviderName = sProviderName;
            this.m_sTransportName = sTransportName;
        }

        private string m_sProviderName = String.Empty;
        private string m_sTransportName = String.Empty;
        private E_SIGNAL_PROVIDER_STATUS m_eDesiredStatus;
        private int m_nTimeout;
        /// <summary>
        /// Stays false until a handler sets it, so an event nobody handles reads as failure.
        /// </summary>
        private bool m_bSuccess = false;

        public E_SIGNAL_PROVIDER_STATUS DesiredStatus
        {
            get
            {
                return this.m_eDesiredStatus;
            }
            set
            {
                this.m_eDesiredStatus = value;
            }
        }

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
