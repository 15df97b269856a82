/*
 * Contract for resolving a plugin feature service wrapped in Lazy<T> for deferred use.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IFeaturePluginFactory
    {

        System.Lazy<TService> ResolveLazyPluginFeature<TService>();

    }
}
