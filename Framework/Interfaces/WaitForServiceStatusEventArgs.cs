/*
 * Describes a wait for a named service to reach a desired status within a timeout, and carries the
 * outcome in Success. All four values are settable, so a handler can read the request and write
 * the result back into the same instance.
 */
using System;
namespace Dorvevia.G3.Framework.Interfaces
{
    public class WaitForServiceStatusEventArgs : EventArgs
    {
        public WaitForServiceStatusEventArgs(string sServiceName,
            E_SERVICE_STATUS desiredStatus, int nTimeout)
        {
            this.m_eDesiredStatus = desiredStatus;
            // The timeout is stored without any unit or range check.
            this.m_nTimeout = nTimeout;
            this.m_sServiceName = sServiceName;
        }

        private string m_sServiceName = string.Empty;
        private E_SERVICE_STATUS m_eDesiredStatus;
        private int m_nTimeout;
        /// <summary>
        /// Stays false until a handler sets it, so an event nobody handles reads as failure.
        /// </summary>
        private bool m_bSuccess = false;

        public E_SERVICE_STATUS DesiredStatus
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
        public string ServiceName
        {
            get
            {
                return this.m_sServiceName;
            }
            set
            {
                this.m_sServiceName = value;
            }
        }
    }
}
