/*
 * Appends a timestamped, tab-separated entry to a log file under the application's base directory,
 * but only when the debug flag is set; a failed write is retried a few times, then the entry is
 * dropped.
 */
using System;
using System.IO;
namespace Logs
{
    public static class DebugLog
    {
        public static void WriteLine(string info, string function, bool isDebug)
        {
            if (!isDebug)
            {
                return;
            }
            string str = DateTime.Now.ToString() + "\t" + info + "\t" + function;

            // The folder is created first so the writer does not fail on a missing directory.
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName)))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName));
            }

            int counter = 0;
            while (true)
            {
                try
                {
                    // The writer opens in append mode.
                    using (StreamWriter writer = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName, "DebugLog.log"), true))
                    {
                        writer.WriteLine(str);
                    }
                    break;
                }
                catch (IOException)
                {
                    counter++;
                    // After the sixth failed attempt, counter reaches 6 and the loop gives up;
                    // retries run without delay.
                    if (counter > 5)
                        break;

                    continue;
                }
            }
        }
    }
}
