/*
 * Provides a static tracing service that writes through one TraceSource to a log file and to the
 * console. Open must be called before any tracing, because the TraceSource property throws until
 * then; Close flushes and clears the source. The extension overloads on any object add a timestamp
 * and a per-type description from registered formatters. They then call the plain string
 * overloads, which notify the matching static handler before writing the record. The error
 * overloads also report to Telemetry first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorvevia.G3.Services.AppInsights;

namespace Dorvevia.G3.Services.AppGuardian
{
    public static class AppGuardian
    {
        /// <summary>
        /// Created lazily by AddTypeFormatter. Lookup uses element.GetType(), so a formatter
        /// registered for a base type does not match its subclasses.
        /// </summary>
        private static Dictionary<Type, Func<object, string>> _dicTraceFormatters;

        /// <summary>
        /// These are public delegate fields, not events. The OnNew helpers invoke them with a null
        /// sender.
        /// </summary>
        public static EventHandler<StringEventArgs> NewErrorMessage;

        public static EventHandler<StringEventArgs> NewInformationMessage;

        public static EventHandler<StringEventArgs> NewWarningMessage;

        private static TraceSource _traceSource;

        public class StringEventArgs : EventArgs
        {
            public StringEventArgs(String data)
            {
                Data = data;
            }

            public String Data { get; set; }
        }

        /// <summary>
        /// Throws when Open has not been called, or after Close. Every string tracing overload goes
        /// through this property.
        /// </summary>
        internal static TraceSource TraceSource
        {
            get
            {
                if (_traceSource == null)
                {
                    throw new ApplicationException("Application Guardian log is not open.");
                }

                return _traceSource;
            }
        }

        /// <summary>
        /// The first registration for a type wins. A later one returns
        /// Fail_Formatter_Already_Present and leaves the earlier function in place.
        /// </summary>
        public static E_CONFIG_RES AddTypeFormatter(Type type, Func<object, string> formatterFunc)
        {
            if (_dicTraceFormatters == null)
            {
                _dicTraceFormatters = new Dictionary<Type, Func<object, string>>();
            }

            if (!_dicTraceFormatters.ContainsKey(type))
            {
                _dicTraceFormatters.Add(type, formatterFunc);
                return E_CONFIG_RES.Success;
            }

            return E_CONFIG_RES.Fail_Formatter_Already_Present;
        }

        /// <summary>
        /// Throws when the log is not open, so a second Close in a row throws.
        /// </summary>
        public static void Close()
        {
            if (_traceSource != null)
            {
                // Flushes before closing so buffered output reaches the file.
                AppGuardian.Flush();
                _traceSource.Close();
                _traceSource = null;
            }
            else
            {
                throw new ApplicationException("Application Guardian log is not open.");
            }
        }

        /// <summary>
        /// Does nothing when the log is not open, unlike Close.
        /// </summary>
        public static void Flush()
        {
            if (_traceSource != null)
            {
                _traceSource.Flush();
            }
        }

        public static TraceSource Open(String logFilename)
        {
            _traceSource = new TraceSource("AppGuardian");

            TextWriterTraceListener textWriterTraceListener = new TextWriterTraceListener(logFilename, "app_log");

            // Removing the default listener leaves only the file and console listeners.
            _traceSource.Listeners.Remove("Default");
            _traceSource.Listeners.Add(textWriterTraceListener);
            _traceSource.Listeners.Add(new ConsoleTraceListener());

            // The "All" level lets every event type through.
            _traceSource.Switch = new SourceSwitch("defaultSwitch", "All");

            return _traceSource;
        }

        public static void TraceError(this Object element, String message)
        {
            // Telemetry receives the raw message, before the element prefix is added.
            Telemetry.TrackException(message);
            AppGuardian.TraceError(FormatMessage(element, message));
        }

        public static void TraceError(this Object element, String message, Exception exception)
        {
            Telemetry.TrackException(message, exception);

            // The outer exception's text becomes part of the first record. Each inner exception
            // then gets its own error record, outermost first: A wrapping B wrapping C gives three
            // records.
            message += $"\n{exception.Message}\n{exception.StackTrace}";
            AppGuardian.TraceError(FormatMessage(element, message));

            for (Exception innerException = exception.InnerException; innerException != null; innerException = innerException.InnerException)
            {
                String innerMessage = $"\nInner trace info {innerException.Message}\n{innerException.StackTrace}";
                AppGuardian.TraceError(FormatMessage(element, innerMessage));
            }
        }

        public static void TraceError(String message)
        {
            // Handlers run before the TraceSource check. When the log is not open they are still
            // notified, and then the call throws.
            OnNewErrorMessage(message);
            TraceSource.TraceData(TraceEventType.Error, 0, message);
        }

        public static void TraceInformation(this Object element, String message)
        {
            AppGuardian.TraceInformation(FormatMessage(element, message));
        }

        public static void TraceInformation(this Object element, String format, params Object[] args)
        {
            // The format string is expanded first, and the element prefix is added around the
            // result.
            AppGuardian.TraceInformation(FormatMessage(element, String.Format(format, args)));
        }

        public static void TraceInformation(String message)
        {
            OnNewInformationMessage(message);
            TraceSource.TraceData(TraceEventType.Information, 0, message);
        }

        public static void TraceWarning(this Object element, String message)
        {
            AppGuardian.TraceWarning(FormatMessage(element, message));
        }

        public static void TraceWarning(this Object element, String format, params Object[] args)
        {
            AppGuardian.TraceWarning(FormatMessage(element, String.Format(format, args)));
        }

        public static void TraceWarning(String message)
        {
            OnNewWarningMessage(message);
            TraceSource.TraceData(TraceEventType.Warning, 0, message);
        }

        /// <summary>
        /// Without a match (null element, no registrations, or an unregistered type), the message
        /// is returned unchanged and has no timestamp. With a formatter returning "Pump3", the
        /// result is "&lt;yyyyMMdd HH:mm:ss.fff local time&gt; Pump3 : message".
        /// </summary>
        private static String FormatMessage(Object element, String message)
        {
            String result = message;
            if (element != null)
            {
                if (_dicTraceFormatters != null)
                {
                    if (_dicTraceFormatters.ContainsKey(element.GetType()))
                    {
                        String dt = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff");
                        try
                        {
                            String traceObject = _dicTraceFormatters[element.GetType()].Invoke(element);
                            result = dt + " " + traceObject + " : " + message;
                        }
                        catch (Exception ex)
                        {
                            // A throwing formatter does not stop the trace. Its exception message
                            // takes the place of the description.
                            result = dt + " " + ex.Message + " : " + message;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The sender passed to handlers is always null.
        /// </summary>
        private static void OnNewErrorMessage(String message)
        {
            if (NewErrorMessage != null)
            {
                StringEventArgs eventArgs = new StringEventArgs(message);
                NewErrorMessage(null, eventArgs);
            }
        }

        private static void OnNewInformationMessage(String message)
        {
            if (NewInformationMessage != null)
            {
                StringEventArgs eventArgs = new StringEventArgs(message);
                NewInformationMessage(null, eventArgs);
            }
        }

        private static void OnNewWarningMessage(String message)
        {
            if (NewWarningMessage != null)
            {
                StringEventArgs eventArgs = new StringEventArgs(message);
                NewWarningMessage(null, eventArgs);
            }
        }
    }

    /// <summary>
    /// Returned by AddTypeFormatter. The shown code never returns NotSet.
    /// </summary>
    public enum E_CONFIG_RES
    {
        NotSet = 0,
        Success,
        Fail_Formatter_Already_Present,
    }
}
