/*
 * Message with separate navigation states for features and the host, both starting at Ignore.
 * DisableAll and EnableAll set both to the same value in one call, and either property can also be
 * set on its own.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class SetNavigationState
    {
        public NavigationState FeaturesEnabled { get; set; }

        public NavigationState HostEnabled { get; set; }

        public SetNavigationState()
        {
            FeaturesEnabled = NavigationState.Ignore;
            HostEnabled = NavigationState.Ignore;
        }

        public void DisableAll()
        {
            HostEnabled = NavigationState.Disabled;
            FeaturesEnabled = NavigationState.Disabled;
        }

        public void EnableAll()
        {
            HostEnabled = NavigationState.Enabled;
            FeaturesEnabled = NavigationState.Enabled;
        }
    }
}
