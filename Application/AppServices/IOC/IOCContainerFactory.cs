/*
 * Maps an IocContainer value to a container: Unity gives a new IOCContainer, and every one of
 * those shares the same static Unity container; any other value, LightInject included, returns
 * null, so callers must check for null.
 */
using Dorvevia.G3.Application.AppServices.Enums;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;

namespace Dorvevia.G3.Application.AppServices.IOC
{
    public class IOCContainerFactory : IIOCContainerFactory
    {
        public IIOCContainer GetInversionOfControlImpl(IocContainer iocContainerType)
        {
            switch (iocContainerType)
            {
                case IocContainer.Unity:
                    return new IOCContainer();
                default:
                    return null;
            }
        }
    }
}
