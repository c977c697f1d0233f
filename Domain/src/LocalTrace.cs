/*
 * Sends log text and exception reports to System.Diagnostics.Trace. ShowError and LogError both
 * reach TraceData at the Error level. TraceData runs string.Format only when arguments are
 * supplied, then calls the Trace method that matches the level. TraceException builds one error
 * message from a location label, the exception, and at most one inner exception.
 */
using System;

namespace Domain
{
    public class LocalTrace
    {
        static GameState _gameState;
        /// <summary>
        /// Debug and Low have the same value as Information, and Important has the same value as
        /// Warning, so TraceData handles them exactly like those levels.
        /// </summary>
        public enum ErrorLevel { Information, Warning, Error, Critical, Debug = Information, Important = Warning, Low = Information };

        public static void ShowError(string txt, params object[] args)
        {
            TraceData(ErrorLevel.Error, txt, args);
        }

        public static void ShowError(string txt)
        {
            // The null binds as the whole params array, so args is null and txt is traced as
            // written, with braces left uninterpreted.
            ShowError(txt, null);
        }

        /// <summary>
        /// Traces txt at the Error level.
        /// </summary>
        public static void LogError(string txt)
        {
            TraceData(ErrorLevel.Error, txt);
        }

        public static void SetGameState(GameState gs)
        {
            _gameState = gs;
        }

        public static void TraceData(ErrorLevel lev, string txt, object[] args= null)
        {
            if (lev == ErrorLevel.Information)
            {
                // Formatting runs only when args is non-null; if args is non-null, a placeholder
                // index beyond its length makes string.Format throw a FormatException.
                if (args != null)
                {
                    txt = string.Format(txt, args);
                }
                System.Diagnostics.Trace.TraceInformation(txt);
            }
            else if (lev == ErrorLevel.Warning)
            {
                if (args != null)
                {
                    txt = string.Format(txt, args);
                }
                System.Diagnostics.Trace.TraceWarning(txt);
            }
            else if (lev == ErrorLevel.Error)
            {
                if (args != null)
                {
                    txt = string.Format(txt, args);
                }
                System.Diagnostics.Trace.TraceError(txt);
            }
        }

        public static void TraceException(Exception e, string loc)
        {
            // A null exception produces no output.
            if (e == null) return;
            if (string.IsNullOrEmpty(loc))
                loc = "";

            try
            {
                // For loc "Load" the text starts "Loc: Load", then a newline, the message, " --",
                // another newline and the stack trace.
                string msg = "Loc: " + loc + "\n" + e.Message + " --\n" + e.StackTrace;
                // Only the first inner exception is appended; any deeper chain is not walked.
                if (e.InnerException != null)
                {
                    msg += "\n\nInner: " + e.InnerException.Message + " --\n" + e.InnerException.StackTrace;
                }
                // A failure while building or writing the message is caught below and does not
                // reach the caller.
                System.Diagnostics.Trace.TraceError(msg);
            }
            catch (Exception)
            { }
        }
    }
}
