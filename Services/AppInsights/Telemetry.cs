/*
 * A static telemetry gateway that sends events, exceptions, traces and page views to Application
 * Insights when a ping succeeds, and otherwise appends them as pipe-separated lines to a local
 * file. Every public Track method checks Enabled, then CheckForInternet; on the online path it
 * first replays and deletes the saved file through SendSavedTrackData, then sends the new item and
 * flushes. All calls share one TelemetryClient, its TelemetryConfiguration and the log file path,
 * so SetAppInsightsLogFilePath must be called before any offline write or replay can reach a file.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WindowsServer.TelemetryChannel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
namespace Dorvevia.G3.Services.AppInsights
{


    public static class Telemetry
    {

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above _telemetry:
        /// GetAppInsightsClient reads it while building the client.
        /// </summary>
        static string _telemetryKey = "<instrumentation-key>";

        /// <summary>
        /// check this subscribe id to see if should send telemetry or log telemetry data to file.
        /// </summary>
        static string OFFLINE_DISABLED_STRING = "00";

        /// <summary>
        /// Built once during static initialization; GetAppInsightsClient also assigns _config here,
        /// which declares no initializer of its own and so keeps that value.
        /// </summary>
        private static TelemetryClient _telemetry = GetAppInsightsClient();
        /// <summary>
        /// Tracking App Insights
        /// </summary>
        private static TelemetryClient GetAppInsightsClient()
        {
            // The configuration is kept in _config so that SetInstrumentationKey can change the
            // key later without rebuilding the client.
            _config = new TelemetryConfiguration();
            _config.InstrumentationKey = _telemetryKey;
            _config.TelemetryChannel = new ServerTelemetryChannel();

            TelemetryClient appInsightsClient = new TelemetryClient(_config);
          
            appInsightsClient.Context.Component.Version = Environment.GetEnvironmentVariable("G3VersionTelemetry");
            // A fresh session id for each process, so every run of the application counts as a
            // separate session.
            appInsightsClient.Context.Session.Id = Guid.NewGuid().ToString();
            // The user id is "DealerNumber:MachineName"; if the variable is unset,
            // GetEnvironmentVariable returns null and the id becomes ":MACHINE".
            appInsightsClient.Context.User.Id = Environment.GetEnvironmentVariable("DealerNumber") + ":" + Environment.MachineName;
            appInsightsClient.Context.Device.OperatingSystem = Environment.OSVersion.ToString();
            return appInsightsClient;
        }
        /// <summary>
        /// When false, every Track method returns without sending or saving anything.
        /// </summary>
        public static bool Enabled { get; set; } = true;
        /// <summary>
        /// Only affects LogTelemetryToFile; live sending and the replay of an existing file still
        /// happen when this is false.
        /// </summary>
        public static bool OfflineRecordingEnabled { get; set; } = true;

        private static string _filePath;
        public static void SetAppInsightsLogFilePath(string path)
        {
            _filePath = path;
        }

        /// <summary>
        /// Read at its own position in static initialization, after _telemetry has been built; it
        /// is the value written as the third field of each saved line.
        /// </summary>
        private static string _VersionName = Environment.GetEnvironmentVariable("G3VersionTelemetry");

        private static TelemetryConfiguration _config;
        public static void SetInstrumentationKey(Guid key)
        {

            // An empty Guid disables all tracking instead of setting a key.
            if (key == Guid.Empty)
            {
                Enabled = false;
                return;
            }

            Enabled = true;
            Telemetry._telemetryKey = key.ToString();
            // The text after a ':' is compared with OFFLINE_DISABLED_STRING to turn off offline
            // recording, and only the part before it is kept as the key.
            string[] app_key = _telemetryKey.Split(':');
            if (app_key.Length > 1)
            {

                if (app_key[1].Equals(OFFLINE_DISABLED_STRING))
                {

                    OfflineRecordingEnabled = false;
                }


                _telemetryKey = app_key[0];

            }

            // Updates the shared configuration that the client was built with.
            _config.InstrumentationKey = _telemetryKey;
        }

        public static void SetUser()
        {
            // Recomputes the same "DealerNumber:MachineName" value as GetAppInsightsClient, for
            // use after the environment variable has been changed.
            _telemetry.Context.User.Id = Environment.GetEnvironmentVariable("DealerNumber") + ":" + Environment.MachineName;
        }

        /// Set custom timestamp and version name on default properties dictionary properties
        private static IDictionary<string, string> DefaultProperties(IDictionary<string, string> properties)
        {
            // Mutates and returns the caller's dictionary, removing any existing entries first so
            // that Add cannot throw on a duplicate key. A read-only or null dictionary throws
            // here.
            if (properties.ContainsKey("TimeStamp"))
            {
                properties.Remove("TimeStamp");
            }
            // Twelve-hour clock with designator: 14:05:09 becomes "T2:05:09 PM" after the date
            // (the designator text depends on culture).
            properties.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-ddTh:mm:ss tt"));

            if (properties.ContainsKey("VersionName"))
            {
                properties.Remove("VersionName");
            }
            properties.Add("VersionName", _VersionName);

            return properties;
        }

        public static void TrackEvent(string key) 
        {
            if (Enabled)
            {
                IDictionary<string, string> properties = new Dictionary<string, string>();
                properties = DefaultProperties(properties);
                // A ping decides the path: if it succeeds, saved lines are sent before this event,
                // keeping them roughly in order; if it fails, the event goes to the file.
                if (CheckForInternet())
                {
                    SendSavedTrackData();
                    _telemetry.TrackEvent(key, properties);
                    Flush();
                }
                else
                {
                    // Only the event name, TimeStamp and VersionName reach the file; properties
                    // without a dedicated field in LogTelemetryToFile are not saved.
                    LogTelemetryToFile(key, "Event", properties);
                }
            }
        }
        /// <summary>
        /// The caller's properties dictionary gets TimeStamp and VersionName written into it.
        /// Metrics are only sent online and are lost on the offline path.
        /// </summary>
        public static void TrackEvent(string key, IDictionary<string, string> properties, IDictionary<string, double> metrics = null)
        {
            if (Enabled)
            {
                properties = DefaultProperties(properties);
                if (CheckForInternet())
                {
                    SendSavedTrackData();
                    _telemetry.TrackEvent(key, properties, metrics);
                    Flush();
                }
                else
                {
                    LogTelemetryToFile(key, "Event", properties);
                }
            }
        }


        public static void TrackException(Exception ex)
        {
            // A null exception is ignored before Enabled is even checked.
            if (ex != null)
            {
                if (Enabled)
                {


                    // Online, the exception is sent as real exception telemetry; offline, it is
                    // stored as an "Exception" line that replay sends back as an error-level
                    // trace.
                    var exceptionTelemetry = new ExceptionTelemetry(ex);
                    if (CheckForInternet())
                    {
                        SendSavedTrackData();
                        _telemetry.TrackException(exceptionTelemetry);
                        Flush();
                    }
                    else
                    {
                        IDictionary<string, string> properties = new Dictionary<string, string>();
                        properties.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-ddTh:mm:ss tt"));
                        properties.Add("VersionName", _VersionName);
                        properties.Add("ErrorMessage", ex.Message);
                        properties.Add("StackTrace", ex.StackTrace);
                        LogTelemetryToFile(ex.Message,"Exception", properties);
                    }
                }
            }
        }

        /// <summary>
        /// The message is sent as an error-level trace, not as exception telemetry.
        /// </summary>
        public static void TrackException(string message)
        {
            if (Enabled)
            {
                IDictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-ddTh:mm:ss tt"));
                properties.Add("VersionName", _VersionName);
                properties.Add("ErrorMessage", message);

                if (CheckForInternet())
                {
                    SendSavedTrackData();
                    _telemetry.TrackTrace(message, SeverityLevel.Error, properties);
                    Flush();
                }
                else
                {
                    
                    LogTelemetryToFile(message, "Exception", properties);
                }
            }
        }
        /// <summary>
        /// The message becomes the trace text and the exception supplies ErrorMessage and
        /// StackTrace; a null exception drops the whole call, message included.
        /// </summary>
        public static void TrackException(string message, Exception ex)
        {
            if (ex != null)
            {
                if (Enabled)
                {
                    IDictionary<string, string> properties = new Dictionary<string, string>();
                    properties.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-ddTh:mm:ss tt"));
                    properties.Add("VersionName", _VersionName);
                    properties.Add("ErrorMessage", ex.Message);
                    properties.Add("StackTrace", ex.StackTrace);

                    if (CheckForInternet())
                    {
                        SendSavedTrackData();
                        _telemetry.TrackTrace(message, SeverityLevel.Error, properties);
                        Flush();
                    }
                    else
                    {
                        LogTelemetryToFile(message,"Exception", properties);
                    }
                }
            }
        }



        public static void TrackTrace(string message)
        {
            if (Enabled)
            {
                if (CheckForInternet())
                {
                    SendSavedTrackData();
                    _telemetry.TrackTrace(message, SeverityLevel.Information);
                    Flush();
                }
                else
                {
                    // Null properties makes the saved line end at the message field.
                    LogTelemetryToFile(message, "Trace", null);
                }
            }
        }

        public static void TrackPageView(string page)
        {
            if (Enabled)
            {
                if (CheckForInternet())
                {
                    SendSavedTrackData();
                    _telemetry.TrackPageView(page);
                    Flush();
                }
                else
                {
                    LogTelemetryToFile(page,"PageView",null);
                }
                
            }
            
        }

        /// <summary>
        /// Called after each live send so that items leave the buffered channel right away instead
        /// of waiting for its own schedule.
        /// </summary>
        internal static void Flush()
        {
            _telemetry.Flush();

        }

        /// <summary>
        /// SendSavedTrackData splits on a literal '|', so this value must stay in step with it.
        /// </summary>
        static string _seperationCharacter = "|";

        /// Percent-encodes what would end a record's line or field, so that the saved line reads back as it was written
        private static string Escape(string value)
        {
            // "%" is encoded first so that a literal "%7C" in the input becomes "%257C" and is not
            // mistaken for an escaped separator. Uri.UnescapeDataString on replay reverses this:
            // "a|b" is saved as "a%7Cb" and read back as "a|b". Null input returns null, which
            // concatenates as an empty field.
            return value?.Replace("%", "%25").Replace(_seperationCharacter, "%7C").Replace("\r", "%0D").Replace("\n", "%0A");
        }
        
        /// <summary>
        /// Each line is timestamp|user|VersionName|session|context version|type|message, then
        /// optional ErrorMessage, StackTrace, EBOM, ActiveTest and VSL fields. Only the message and
        /// the trailing fields are escaped.
        /// </summary>
        private static void LogTelemetryToFile(string message, string TelemetryType, IDictionary<string, string> properties)
        {
            if (OfflineRecordingEnabled)
            {
                string user = _telemetry.Context.User.Id;
                string Session = _telemetry.Context.Session.Id;
                string versionName = _telemetry.Context.Component.Version;
                string timeStamp = DateTime.Now.ToString("yyyy-MM-ddTh:mm:ss tt");
                // Layout used when no properties are given; it is rebuilt below when properties
                // exist.
                string trackMessage = timeStamp  + _seperationCharacter + user + _seperationCharacter + _VersionName + _seperationCharacter + Session + _seperationCharacter + versionName + _seperationCharacter + TelemetryType + _seperationCharacter + Escape(message);
                if (properties != null)
                {
                    if (properties.ContainsKey("TimeStamp"))
                    {
                        // The tracked TimeStamp replaces the write time, so the line keeps the
                        // moment the item was created.
                        timeStamp = properties["TimeStamp"];
                    }

                    trackMessage = timeStamp +  _seperationCharacter +  user  + _seperationCharacter + _VersionName + _seperationCharacter + Session + _seperationCharacter + versionName + _seperationCharacter + TelemetryType + _seperationCharacter + Escape(message);



                    // StackTrace is only written after an ErrorMessage. This keeps it at index 8,
                    // which is where replay looks for it in Exception lines.
                    if (properties.ContainsKey("ErrorMessage"))
                    {
                        trackMessage += _seperationCharacter + Escape(properties["ErrorMessage"]);
                        if (properties.ContainsKey("StackTrace"))
                        {
                            trackMessage += _seperationCharacter + Escape(properties["StackTrace"]);
                        }
                    }
                    
                    // Replay reads field 7 for EBOM, ActiveTest or VSL, and only for certain
                    // message texts; a second extra field on the same line is not read back.
                    if (properties.ContainsKey("EBOM"))
                    {
                        trackMessage += _seperationCharacter + Escape(properties["EBOM"]);
                        
                    }
                    if (properties.ContainsKey("ActiveTest"))
                    {
                        trackMessage += _seperationCharacter + Escape(properties["ActiveTest"]);

                    }
                    if (properties.ContainsKey("VSL"))
                    {
                        trackMessage += _seperationCharacter + Escape(properties["VSL"]);

                    }

                }
                // This text is always added, making the file longer over time
                // if it is not deleted. Note that this function will create the
                // file if it does not already exist.
                StreamWriter sw = File.AppendText(_filePath);
                // The finally block closes the writer even if WriteLine throws, so the file is not
                // left locked for later appends or for the delete in SendSavedTrackData.
                try
                {
                    // Write to the file:
                    sw.WriteLine(trackMessage);
                }
                finally
                {
                    // Close the file:
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Replays every saved line through the shared client and then deletes the file. While it
        /// runs, the client context is switched to each line's user, session and version, and it is
        /// restored at the end.
        /// </summary>
        private static void SendSavedTrackData()
        {
            if (File.Exists(_filePath))
            {
                // Saved so that the live item tracked right after replay carries the current
                // identity and not the last replayed line's identity.
                string oldUser = _telemetry.Context.User.Id;
                string oldSession = _telemetry.Context.Session.Id;
                string oldVersionName = _telemetry.Context.Component.Version;
                bool fileRead = false;
            
                // Open the file to read from.
                try
                {
                    using (StreamReader sr = new StreamReader(_filePath))
                    {
                        String line;
                        // Read the lines from the file until the end of 
                        // the file is reached.
                        while ((line = sr.ReadLine()) != null)
                        {
                            try
                            {
                                // Each field is unescaped after the split, so an escaped separator
                                // inside a message does not create an extra field.
                                var values = Array.ConvertAll(line.Split('|'), Uri.UnescapeDataString);
                                // A line with fewer than seven fields throws here or below; the
                                // inner catch skips that line and moves on to the next.
                                string timeStamp = values[0];
                                _telemetry.Context.User.Id = values[1];
                                _telemetry.Context.Session.Id = values[3];
                                // Field 2 is the VersionName property and field 4 is the context
                                // component version, matching the write order in
                                // LogTelemetryToFile.
                                string versionName = values[2];
                                _telemetry.Context.Component.Version = values[4];
                                string TelemetryType = values[5];
                                string Message = values[6];
                                string EBOM = null;
                                string StackTrace = null;
                                string ErrorMessage = null;
                                string activeTest = null;
                                string vslBuilder = null;


                                // Field 7 means different things depending on the record: an EBOM,
                                // ActiveTest or VSL value chosen by exact message text, or
                                // ErrorMessage for Exception lines.
                                if (Message.Equals("EBOM Selected") && values.Length >= 8)
                                {
                                    EBOM = values[7];
                                }
                                if (TelemetryType.Equals("Exception") && values.Length >= 8)
                                {
                                    ErrorMessage = values[7];
                                    if (TelemetryType.Equals("Exception") && values.Length >= 9)
                                    {
                                        StackTrace = values[8];
                                    }
                                }

                                if (Message.Equals("ActiveTest STARTED") && values.Length >= 8)
                                {
                                    activeTest = values[7];
                                }
                                if (Message.Equals("ActiveTest CANCELED") && values.Length >= 8)
                                {
                                    activeTest = values[7];
                                }
                                if (Message.Equals("ActiveTest FINISHED") && values.Length >= 8)
                                {
                                    activeTest = values[7];
                                }
                                if (Message.Equals("VSLBuilder STARTED") && values.Length >= 8)
                                {
                                    vslBuilder = values[7];
                                }
                                if (Message.Equals("VSLBuilder EXPORTED") && values.Length >= 8)
                                {
                                    vslBuilder = values[7];
                                }



                                // Types not listed here are skipped silently. Replayed items are
                                // not flushed here; the caller flushes right after sending its own
                                // item.
                                switch (TelemetryType)
                                {
                                    case "Event":

                                        IDictionary<string,string> props = new Dictionary<string,string>();
                                        props.Add("TimeStamp", timeStamp);
                                        props.Add("VersionName", versionName);
                                        if (EBOM != null)
                                        {
                                            props.Add("EBOM", EBOM);
                                        }
                                        if (activeTest != null)
                                        {
                                            props.Add("ActiveTest", activeTest);
                                        }
                                        if (vslBuilder != null)
                                        {
                                            props.Add("VSL", vslBuilder);
                                        }
                                        _telemetry.TrackEvent(Message, props);

                                        break;
                                    case "Exception":
                                        // An Exception line without field 7 is dropped.
                                        if (ErrorMessage != null)
                                        {
                                            IDictionary<string, string> properties = new Dictionary<string, string>();
                                            properties.Add("TimeStamp", timeStamp);
                                            properties.Add("VersionName", versionName);
                                            properties.Add("ErrorMessage", ErrorMessage);
                                            if (StackTrace != null)
                                            {

                                          
                                               properties.Add("StackTrace", StackTrace);
                                            }
                                            // Replayed as an error-level trace, the same form used
                                            // live by the string-based TrackException overloads.
                                            _telemetry.TrackTrace(Message, SeverityLevel.Error, properties);
                                        }
                                        break;
                                    case "PageView":
                                        _telemetry.TrackPageView(Message);
                                        break;
                                    case "Trace":
                                        _telemetry.TrackTrace(Message, SeverityLevel.Information);
                                        break;
                                }
                            }
                            catch
                            {
                                // A bad line is only reported on the console. It is still deleted
                                // along with the file, because fileRead depends only on the outer
                                // read finishing.
                                Console.WriteLine("There was something wrong while reading the file");
                            }
                        }
                        sr.Close();
                    }
                    // Reached only when the whole file was read, so a failure to open or read
                    // leaves the file in place for a later attempt.
                    fileRead = true;
                }
                catch
                {
                    Console.WriteLine("The file could not be read");
                }
            
                // Delete the file once it has been read and sent.
                try {
                    if (fileRead)
                        System.IO.File.Delete(_filePath);
                } 
                catch
                {
                    Console.WriteLine("Failed to Delete file");
                }
                // Runs even when reading or deleting failed, so the live context is always put
                // back.
                _telemetry.Context.User.Id = oldUser;
                _telemetry.Context.Session.Id = oldSession;
                _telemetry.Context.Component.Version = oldVersionName;
            }
        }  
        /// <summary>
        /// Any exception, such as a name that cannot be resolved, counts as offline.
        /// </summary>
        private static bool CheckForInternet()
        {

            try
            {
                //Ping 
                Ping myPing = new Ping();
                String host = "google.com";
                byte[] buffer = new byte[32];
                // Waits at most 1000 ms for a reply; the check runs on every Track call, so this
                // delay is added to each one.
                int timeout = 1000;
                PingOptions pingOptions = new PingOptions();
                PingReply reply = myPing.Send(host, timeout, buffer, pingOptions);
                if (reply == null)
                    return false;
                // A timed-out reply is also treated as online; only other statuses or a null reply
                // mean offline.
                if (reply.Status == IPStatus.Success || reply.Status == IPStatus.TimedOut)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
