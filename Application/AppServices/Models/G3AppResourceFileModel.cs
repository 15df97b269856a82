/*
 * Describes one resource file by id, name and path, plus two string integrity values, Crc and
 * Checksum.
 */
namespace Dorvevia.G3.Application.AppServices.Models
{
    public class G3AppResourceFileModel
    {
        public int Id { get; set; }

        public string FileName { get; set; }

        public string Crc { get; set; }

        public string FilePath { get; set; }

        public string Checksum { get; set; }

    }
}
