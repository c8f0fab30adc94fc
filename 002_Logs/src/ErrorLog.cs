using System;
using System.IO;
namespace Logs
{
    public static class ErrorLog
    {
        public static void WriteLine(Exception ex, string function)
        {
            // ex.Data.ToString() gives the collection's type name, not its entries.
            string str = DateTime.Now.ToString() + "\t" + ex.Message + " - " + ex.Data.ToString() + "\t" + function;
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
                    using (StreamWriter writer = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "Logs\\" + AppDomain.CurrentDomain.FriendlyName + "\\ErrorLog.log", true))
                        writer.WriteLine(str);
                    break;

                }
                catch (IOException)
                {
                    counter++;
                    if (counter > 5)
                        break;

                    continue;
                }
            }
        }
    }
}
