/*
 * Seven reflash stages in declared order, from Start at zero to Complete at six.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{



    public enum ReflashProgressStep
    {
        Start,

        ReplicatedStart,

        Read,

        Reflash,

        Config,

        Write,

        Complete,
    }



}
