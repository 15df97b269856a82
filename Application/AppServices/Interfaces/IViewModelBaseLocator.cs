/*
 * Empty marker interface; tests register named view models under it.
 */
namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IViewModelBaseLocator
    {
    }
}
