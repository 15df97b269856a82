/*
 * Numeric codes for DFM requests: a command code says what to do with a request and a function
 * code picks the operation. Both are passed to IDeviceSignalProvider.SendDFM together with a
 * 16-bit data word.
 */
namespace Dorvevia.G3.Framework.Interfaces.DFM
{
    public static class DfmCodes
    {
        #region DFM
        /// <summary>
        /// Command codes run from 0 to 3 with no gaps.
        /// </summary>
        public enum DFM_COMMAND_CODES
        {
            DFM_INIT = 0x00,
            DFM_UPDATE = 0x01,
            DFM_STATUS = 0x02,
            DFM_CANCEL = 0x03
        }

        /// <summary>
        /// Function codes run from 0x01 to 0x1B, then jump to 0x20 and 0x21. Every value fits in
        /// one byte, so a code can be cast for SendDFMMessage, which takes the function as a Byte.
        /// </summary>
        public enum DFM_FUNCTION_CODES
        {
            DFM_PseudoAngleEventControl = 0x1,
            DFM_PseudoTachometer = 0x2,
            DFM_ClearSystemStatus = 0x3,
            DFM_ClearFaultHistory = 0x4,
            DFM_ClearRuntimeHistory = 0x5,
            DFM_InitiateOilPrime = 0x6,
            DFM_PseudoOilPumpControl = 0x7,
            DFM_AlterOilInitializationStatus = 0x8,
            DFM_InducedMisfire = 0x9,
            DFM_AlterBreakinOilingStrategyStatus = 0x0A,
            DFM_ClearManufacturerHistory = 0x0B,
            DFM_MainPowerRelayTest = 0x0C,
            DFM_FuelPumpRelayTest = 0x0D,
            DFM_AlterDesiredEngineLocation = 0x0E,
            DFM_ReadCurrentEngineLocation = 0x0F,
            DFM_HornTest = 0x10,
            DFM_PseudoStart = 0x11,
            DFM_PseudoStop = 0x12,
            DFM_OutputDeviceCtrl = 0x13,
            DFM_PseudoFunctionsCtrl = 0x14,
            DFM_AlterTrimLimitThreshold = 0x15,
            DFM_AlterTrailerLimitThreshold = 0x16,
            DFM_ConfigEZLinkGuages = 0x17,
            DFM_GetTDCOffset = 0x18,
            DFM_SetTDCOffset = 0x19,
            DFM_SetTrimDelta = 0x1A,
            DFM_AutoSyncDisable = 0x1B,
            DFM_WriteEbomValue20 = 0x20,
            DFM_WriteEbomValue21 = 0x21
        }
        #endregion
    }

}
