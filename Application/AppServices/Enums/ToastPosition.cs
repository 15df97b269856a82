/*
 * Nine screen anchor points, read row by row from top-left at zero to bottom-right at eight.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum ToastPosition
    {
        TopLeft,
        TopMiddle,
        TopRight,
        LeftMiddle,
        Middle,
        RightMiddle,
        BottomLeft,
        BottomMiddle,
        BottomRight
    }
}
