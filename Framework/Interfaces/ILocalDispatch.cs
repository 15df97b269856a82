/*
 * Single-method contract for running an Action through InvokeIfRequired.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    public interface ILocalDispatch
    {
        void InvokeIfRequired(Action a);
    }
}
