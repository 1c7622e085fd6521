// Stand-in for the host program's API (Resto.Front.Api), which no registry serves and which is not
// rebuilt here: only the log that the plug-in calls, writing one line a call to standard output.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// The host's context for the plug-in.
    /// </summary>
    public static class PluginContext
    {
        /// <summary>
        /// The host's log.
        /// </summary>
        public static ILog Log { get; } = new ConsoleLog();

        private class ConsoleLog : ILog
        {
            public void Info(string message) => Console.WriteLine("INFO " + message);

            public void Warn(string message) => Console.WriteLine("WARN " + message);

            public void Error(string message) => Console.WriteLine("ERROR " + message);

            public void Error(string message, Exception exception) => Console.WriteLine("ERROR " + message + " " + exception);
        }
    }

    /// <summary>
    /// The host's log, by level.
    /// </summary>
    public interface ILog
    {
        void Info(string message);

        void Warn(string message);

        void Error(string message);

        void Error(string message, Exception exception);
    }
}
