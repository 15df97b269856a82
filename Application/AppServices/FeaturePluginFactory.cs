/*
 * Forwards each request for a plugin feature to the container given at construction and returns
 * that container's Lazy wrapper as is, adding no caching or checks of its own.
 */
using System;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;

namespace Dorvevia.G3.Application.AppServices
{
    public class FeaturePluginFactory : IFeaturePluginFactory
    {
        private readonly IIOCContainer _serviceContainer;

        public FeaturePluginFactory(IIOCContainer container)
        {
            this._serviceContainer = container;
        }

        public Lazy<TService> ResolveLazyPluginFeature<TService>()
        {
            return _serviceContainer.ResolveLazy<TService>();
        }
    }
}
