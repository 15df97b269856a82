/*
 * Two on/off settings, both false until set.
 */
namespace Dorvevia.G3.Application.AppServices.Models
{
    public class DataCollectionInfoModel
    {
        public bool IsDataCollectionEnabled { get; set; }

        public bool IsReflashSyncEnabled { get; set; }

    }
}
