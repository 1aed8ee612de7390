/*
 * Prints messages prefixed with the context to the console; each method compares the logger's
 * threshold with its own severity, and the constructor fixes the threshold at Lv_Info.
 */
using System;

namespace HostInfos2024
{
    public class Logger
    {
        public enum LogLevel
        {
            Lv_Trace=1,
            Lv_Debug,
            Lv_Info,
            Lv_Warn,
            Lv_Error,
            lv_fatal
        };
        string Context { get; set; }
        LogLevel Level { get; set; }

        public void Debug (string text)
        {
            // The constructor sets the threshold to Lv_Info, which is above Lv_Debug, so this
            // check fails and nothing is printed.
            if (this.Level <= LogLevel.Lv_Debug)
            {
                Console.WriteLine(this.Context + " : " + text); 
            }
        }

        public void Info (string text)
        {
            if (this.Level <= LogLevel.Lv_Info)
            {
                Console.WriteLine(this.Context + " : " + text);
            }
        }

        public void Error(string text)
        {
            if (this.Level <= LogLevel.Lv_Error)
            {
                Console.WriteLine(this.Context + " : ERROR " + text);
            }
        }
        public Logger (string context)
        {
            this.Context = context;
            this.Level = LogLevel.Lv_Info;
        }
    }
}
