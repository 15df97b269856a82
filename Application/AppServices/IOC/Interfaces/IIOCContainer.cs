/*
 * Contract for registering and resolving services, with Unity types in its signatures. Register
 * adds a mapping that builds a new object on each resolve. RegisterSingleton keeps one instance.
 * RegisterType adds a named mapping that Resolve<T>(name) looks up, and ResolveLazy returns a
 * deferred wrapper. Unload clears a service's held value and leaves its mapping in place.
 */
using System;
using Unity.Injection;
using Unity.Lifetime;

namespace Dorvevia.G3.Application.AppServices.IOC.Interfaces
{
    public interface IIOCContainer
    {
        void Register<TService, TImplementation>() where TImplementation : TService;

        void RegisterType<TService, TImplementation>(string name) where TImplementation : TService;

        void Register<TService, TImplementation>(PerResolveLifetimeManager perResolveLifetimeManager, InjectionConstructor injectionConstructor) where TImplementation : TService;

        void RegisterSingleton<TService, TImplementation>(InjectionConstructor injectionConstructor) where TImplementation : TService;

        void RegisterSingleton<TService, TImplementation>() where TImplementation : TService;

        void RegisterInstance<TService>(TService instance);

        TService Resolve<TService>();

        System.Lazy<TService> ResolveLazy<TService>();

        object Resolve(Type t);

        T Resolve<T>(string name);

        /// <summary>
        /// Unregister type if registered
        /// </summary>
        void Unload<TService>();

        void Unload(Type t);
    }
}
