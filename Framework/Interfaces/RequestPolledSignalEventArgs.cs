namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    ///   Used as param for the RequestPolledSignal event
    /// </summary>
    public class RequestPolledSignalEventArgs : RequestSignalEventArgs
    {
        /// <summary>
        /// Gets or sets the update freqency.
        /// </summary>
        public int UpdateFrequencyMS
        {
            get
            {
                return m_nUpdateFrequencyMS;
            }
            set
            {
                this.m_nUpdateFrequencyMS = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestPolledSignalEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="nUpdateFrequencyMS">The update frequency in milliseconds.</param>
        public RequestPolledSignalEventArgs(string name, int nUpdateFrequencyMS)
            : base(name)
        {
            // No range check, so zero or negative frequencies are stored as given.
            this.m_nUpdateFrequencyMS = nUpdateFrequencyMS;
        }

        /// <summary>
        /// The constructor always overwrites this 100 ms default. It only shows through if a
        /// constructor skips the assignment.
        /// </summary>
        private int m_nUpdateFrequencyMS = 100;
    }
}
