/*
 * Describes how a signal is updated using three concrete types that derive from an empty abstract
 * base. The polling type carries an interval in milliseconds. The manual and event-driven types
 * carry no data, so the runtime type itself is the information.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces.Signals
{
	/// <summary>
	/// Summary description for UpdateModeEventArgs.
	/// </summary>
	public abstract class UpdateModeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Protected, so only derived classes can construct it.
		/// </summary>
		protected UpdateModeEventArgs()
		{
		}
	}

    public class PollingUpdateModeEventArgs : UpdateModeEventArgs
    {
        public PollingUpdateModeEventArgs(int nUpdateFrequencyMS)
        {
            m_nUpdateFrequencyMS = nUpdateFrequencyMS;
        }

        private int m_nUpdateFrequencyMS;

        /// <summary>
        /// The interval is not range-checked, so zero or negative values are stored as given.
        /// </summary>
        public int UpdateFrequencyMS
        {
            get
            {
                return m_nUpdateFrequencyMS;
            }
            set
            {
                m_nUpdateFrequencyMS = value;
            }
        }
    }

    public class ManualUpdateModeEventArgs : UpdateModeEventArgs
    {
        public ManualUpdateModeEventArgs() :
            base()
        {
        }
    }

    public class EventDrivenUpdateModeEventArgs : UpdateModeEventArgs
    {
        public EventDrivenUpdateModeEventArgs() :
            base()
        {
        }
    }
}
