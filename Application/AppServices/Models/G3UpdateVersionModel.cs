/*
 * Update version record read from JSON, mapping upper-case keys such as MAJOR, CRC and FILESIZE
 * onto these properties.
 */
using Newtonsoft.Json;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class G3UpdateVersionModel
    {
        [JsonProperty("ID")]
        public int ID { get; set; }
        [JsonProperty("MAJOR")]
        public int Major { get; set; }
        [JsonProperty("MINOR")]
        public int Minor { get; set; }
        [JsonProperty("BUILD")]
        public int Build { get; set; }
        [JsonProperty("CRC")]
        public string CRC { get; set; }
        [JsonProperty("FILESIZE")]
        public int FileSize { get; set; }
        [JsonProperty("FILENAME")]
        public string FileName { get; set; }
        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET matches it by its own name without regard to
        /// case, and it stays zero if the payload lacks it.
        /// </summary>
        public int AppResourceVersionNumber { get; set; }
        
        /// <summary>
        /// Builds the version text from Major, Minor and Build only; for example 3, 2 and 15 give
        /// 3.2.15, with no CRC or file name.
        /// </summary>
        public override string ToString()
        {
            return $"{Major}.{Minor}.{Build}";
        }
        
    }
}
