/*
 * Scan scopes passed to ScanDeviceAsync; EnginesOnly is zero, so it is the default.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public enum ScanType
    {
        EnginesOnly,
        MajorComponents, //engines and TVM
        OtherIdChangeComponents,
        Smartcraft,
        All,
        Replicator
    }
}
