/*
 * Resolves view models from the container given at construction, either lazily by type or by
 * registered name, and exposes the latest constructed instance statically; ViewModelLocator reads
 * that instance in its own constructor.
 */
using System;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;

namespace Dorvevia.G3.Application.AppServices
{
    public class ViewModelLocatorFactory : IViewModelLocatorFactory
    {
        private readonly IIOCContainer _serviceContainer;
        private static IViewModelLocatorFactory _instance;

        public ViewModelLocatorFactory(IIOCContainer container)
        {
            _serviceContainer = container;

            // The last construction wins, and Instance stays null before the first one.
            _instance = this;
        }

        public Lazy<TViewModel> ResolveLazyViewModel<TViewModel>()
        {
            return _serviceContainer.ResolveLazy<TViewModel>();
        }

        public T Resolve<T>(string name)
        {
            return _serviceContainer.Resolve<T>(name);
        }

        public static IViewModelLocatorFactory Instance => _instance;
    }
}
