/*
 * Checks that DebugLog and ErrorLog each add exactly one tab-separated line to their files under
 * Logs/<app name> beside the binaries. A debug line is written only when its flag is true.
 */
using System;
using System.IO;
using Logs;
using Xunit;

public class LogsTests
{
    static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", AppDomain.CurrentDomain.FriendlyName);

    static string[] Lines(string name)
    {
        string path = Path.Combine(Folder, name);
        return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
    }

    [Fact]
    public void DebugLogAppendsOnlyWhenDebug()
    {
        // The log files persist across tests and runs, so only the growth from this count is
        // asserted.
        int before = Lines("DebugLog.log").Length;
        DebugLog.WriteLine("debug info", "DebugFunction", true);
        string[] lines = Lines("DebugLog.log");
        Assert.Equal(before + 1, lines.Length);
        Assert.EndsWith("\tdebug info\tDebugFunction", lines[lines.Length - 1]);

        DebugLog.WriteLine("skipped", "DebugFunction", false);
        Assert.Equal(before + 1, Lines("DebugLog.log").Length);
    }

    [Fact]
    public void ErrorLogAppendsMessageDataAndFunction()
    {
        int before = Lines("ErrorLog.log").Length;
        var ex = new InvalidOperationException("it broke");
        ex.Data["study"] = 42;
        ErrorLog.WriteLine(ex, "ErrorFunction");
        string[] lines = Lines("ErrorLog.log");
        Assert.Equal(before + 1, lines.Length);
        // Entries from the exception's Data follow the message as key=value after " - ", and the
        // function name comes last after a tab.
        Assert.EndsWith("\tit broke - study=42\tErrorFunction", lines[lines.Length - 1]);
    }
}
