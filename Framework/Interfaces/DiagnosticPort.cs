namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Primary is 0, so an unset DiagnosticPort reads as Primary.
    /// </summary>
    public enum DiagnosticPort
    {
        /// <summary>
        /// This is the main port that is used for reflash and DFM
        /// </summary>
        Primary = 0,

        /// <summary>
        /// This port is used to pass messages through as is used only for simulating activity on the production line
        /// </summary>
        Secondary,
    }
}
