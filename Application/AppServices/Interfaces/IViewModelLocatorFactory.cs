/*
 * Declares a contract for resolving view models lazily and other types by name.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IViewModelLocatorFactory
    {
        Lazy<TViewModel> ResolveLazyViewModel<TViewModel>();

        T Resolve<T>(string name);
    }
}
