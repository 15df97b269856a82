/*
 * Progress sink with a numeric bar value, a file-size status string, a Finish call and a Canceled
 * flag, plus a cancel handler delegate.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    public delegate void OnProgressCancelHandler(object sender, ProgressUIEventArgs e);

    public interface IProgress
    {
        void UpdateProgressBar(double progress);

        void UpdateFileSizeStatus(String status);

        void Finish();

        Boolean Canceled { get; }
    }
}
