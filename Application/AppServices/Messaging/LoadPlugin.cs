/*
 * Request to load a plugin by name; IsPluginLoaded starts false and is writable, so it can record
 * the outcome.
 */
namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class LoadPlugin
    {
        public LoadPlugin(string pluginName)
        {
            PluginName = pluginName;
        }

        public string PluginName { get; set; }

        public bool IsPluginLoaded { get; set; }
    }
}
