/*
 * Lists five action-item states; their underlying values run from zero to four in declared order.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum ActionItemStateEnum
    {
        Update,
        Retry,
        Paused,
        Resume,
        Restart
    }
}
