/*
 * Checks the alias store through its plain-text AETs.ini file, where each line holds alias and AET
 * joined by a semicolon. The tests cover appending, refusing a taken alias, lookups, deleting one
 * alias and parsing lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AETs;
using Xunit;

public class AETsTests
{
    static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AETs.ini");

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with no file; File.Delete
    /// does not throw when the file is absent.
    /// </summary>
    public AETsTests()
    {
        File.Delete(Ini);
    }

    [Fact]
    public void SaveCreatesTheFileAppendsAndRefusesATakenAlias()
    {
        Assert.True(aets.save("pacs", "PACS_AET"));
        Assert.True(File.Exists(Ini));
        Assert.True(aets.save("ct", "CT_AET"));
        Assert.Equal(new[] { "pacs;PACS_AET", "ct;CT_AET" }, File.ReadAllLines(Ini));

        Assert.False(aets.save("pacs", "OTHER"));
        Assert.Equal(new[] { "pacs;PACS_AET", "ct;CT_AET" }, File.ReadAllLines(Ini));
    }

    [Fact]
    public void LookUpFindsSavedAliases()
    {
        aets.save("pacs", "PACS_AET");
        aets.save("ct", "CT_AET");

        Assert.Equal(new Dictionary<string, string> { { "pacs", "PACS_AET" }, { "ct", "CT_AET" } }, aets.load());
        Assert.True(aets.AETExists("ct"));
        Assert.False(aets.AETExists("mr"));
    }

    [Fact]
    public void DeleteRemovesOnlyTheNamedAliasAndKeepsAnEmptyOne()
    {
        aets.save("", "EMPTY_AET");
        aets.save("pacs", "PACS_AET");
        aets.save("ct", "CT_AET");

        aets.delete("pacs");
        Assert.Equal(new[] { ";EMPTY_AET", "ct;CT_AET" }, File.ReadAllLines(Ini));

        // An empty alias is expected to survive a delete of "", leaving the file unchanged.
        aets.delete("");
        Assert.Equal(new[] { ";EMPTY_AET", "ct;CT_AET" }, File.ReadAllLines(Ini));
    }

    [Fact]
    public void LoadKeepsTheFirstTwoPartsAndNeedsTheFile()
    {
        // With no file at all, load is expected to throw rather than return an empty map.
        Assert.Throws<FileNotFoundException>(() => aets.load());

        // A line with three parts should map A to B, with the trailing C dropped.
        File.WriteAllText(Ini, "A;B;C\n");
        Assert.Equal("B", aets.load()["A"]);
    }
}
