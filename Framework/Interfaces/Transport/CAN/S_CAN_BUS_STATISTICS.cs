/*
 * Value type holding unsigned counters for a CAN bus. Every counter is zero in a default instance.
 */
namespace Dorvevia.G3.Framework.Interfaces.Transport.CAN
{
    public struct S_CAN_BUS_STATISTICS
    {
        public uint stdData{get;set;}
        public uint stdRemote{get;set;}
        public uint extData{get;set;}
        public uint extRemote{get;set;}
        public uint errFrame{get;set;}
        public uint busLoad{get;set;}
        public uint overruns{get;set;}
    }
}
