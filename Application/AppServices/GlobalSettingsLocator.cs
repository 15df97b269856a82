/*
 * Resolves global settings types from the container passed in at construction, and exposes the
 * most recently constructed instance through the static Instance property.
 */
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;

namespace Dorvevia.G3.Application.AppServices
{
    public class GlobalSettingsLocator : IGlobalSettingsLocator
    {
        private readonly IIOCContainer _serviceContainer;
        private static IGlobalSettingsLocator _instance;

        public GlobalSettingsLocator(IIOCContainer container)
        {
            _serviceContainer = container;

            // Each construction overwrites the static instance, so Instance is null until one is
            // built and then points at the latest one.
            _instance = this;
        }

        public static IGlobalSettingsLocator Instance => _instance;

        public TGlobalSettings Resolve<TGlobalSettings>()
        {
            return _serviceContainer.Resolve<TGlobalSettings>();
        }
    }
}
