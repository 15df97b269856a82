namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Online is the first member and the default, so a status that was never assigned reads as
    /// Online.
    /// </summary>
    public enum E_ECU_STATUS
    {
        Online,                             // Seen in the last minute
        Offline,                            // Seen in the last 10 minutes but not the last minute
        NeverSeen,                          // Known, but not seen since program was started
        TransportHardwareError,             // There were no transports found on the system e.g. no USD1
        ErrorMoreThanOneDeviceResponded     // The module appears offline but a different ecu responded to its cityid
    }
}
