/*
 * Declares a contract reporting whether a viewer is installed, plus its compatibility and product
 * versions.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IViewerVersionService
    {
        bool IsInstalled { get; }
        Version GetCompatibilityVersion();
        string GetProductVersion();
    }
}
