/*
 * Carries a writable cancel flag, false by default. Handlers can set it, and the code that raised
 * the event can read it back.
 */
using System;
namespace Dorvevia.G3.Framework.Interfaces
{
    public class ProgressUIEventArgs : EventArgs
    {
        public bool IsCanceled = false;
    }
}
