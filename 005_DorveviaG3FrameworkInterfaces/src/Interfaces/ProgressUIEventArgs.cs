using System;
// ReSharper disable once CheckNamespace
namespace Dorvevia.G3.Framework.Interfaces
{
    public class ProgressUIEventArgs : EventArgs
    {
        public bool IsCanceled = false;
    }
}
