using System;

namespace Dorvevia.G3.Framework.Interfaces.Personality
{
    /// <summary>
    /// Values run implicitly from Lever1 = 0 to Lever6 = 5. Inserting a member renumbers the ones
    /// after it, which matters wherever the int value is stored.
    /// </summary>
    public enum E_HELM_ENGINE_ID : int
    {
        Lever1,
        Lever2,
        Lever3,
        Lever4,
        Lever5,
        Lever6
    };

    public enum E_HELM_FOOT_THROTTLE : int
    {
        No,
        Yes,
        InvalidFootThrottle
    };

    public enum E_HELM_HELM_ID : int
    {
        Helm1,
        Helm2,
        Helm3,
        Helm4
    };

    public enum E_HELM_SHIFT_POLARITY : int
    {
        Normal,
        Reverse,
        InvalidShiftPolarity
    };

    public enum E_PERSONALITY_MATCH_INFO : int
    {
        Match,
        MisMatch,
        NotFound
    };

    public enum E_MAPPEDLEVERS : int
    {
        Panel,
        Console,
        Binacle,
        Shadow,
        ZeroEffort,
        BigTiller,
        Yacht,
        YachtConsole,
        PalmBeach,
        Console2013,
        Console2013Binacle,
        Cruise,
        /// <summary>
        /// Cruise is implicitly 11, so a member added after Cruise without an explicit value would
        /// also become 12 and duplicate Invalid.
        /// </summary>
        Invalid = 12
    };

    public interface ICalibrationParameterInfo
    {
        /// <summary>
        /// Gets the name of the calibration,
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the name of the module that owns the calibrations
        /// </summary>
        string Module { get; }

        /// <summary>
        /// Gets the location of the module that owns the calibrations
        /// </summary>
        string Location { get; }

    }

    public enum E_PROTOCOL_TYPE : int
    {
        /// <summary>
        /// Explicitly 0 so that default(E_PROTOCOL_TYPE) and uninitialised fields read as NotSet.
        /// </summary>
        NotSet = 0,
        ERI,
        SCV2,
        Serial,
    }
}
