/*
 * Six image styles a toast can use; the default style is zero, so an unset ToastImageStyle
 * property holds it.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum ToastImageStyle
    {
        ToastDefaultImageStyle,

        ToastRenewImageStyle,

        ToastValidateImageStyle,

        ToastDownloadImageStyle,

        ToastInstallImageStyle,
        
        ToastInternetImageStyle
    }
}
