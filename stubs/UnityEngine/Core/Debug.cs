// Stand-in for Unity's UnityEngine.Debug, ILogger and LogType: the game's log goes to standard output (warnings and
// errors marked as such) and to Application.logMessageReceived; Debug.unityLogger.logEnabled = false silences it. A
// *Format call whose format string does not fit its arguments logs the format string as it is.
using System;
using System.Globalization;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }

        LogType filterLogType { get; set; }

        void Log(LogType logType, object message);

        void LogFormat(LogType logType, string format, params object[] args);

        void LogException(Exception exception);
    }

    internal sealed class StandInLogger : ILogger
    {
        public StandInLogger()
        {
            logEnabled = true;
            filterLogType = LogType.Log;
        }

        public bool logEnabled { get; set; }

        // Messages less severe than this are dropped (Log lets everything through).
        public LogType filterLogType { get; set; }

        public void Log(LogType logType, object message)
        {
            Write(logType, message == null ? "Null" : message.ToString(), string.Empty);
        }

        public void LogFormat(LogType logType, string format, params object[] args)
        {
            Write(logType, Format(format, args), string.Empty);
        }

        public void LogException(Exception exception)
        {
            if (exception == null)
            {
                return;
            }
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        private static string Format(string format, object[] args)
        {
            if (format == null)
            {
                return "Null";
            }
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                return format;
            }
        }

        private static int Severity(LogType type)
        {
            switch (type)
            {
                case LogType.Log: return 0;
                case LogType.Warning: return 1;
                case LogType.Assert: return 2;
                default: return 3;
            }
        }

        private void Write(LogType type, string message, string stackTrace)
        {
            if (!logEnabled || Severity(type) < Severity(filterLogType))
            {
                return;
            }
            string prefix = type == LogType.Log ? string.Empty : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
            Console.Out.WriteLine(prefix + message + (stackTrace.Length > 0 ? Environment.NewLine + stackTrace : string.Empty));
            Application.RaiseLog(message, stackTrace, type);
        }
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
            logger.Log(LogType.Log, message);
        }

        public static void Log(object message, Object context)
        {
            logger.Log(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            logger.LogFormat(LogType.Log, format, args);
        }

        public static void LogWarning(object message)
        {
            logger.Log(LogType.Warning, message);
        }

        public static void LogWarning(object message, Object context)
        {
            logger.Log(LogType.Warning, message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            logger.LogFormat(LogType.Warning, format, args);
        }

        public static void LogError(object message)
        {
            logger.Log(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            logger.Log(LogType.Error, message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            logger.LogFormat(LogType.Error, format, args);
        }

        public static void LogException(Exception exception)
        {
            logger.LogException(exception);
        }

        public static void LogException(Exception exception, Object context)
        {
            logger.LogException(exception);
        }

        internal static void Reset()
        {
            logger.logEnabled = true;
            logger.filterLogType = LogType.Log;
        }
    }
}
