/*
 * Tests the IikoSink extension by reading what the host log writes to the console. Each test
 * passes a format provider and some log calls to Capture. Capture logs at Verbose so that no event
 * is filtered out, and the test compares the captured text with the expected lines.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        [Fact]
        public void IikoSink_RendersWithGivenFormatProvider()
        {
            var output = Capture(new CultureInfo("ru-RU"), log => log.Information("Sum {Sum}", 1.5m));

            // The ru-RU culture uses a comma as the decimal separator, so 1.5m renders as 1,5.
            Assert.Equal("INFO Sum 1,5" + Environment.NewLine, output);
        }

        [Fact]
        public void Emit_RoutesByLevel_PassingExceptionOnlyForErrorAndFatal()
        {
            var exception = new InvalidOperationException("boom");

            var output = Capture(null, log =>
            {
                log.Error(exception, "e1");
                log.Error("e2");
                log.Information("i");
                log.Warning(exception, "w");
                log.Fatal(exception, "f");
                log.Debug(exception, "d");
                log.Verbose(exception, "v");
            });

            // Debug and Verbose land on WARN, and only Error and Fatal carry the exception; the
            // trailing empty entry supplies the final newline.
            var expected = new[] { "ERROR e1 " + exception, "ERROR e2", "INFO i", "WARN w", "ERROR f " + exception, "WARN d", "WARN v", "" };
            Assert.Equal(string.Join(Environment.NewLine, expected), output);
        }

        private static string Capture(IFormatProvider formatProvider, Action<ILogger> write)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The logger is disposed inside the try, so every event is written while
                // Console.Out still points to the StringWriter.
                using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger())
                {
                    write(logger);
                }
            }
            finally
            {
                // This runs even if a log call throws, so later tests write to the real console.
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
