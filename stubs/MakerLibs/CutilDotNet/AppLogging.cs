// Stand-in for the maker's CutilDotNet library (CutilDotNet.Util.AppLogging): the application log.
// No log window is here, so every entry is written as one line to standard error.
using System;
using CutilDotNet.Types;

namespace CutilDotNet.Util
{
    public static class AppLogging
    {
        static void Write(string kind, string text)
        {
            Console.Error.WriteLine(kind + ": " + text);
        }

        public static void LogWarning(string text) { Write("Warning", text); }

        public static void LogError(string text) { Write("Error", text); }

        // The two report channels of a consistency check, shown to the user in the CAD program.
        public static void LogErrorMessage(string text) { Write("ErrorMessage", text); }

        public static void LogWarningMessage(string text) { Write("WarningMessage", text); }

        public static void LogRC(ErrorType errorType, string text) { Write("RC " + errorType, text); }
    }

    public static class ExceptionHandler
    {
        // Logs the exception; the caller goes on.
        public static void Log(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
        }
    }
}
