/*
 * Names eleven kinds of updater; G3 is zero, so an unset UpdaterType property holds G3.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum UpdaterType
    {
        G3,

        Literature,

        Licensing,

        Machine,

        DealerInformation,

        LiteratureFeatureInstaller,

        RemoteSupport,

        G3AppResource,

        DataCollection,

        WarrantyInformation,

        ServiceInterval
    }
}
