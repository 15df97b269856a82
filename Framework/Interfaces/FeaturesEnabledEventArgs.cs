/*
 * Reports a feature name and whether it is enabled. Both properties stay settable after
 * construction.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    public class FeaturesEnabledEventArgs : EventArgs
    {
        public FeaturesEnabledEventArgs(bool enabled, string featureName)
        {
            FeatureName = featureName;
            Enabled = enabled;
        }

        public string FeatureName { get; set; }

        public bool Enabled { get; set; }
    }
}
