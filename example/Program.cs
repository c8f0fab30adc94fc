/*
 * Exercises the AET alias store and both logs from a fresh AETs.ini: it saves two aliases plus a
 * repeat, lists them, deletes one and lists again, then writes debug and error log lines and
 * prints where the files sit.
 */
using System;
using System.IO;
using AETs;
using Logs;

string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini");
File.Delete(ini);

Console.WriteLine("save pacs: " + aets.save("pacs", "PACS_AET"));
Console.WriteLine("save ct: " + aets.save("ct", "CT_AET"));
// The alias pacs is already taken, so this save should print False and keep PACS_AET.
Console.WriteLine("save pacs again: " + aets.save("pacs", "OTHER_AET"));
Console.WriteLine("AETExists ct: " + aets.AETExists("ct"));
PrintList();
aets.delete("pacs");
Console.WriteLine("after delete pacs:");
PrintList();

DebugLog.WriteLine("example started", "Main", true);
DebugLog.WriteLine("not written", "Main", false);
try
{
    throw new InvalidOperationException("example error");
}
catch (Exception ex)
{
    ErrorLog.WriteLine(ex, "Main");
}

Console.WriteLine("AETs.ini: " + ini);
Console.WriteLine("logs: " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName));

void PrintList()
{
    foreach (var kvp in aets.load())
        Console.WriteLine("  " + kvp.Key + " = " + kvp.Value);
}
