/*
 * Version record read from JSON, whose upper-case properties map to the ID, MAJOR, MINOR and BUILD
 * keys; ToString gives, for example, 3.2.15 for major 3, minor 2 and build 15.
 */
using Newtonsoft.Json;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class FeatureInstallationUpdateVersionModel
    {
        [JsonProperty("ID")]
        public int ID { get; set; }
        [JsonProperty("MAJOR")]
        public int MAJOR { get; set; }
        [JsonProperty("MINOR")]
        public int MINOR { get; set; }
        [JsonProperty("BUILD")]
        public int BUILD { get; set; }
       
        public override string ToString()
        {
            return $"{MAJOR}.{MINOR}.{BUILD}";
        }
    }
}
