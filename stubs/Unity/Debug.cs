// Stand-in for the Unity engine (UnityEngine): Debug, writing to the console, and Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Write(LogType.Warning, string.Format(format, args));
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            // Only exceptions carry a stack trace here, unlike Unity, which also passes one for
            // plain logs when stack traces are enabled for that log type.
            Application.RaiseLog(text, message is Exception e ? e.StackTrace ?? "" : "", type);
            switch (type)
            {
                case LogType.Log:
                    Console.WriteLine(text);
                    break;
                case LogType.Warning:
                    Console.WriteLine("Warning: " + text);
                    break;
                default:
                    Console.Error.WriteLine(type + ": " + text);
                    break;
            }
        }
    }
}
