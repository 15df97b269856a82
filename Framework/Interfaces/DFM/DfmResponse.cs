/*
 * Result of a DFM request as returned by SendDFM: the module's CityId, a general reply, a detailed
 * reply, a progress percentage and a separate Failed flag. The two reply enums are nested, so they
 * are written as DfmResponse.GeneralReply and DfmResponse.DetailedReply.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces.DFM
{
    public class DfmResponse
    {
        public Int16 CityId { get; set; }

        public DfmResponse.GeneralReply General { get; set; }

        public DfmResponse.DetailedReply Detailed { get; set; }

        public Int32 ProgressPercentage { get; set; }

        public Boolean Failed { get; set; }

        /// <summary>
        /// InProgress, Successful, DataReturned and FunctionFailed sit on single-bit values 0x10,
        /// 0x20, 0x40 and 0x80, while PercentComplete is 0x11.
        /// </summary>
        public enum GeneralReply
        {
            NoSignalResponse = 0x00,
            RequestFailed = 0x01,
            TestFailed = 0x02,
            InProgress = 0x10,
            PercentComplete = 0x11,
            Successful = 0x20,
            DataReturned = 0x40,
            FunctionFailed = 0x80
        };

        /// <summary>
        /// Values run from 0x00 to 0x0E, with 0x0D unassigned.
        /// </summary>
        public enum DetailedReply
        {
            NoInfo = 0x00,
            EngineSpeedPresent = 0x01,
            InsufficientPrivilege = 0x02,
            DataError = 0x03,
            DataBusy = 0x04,
            FunctionNotAvailable = 0x05,
            InProgress = 0x06,
            InvalidCommand = 0x07,
            NotActive = 0x08,
            NoHardware = 0x09,
            HardwareFault = 0x0A,
            HardwareInUse = 0x0B,
            EngineSpeedRequired = 0x0C,
            DiagModeSwitchError = 0x0E
        };
    }
}
