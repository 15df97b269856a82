/*
 * Tests two process-wide services by what they leave behind: Telemetry, which appends
 * pipe-separated records to a file set by path, and AppGuardian, which writes traces to a log
 * file, raises an event for each trace level and passes element errors on to Telemetry. Each test
 * class makes its own TestPaths, so every test writes into a new temporary folder that starts with
 * no files. Constructors point both services at those files, and each Dispose restores shared
 * state for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorvevia.G3.Services.AppGuardian;
using Dorvevia.G3.Services.AppInsights;
using Xunit;

namespace Dorvevia.G3.Tests
{
    public class TelemetryTests : IDisposable
    {
        /// <summary>
        /// A new TestPaths for each test instance means a new temporary folder, so this file does
        /// not exist until something is recorded.
        /// </summary>
        private readonly string _file = Path.Combine(new TestPaths().CommonAppDataPath, "telemetry.txt");

        public TelemetryTests()
        {
            Telemetry.SetAppInsightsLogFilePath(_file);
        }

        public void Dispose()
        {
            // Telemetry is static, so recording is switched back on after every test in case a
            // test left it off.
            Telemetry.Enabled = true;
        }

        [Fact]
        public void Offline_EventsExceptionsAndPageViews_AreAppendedToFile()
        {
            Telemetry.TrackEvent("EBOM Selected", new Dictionary<string, string> { ["EBOM"] = "V8-300" });
            Telemetry.TrackException(new InvalidOperationException("port closed"));
            Telemetry.TrackException("no engine");
            Telemetry.TrackPageView("Dashboard");
            Telemetry.TrackTrace("engine found");

            // Each record is one line. Split on '|', field 5 holds the kind of record and fields 6
            // onward hold its data.
            var lines = File.ReadAllLines(_file).Select(l => l.Split('|')).ToList();
            Assert.Equal(new[] { "Event", "Exception", "Exception", "PageView", "Trace" }, lines.Select(l => l[5]));
            Assert.Equal(new[] { "EBOM Selected", "V8-300" }, lines[0].Skip(6));
            // An exception object gives at least two data fields, here both its message. Take(2)
            // ignores any fields after them.
            Assert.Equal(new[] { "port closed", "port closed" }, lines[1].Skip(6).Take(2));
            Assert.Equal(new[] { "no engine", "no engine" }, lines[2].Skip(6));
            Assert.Equal(new[] { "Dashboard" }, lines[3].Skip(6));
            Assert.Equal(new[] { "engine found" }, lines[4].Skip(6));

            // Text that contains the separator and a line break must still come back intact:
            // splitting the last line and URI-unescaping each field returns the original text.
            Telemetry.TrackException("port | closed\r\n  at line 2");
            var record = File.ReadAllLines(_file).Last().Split('|').Skip(6).Select(Uri.UnescapeDataString);
            Assert.Equal(new[] { "port | closed\r\n  at line 2", "port | closed\r\n  at line 2" }, record);
        }

        [Fact]
        public void EmptyInstrumentationKey_DisablesRecording()
        {
            Telemetry.SetInstrumentationKey(Guid.Empty);
            Telemetry.TrackEvent("Started");
            Telemetry.TrackException("failed");
            Telemetry.TrackPageView("Dashboard");
            Telemetry.TrackTrace("engine found");

            // Checking that no file exists, rather than that it is empty, proves none of the four
            // calls wrote a record.
            Assert.False(File.Exists(_file));
        }
    }

    public class AppGuardianTests : IDisposable
    {
        private class Formatted { }

        private class Refused { }

        private readonly TestPaths _paths = new TestPaths();
        private readonly string _log;
        private readonly string _telemetry;

        public AppGuardianTests()
        {
            _log = Path.Combine(_paths.CommonAppDataPath, "AppGuardian.log");
            _telemetry = Path.Combine(_paths.CommonAppDataPath, "telemetry.txt");
            Telemetry.SetAppInsightsLogFilePath(_telemetry);
            AppGuardian.Open(_log);
        }

        /// <summary>
        /// Most tests close the log themselves before reading it, and closing again throws
        /// ApplicationException, so that exception is ignored here.
        /// </summary>
        public void Dispose()
        {
            try
            {
                AppGuardian.Close();
            }
            catch (ApplicationException)
            {
            }
        }

        [Fact]
        public void Traces_AreWrittenToLog_AndRaiseTheirEvents()
        {
            var raised = new List<string>();
            EventHandler<AppGuardian.StringEventArgs> info = (s, e) => raised.Add("info " + e.Data);
            EventHandler<AppGuardian.StringEventArgs> warning = (s, e) => raised.Add("warning " + e.Data);
            EventHandler<AppGuardian.StringEventArgs> error = (s, e) => raised.Add("error " + e.Data);
            AppGuardian.NewInformationMessage += info;
            AppGuardian.NewWarningMessage += warning;
            AppGuardian.NewErrorMessage += error;
            // The events are static, so the handlers are removed in finally. Otherwise they would
            // keep adding to this list during later tests.
            try
            {
                AppGuardian.TraceInformation("engine found");
                AppGuardian.TraceWarning("engine slow");
                // This error goes through TraceService, yet it must still raise NewErrorMessage
                // and land in the same log.
                new TraceService().TraceError("engine lost");
            }
            finally
            {
                AppGuardian.NewInformationMessage -= info;
                AppGuardian.NewWarningMessage -= warning;
                AppGuardian.NewErrorMessage -= error;
            }
            AppGuardian.Close();

            Assert.Equal(new[] { "info engine found", "warning engine slow", "error engine lost" }, raised);
            var log = File.ReadAllText(_log);
            Assert.Contains("Information: 0 : engine found", log);
            Assert.Contains("Warning: 0 : engine slow", log);
            Assert.Contains("Error: 0 : engine lost", log);
        }

        [Fact]
        public void Formatter_PrefixesTimeAndText_AndASecondIsRefused()
        {
            Assert.Equal(E_CONFIG_RES.Success, AppGuardian.AddTypeFormatter(typeof(Formatted), o => "FORMATTED"));
            // A second formatter for a type that already has one is refused with its own code, and
            // the first formatter stays.
            Assert.Equal(E_CONFIG_RES.Fail_Formatter_Already_Present, AppGuardian.AddTypeFormatter(typeof(Formatted), o => "again"));

            new Formatted().TraceWarning("value {0}", 42);
            new Refused().TraceInformation("plain");
            AppGuardian.Close();

            var log = File.ReadAllText(_log);
            // For example, "value {0}" with 42 is written as "value 42", after an eight-digit
            // date, a time to the millisecond and the formatter's text.
            Assert.Matches(@"Warning: 0 : \d{8} \d{2}:\d{2}:\d{2}\.\d{3} FORMATTED : value 42", log);
            Assert.Contains("Information: 0 : plain", log);
        }

        [Fact]
        public void ErrorOfAnElement_IsAlsoRecordedByTelemetry()
        {
            new Formatted().TraceError("lost", new Exception("outer", new Exception("inner")));
            AppGuardian.Close();

            Assert.Contains("inner", File.ReadAllText(_log));
            // The log keeps the inner exception's message. The telemetry record holds the trace
            // text and then the outer exception's message after the Exception kind.
            Assert.Contains("|Exception|lost|outer", File.ReadAllText(_telemetry));
        }

        [Fact]
        public void TracingOrClosing_WithNoOpenLog_Throws()
        {
            AppGuardian.Close();

            Assert.Throws<ApplicationException>(() => AppGuardian.TraceInformation("lost"));
            Assert.Throws<ApplicationException>(() => AppGuardian.Close());
        }
    }
}
