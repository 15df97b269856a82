/*
 * Wraps one Unity container behind IIOCContainer, passing each register and resolve call straight
 * to it. The container is a static field, so every instance of this class shares the same
 * registrations: a type registered through one instance resolves through any other. A lazy-support
 * extension is added when the container is created, and ResolveLazy depends on it to return
 * Lazy<T> wrappers. Unload does not remove a registration; it only drops the value held by that
 * registration's lifetime manager.
 */
using System;
using System.Linq;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Extensions;

namespace Dorvevia.G3.Application.AppServices.IOC
{
    public class IOCContainer : IIOCContainer
    {
        /// <summary>
        /// Static and built once, when the type is first initialized; the added extension lets the
        /// container resolve Lazy&lt;T&gt; requests.
        /// </summary>
        private static readonly IUnityContainer UnityContainer = new UnityContainer().AddNewExtension<LazySupportExtension>();

        public void RegisterType<TService, TImplementation>(string name) where TImplementation : TService
        {
            UnityContainer.RegisterType<TService, TImplementation>(name);
        }

        public void Register<TService, TImplementation>(PerResolveLifetimeManager perResolveLifetimeManager,
            InjectionConstructor injectionConstructor) where TImplementation : TService
        {
            // A PerResolveLifetimeManager shares one instance across a single resolve call's
            // object graph; a later resolve call builds a new one.
            UnityContainer.RegisterType<TService, TImplementation>(perResolveLifetimeManager, injectionConstructor);
        }

        public void RegisterSingleton<TService, TImplementation>(InjectionConstructor injectionConstructor) where TImplementation : TService
        {
            // ContainerControlledLifetimeManager keeps one instance and returns it on every later
            // resolve.
            UnityContainer.RegisterType<TService, TImplementation>(new ContainerControlledLifetimeManager(), injectionConstructor);
        }

        public void Register<TService, TImplementation>() where TImplementation : TService
        {
            UnityContainer.RegisterType<TService, TImplementation>();
        }

        public void RegisterSingleton<TService, TImplementation>() where TImplementation : TService
        {
            UnityContainer.RegisterType<TService, TImplementation>(new ContainerControlledLifetimeManager());
        }

        public void RegisterInstance<TService>(TService instance)
        {
            // TService is inferred from the argument, so the instance is registered under TService
            // and not under its runtime type.
            UnityContainer.RegisterInstance(instance);
        }

        public TService Resolve<TService>()
        {
            return UnityContainer.Resolve<TService>();
        }

        public Lazy<TService> ResolveLazy<TService>()
        {
            return UnityContainer.Resolve<Lazy<TService>>();
        }

        public object Resolve(Type t)
        {
            return UnityContainer.Resolve(t);
        }

        public T Resolve<T>(string name)
        {
            // The name must match one given to RegisterType(name); a registration without that
            // name is not used here.
            return UnityContainer.Resolve<T>(name);
        }

        /// <summary>
        /// Unregister type if registered
        /// </summary>
        public void Unload<TService>()
        {
            this.Unload(typeof(TService));
        }

        /// <summary>
        /// Unregister type if registered
        /// </summary>
        public void Unload(Type serviceType)
        {

            // Takes the first registration whose registered type matches; if a type has several
            // named registrations, only the first found is touched, and with no match nothing
            // happens.
            var registration = UnityContainer.Registrations.FirstOrDefault(r => r.RegisteredType == serviceType);
            // The registration itself stays in place, so the type still resolves; for a singleton,
            // the next resolve creates a fresh instance.
            registration?.LifetimeManager?.RemoveValue();
        }
    }
}
