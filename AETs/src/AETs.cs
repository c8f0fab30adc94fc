/*
 * Keeps alias-to-AET pairs in an AETs.ini file in the application's base directory, one
 * "alias;aet" line each. save appends a pair, creating the file if it is absent, and refuses an
 * alias already present by calling AETExists, which reads the whole file through load. delete
 * reads every pair and then rewrites the file without the named alias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace AETs
{
    public class aets
    {
        public static bool save(string alias, string aet)
        {
          if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
          {
           // This check runs only once the file is known to exist, because load opens it for
           // reading; returning false leaves the file unchanged.
           if (AETExists(alias)) { return false; }
           using (StreamWriter w = File.AppendText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
           {
             w.WriteLine(alias + ";" + aet);
           }
          }
          else
          {
           // With no file yet there is nothing to check for duplicates, and this StreamWriter
           // creates the file.
           using (StreamWriter w = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
           {
             w.WriteLine(alias + ";" + aet);
           }
          }
          return true;
        }
        
        /// <summary>
        /// Check if an alias exists in the list.
        /// </summary>
        /// <param name="alias">Alias to check.</param>
        /// <returns>True if exists.</returns>
        public static bool AETExists(string alias)
        {
            if (load().ContainsKey(alias))
                return true;
            return false;
        }
        
        /// <summary>
        /// Return the list in a key-value pair. Key is the alias and the value is the AET.
        /// </summary>
        public static Dictionary<string, string> load()
        {
            string line;
            var AETList = new Dictionary<string, string>();
            using(StreamReader file = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
            {
                while ((line = file.ReadLine()) != null)
                {
                    // Field 0 becomes the alias key and field 1 the AET, and any text after a
                    // second ';' is dropped; for example "PACS;SRV1" gives key PACS and value
                    // SRV1.
                    string[] lineKV = line.Split(';');
                    AETList.Add(lineKV[0], lineKV[1]);
                }
            }
            return AETList;
        }
        
        /// <summary>
        /// Delete a alias from the list.
        /// </summary>
        /// <param name="alias">Alias to delete.</param>
        public static void delete(string alias)
        {
            string line;
            var AETList = new Dictionary<string, string>();
            using(StreamReader file = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
            {
                while ((line = file.ReadLine()) != null)
                {
                    string[] lineKV = line.Split(';');
                    AETList.Add(lineKV[0], lineKV[1]);
                }
            }
            // Opening without append truncates the file, so it is rebuilt from AETList, which was
            // read in full before this point.
            using (StreamWriter file = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini")))
            {
               foreach (KeyValuePair<string, string> kvp in AETList)
               {
                   // An empty alias never matches, so delete("") writes every pair back.
                   if (kvp.Key == alias && alias != "")
                   {
                     continue;
                   }
                   else
                   {
                     file.WriteLine(kvp.Key + ";" + kvp.Value);
                  }
               }
            }
        }
   }
}
