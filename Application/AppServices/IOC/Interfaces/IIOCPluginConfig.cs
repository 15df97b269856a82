/*
 * Contract for registering a plugin's services so they can be unloaded later, either all at once
 * through Unload() or one type at a time.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.IOC.Interfaces
{
    public interface IIOCPluginConfig
    {
        void Unload();

        /// <summary>
        /// Unload specific service
        /// </summary>
        void Unload<TService>();

        void Unload(Type t);

        void RegisterType<TService, TImplementation>(string name) where TImplementation : TService;

        void Register<TService, TImplementation>() where TImplementation : TService;

        void RegisterSingleton<TService, TImplementation>() where TImplementation : TService;

        void RegisterInstance<TService>(TService instance);
    }
}
