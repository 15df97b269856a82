using Dorvevia.G3.Framework.Interfaces.Signals;
using System;
using System.ComponentModel;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Holds one Signal at a time. It is both IDisposable and INotifyPropertyChanged, so an owner
    /// has to unsubscribe from it and also dispose it. DetachSignal still takes the signal as an
    /// argument.
    /// </summary>
    public interface ISignalConverter : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// the signal that has been assigned to this convertor
        /// </summary>
        ISignalEx Signal { get; }

        /// <summary>
        /// This is the default PropertyName that will get delegated through the Converter
        /// </summary>
        String OutputProperty { get; }

        /// <summary>
        /// Attach a signal to this converter, returns the status of the attch, there might be an exception if the attach fails so calls should ensure that they are aware of any exceptions.
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        bool AttachSignal(ISignalEx signal);

        /// <summary>
        /// This will clear the current signal in this converter
        /// </summary>
        /// <param name="signal"></param>
        void DetachSignal(ISignalEx signal);
    }
}
