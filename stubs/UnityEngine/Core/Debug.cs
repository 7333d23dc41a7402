// Stand-in for Unity's UnityEngine.Debug, ILogger and LogType: the game's log goes to standard output (warnings and
// errors marked as such) and to Application.logMessageReceived; Debug.unityLogger.logEnabled = false silences it.
using System;
using System.Globalization;

namespace UnityEngine
{
    public enum LogType
    {
        /// <summary>
        /// Unity's LogType also has Assert = 1, which this stub leaves out.
        /// </summary>
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public interface ILogger
    {
        /// <summary>
        /// Unity's ILogger also has filterLogType, logHandler and the Log methods; this stub has
        /// only logEnabled.
        /// </summary>
        bool logEnabled { get; set; }
    }

    internal sealed class StandInLogger : ILogger
    {
        public bool logEnabled { get; set; } = true;
    }

    public static class Debug
    {
        private static readonly StandInLogger logger = new StandInLogger();

        public static ILogger unityLogger
        {
            get { return logger; }
        }

        // The stand-in runs as a release build.
        public static bool isDebugBuild
        {
            get { return false; }
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Write(LogType.Warning, Format(format, args));
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, Format(format, args));
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        private static string Format(string format, object[] args)
        {
            // With no arguments the format is returned unchanged, so doubled braces stay doubled,
            // unlike string.Format.
            return args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private static void Write(LogType type, object message, string stackTrace = "")
        {
            if (!logger.logEnabled)
            {
                return;
            }
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? string.Empty : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
            Console.Out.WriteLine(prefix + text + (stackTrace.Length > 0 ? Environment.NewLine + stackTrace : string.Empty));
            Application.RaiseLog(text, stackTrace, type);
        }

        internal static void Reset()
        {
            logger.logEnabled = true;
        }
    }
}
