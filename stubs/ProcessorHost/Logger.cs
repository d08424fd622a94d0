// Stand-in for the processor host's logger (SxL.Common): writes each entry to the console.
namespace SxL.Common
{
    using System;
    using System.Linq;

    /// <summary>
    /// The category a log entry belongs to.
    /// </summary>
    public enum LogCategory
    {
        Processor,
    }

    /// <summary>
    /// Writes log entries to the console. A first string argument with more after it is a format.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Logs an error.
        /// </summary>
        public static void LogError(LogCategory category, params object[] args) => Write("ERROR", category, args);

        /// <summary>
        /// Logs information.
        /// </summary>
        public static void LogInfo(LogCategory category, params object[] args) => Write("INFO", category, args);

        /// <summary>
        /// Logs a debug message.
        /// </summary>
        public static void LogDebug(LogCategory category, params object[] args) => Write("DEBUG", category, args);

        private static void Write(string level, LogCategory category, object[] args)
        {
            var message = args.Length > 1 && args[0] is string format
                ? string.Format(format, args.Skip(1).ToArray())
                : string.Join(" ", args);
            Console.WriteLine($"{level} [{category}] {message}");
        }
    }
}
