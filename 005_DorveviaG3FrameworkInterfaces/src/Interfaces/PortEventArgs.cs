using System;
// disable warnings for already being in a namespace folder
// ReSharper disable once CheckNamespace
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public class PortEventArgs : EventArgs
    {
        public PortEventArgs()
        { }
    }
}
