/*
 * Writes timestamped console messages, printing each only when the shared static Level is at or
 * below that message's severity.
 */
using System;

namespace HostInfos2024
{
    public static class SLogger
    {

        /// <summary>
        /// Shared by all callers; setting it to Lv_Error (5) silences Debug (2) and Info (3) calls.
        /// </summary>
        public static LogLevel Level = LogLevel.Lv_Info;

        public static void Debug(string text)
        {
            if (Level <= LogLevel.Lv_Debug)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff") + " " + "SLogger : DEBUG" + " " + text);

        }

        public static void Info(string text)
        {
            if (Level <= LogLevel.Lv_Info)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff") + " " + "SLogger : INFO" + " " + text);

        }

        public static void Error(string text)
        {
            if (Level <= LogLevel.Lv_Error)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff") + " " + "SLogger : ERROR" + " " + text);
        }
    }
    public enum LogLevel
    {
        /// <summary>
        /// Values rise with severity from 1, and the &lt;= checks rely on this order.
        /// </summary>
        Lv_Trace = 1,
        Lv_Debug,
        Lv_Info,
        Lv_Warn,
        Lv_Error,
        lv_fatal,
    };
}
