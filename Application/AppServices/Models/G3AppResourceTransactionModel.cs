/*
 * Groups resource files into add, update and delete sets; each collection is null until assigned,
 * so callers must set or check them.
 */
using System.Collections.Generic;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class G3AppResourceTransactionModel
    {
        public ICollection<G3AppResourceFileModel> FilesToAdd { get; set; }

        public ICollection<G3AppResourceFileModel> FilesToUpdate { get; set; }

        public ICollection<G3AppResourceFileModel> FilesToDelete { get; set; }

    }
}
