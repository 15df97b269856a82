using System;

namespace Dorvevia.G3.Framework.Interfaces.Transport
{
	/// <summary>
	/// Summary description for TransportDataStatusChangeEventArgs.
    /// Only uses Transport stati so there for self contained in the namespace.
	/// </summary>
	public class TransportDataStatusChangeEventArgs : System.EventArgs
	{
        public TransportDataStatusChangeEventArgs(E_TRANSPORT_DATA_STATUS DataStatus)
		{
			m_DataStatus = DataStatus;
		}

		public E_TRANSPORT_DATA_STATUS DataStatus
        {
            get { return m_DataStatus; }
        }

        /// <summary>
        /// Set once in the constructor. DataStatus has no setter, so every handler sees the same
        /// status.
        /// </summary>
        private E_TRANSPORT_DATA_STATUS m_DataStatus;
	}
}
