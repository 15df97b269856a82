/*
 * Carries one signal provider status, fixed at construction and read-only afterwards.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
	/// <summary>
	/// Summary description for SignalProviderStatusEventArgs.
	/// </summary>
    public class SignalProviderStatusEventArgs : System.EventArgs
	{
        public SignalProviderStatusEventArgs(E_SIGNAL_PROVIDER_STATUS status)
		{
			m_status = status;
		}

		public E_SIGNAL_PROVIDER_STATUS Status
		{
			get
			{
				return m_status;
			}
		}

	    private E_SIGNAL_PROVIDER_STATUS m_status;
	}
}
