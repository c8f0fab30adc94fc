/*
 * Appends one line per exception, with its time, message, Data entries and the caller-supplied
 * function text, to ErrorLog.log under Logs\<FriendlyName> in the application base directory,
 * retrying the write when the file cannot be opened.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
namespace Logs
{
    public static class ErrorLog
    {
        public static void WriteLine(Exception ex, string function)
        {
            // Data entries follow the message as key=value pairs joined by commas, so Data {Id: 7,
            // Step: load} gives "msg - Id=7, Step=load"; with no entries the message ends in " -
            // ".
            string str = DateTime.Now.ToString() + "\t" + ex.Message + " - " + string.Join(", ", ex.Data.Cast<DictionaryEntry>().Select(e => e.Key + "=" + e.Value)) + "\t" + function;
            // Creating the folder first keeps the StreamWriter from throwing
            // DirectoryNotFoundException, which would not be retried.
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName)))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName));
            }

            // Six attempts at most; non-IO exceptions propagate to the caller.
            int counter = 0;
            while (true)
            {
                try
                {
                    // The true argument appends, keeping earlier lines, and disposing the writer
                    // on each attempt closes the file before the next try.
                    using (StreamWriter writer = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName, "ErrorLog.log"), true))
                        writer.WriteLine(str);
                    break;

                }
                catch (IOException)
                {
                    counter++;
                    if (counter > 5)
                        break;

                    // Retries at once with no delay.
                    continue;
                }
            }
        }
    }
}
