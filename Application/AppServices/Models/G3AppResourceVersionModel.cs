/*
 * One resource version: its number, a stored file count and its file list; FileCount is kept on
 * its own and is not computed from the list.
 */
using System.Collections.Generic;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class G3AppResourceVersionModel
    {
        public int Id { get; set; }

        public int VersionNumber { get; set; }

        public int FileCount { get; set; }

        public virtual ICollection<G3AppResourceFileModel> AppResourceFiles { get; set; }

    }
}
