/*
 * Declares Prism PubSubEvent types that publishers and subscribers share through an event
 * aggregator. Each class only fixes its payload type: most carry a bool, and a few carry a
 * diagnostic port, CAN info or scan status arguments.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace Dorvevia.G3.Application.AppServices.PubSubEventArgs
{
    public class ShowRegistrationEvent : PubSubEvent<bool>
    {
    }

    public class PumpNavigationEnabledEvent : PubSubEvent<bool>
    {
    }

    public class DiagnosticPortChangedEvent : PubSubEvent<Framework.Interfaces.DiagnosticPort>
    {
    }

    /// <summary>
    /// Carries the same payload type as DiagnosticPortChangedEvent but is a separate type, so
    /// subscribers to one do not receive the other.
    /// </summary>
    public class MotoserverDiagnosticPortChangedEvent : PubSubEvent<Framework.Interfaces.DiagnosticPort>
    {
    }

    public class SetCanBaudRate : PubSubEvent<AppServices.Messaging.CanInfo>
    {
    }

    public class WheelChannelMissingEvent : PubSubEvent<bool>
    {
    }

    public class ReflashHistoryViewerEvent : PubSubEvent<bool>
    {
    }

    public class ScanInitializedEvent : PubSubEvent<bool>
    {
    }

    public class ScanCompletedEvent : PubSubEvent<bool>
    {
    }

    public class RequestScanStatusEvent : PubSubEvent<Framework.Interfaces.RequestScanStatusEventArgs>
    {
    }

    public class CertificatePinNotificationEvent : PubSubEvent<bool>
    {
    }

    public class RequestReportingNavigationEvent : PubSubEvent<bool>
    {
    }

    public class ReportingNavigationEvent : PubSubEvent<bool>
    {
    }


    public class ShowEngineHealthNotificationEvent : PubSubEvent<bool>
    {
    }
}
