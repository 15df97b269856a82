/*
 * Registers one plugin's services through a shared IIOCContainer and records each service type, so
 * that all of them can be unloaded together later. Each register method passes the call to the
 * container first, then adds the service type to a list unless it is already there. Unload() with
 * no arguments unloads every recorded type and then clears the list; the typed Unload overloads
 * act at once and leave the list unchanged.
 */
using System;
using System.Collections.Generic;
using Dorvevia.G3.Application.AppServices.IOC.Interfaces;

namespace Dorvevia.G3.Application.AppServices.IOC
{
    public class IOCPluginConfig : IIOCPluginConfig
    {
        public IIOCContainer Container { get; set; }

        /// <summary>
        /// Service types registered through this config, each held once, in order of first
        /// registration.
        /// </summary>
        private readonly List<Type> _unloadList = new List<Type>();

        public IOCPluginConfig(IIOCContainer container)
        {
            this.Container = container;
        }

        private void PrepareUnload<TService>()
        {
            var t = typeof(TService);

            // Skips duplicates, so a type registered twice, for example by name and then as a
            // singleton, is unloaded only once.
            if (_unloadList.Contains(t)) return;
            _unloadList.Add(t);
        }

        public void Unload()
        {
            foreach (var r in _unloadList)
            {
                this.Unload(r);
            }

            // Because the list is cleared after the loop, a second Unload() does nothing until new
            // registrations are made.
            _unloadList.Clear();
        }

        public void Unload<TService>()
        {
            this.Unload(typeof(TService));
        }

        public void Unload(Type t)
        {
            Container.Unload(t);
        }

        public void RegisterType<TService, TImplementation>(string name) where TImplementation : TService
        {
            Container.RegisterType<TService, TImplementation>(name);
            this.PrepareUnload<TService>();
        }

        public void Register<TService, TImplementation>() where TImplementation : TService
        {
            Container.Register<TService, TImplementation>();
            this.PrepareUnload<TService>();
        }

        public void RegisterSingleton<TService, TImplementation>() where TImplementation : TService
        {
            Container.RegisterSingleton<TService, TImplementation>();
            this.PrepareUnload<TService>();
        }

        public void RegisterInstance<TService>(TService instance)
        {
            Container.RegisterInstance(instance);
            this.PrepareUnload<TService>();
        }
    }
}
