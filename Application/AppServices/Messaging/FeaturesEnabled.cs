/*
 * Message naming a feature and whether it is enabled; the constructor takes the flag before the
 * name.
 */
namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class FeaturesEnabled
    {
        public FeaturesEnabled(bool enabled, string featureName)
        {
            FeatureName = featureName;
            Enabled = enabled;
        }

        public string FeatureName { get; set; }

        public bool Enabled { get; set; }
    }
}
