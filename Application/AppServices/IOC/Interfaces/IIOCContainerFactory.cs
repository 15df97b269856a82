/*
 * Contract for building a container of the requested IocContainer kind.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.IOC.Interfaces
{
    public interface IIOCContainerFactory
    {
        IIOCContainer GetInversionOfControlImpl(IocContainer iocContainerType);
    }
}
