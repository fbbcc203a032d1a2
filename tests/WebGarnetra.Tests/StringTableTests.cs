/*
 * Checks two string lookups. aaConvert turns true and false into two fixed texts. Each
 * DecodeString method of WebContext must return a value for every literal id that a DecodeString
 * call in the src tree passes it, and must throw KeyNotFoundException for id 0.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;
using Xunit;

namespace WebGarnetra.Tests;

public class StringTableTests
{
    [Fact]
    public void AaConvertTurnsTrueAndFalseIntoItsTwoTexts()
    {
        IValueConverter converter = new aaConvert();
        Assert.Equal("已审核", converter.Convert(true, typeof(string), null, CultureInfo.CurrentCulture));
        Assert.Equal("未审核", converter.Convert(false, typeof(string), null, CultureInfo.CurrentCulture));
    }

    [Fact]
    public void TheTableAnswersEveryIdTheSourcesUseAndThrowsOnAnUnknownOne()
    {
        var decode = new Dictionary<string, Func<int, string>>
        {
            ["A"] = WebContext.DecodeStringA, ["B"] = WebContext.DecodeStringB, ["C"] = WebContext.DecodeStringC,
            ["D"] = WebContext.DecodeStringD, ["E"] = WebContext.DecodeStringE,
        };
        // Walks up from the test output folder until a parent holds a src directory, so the scan
        // reads the real sources wherever the tests are built.
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(root.FullName, "src"))) root = root.Parent;
        // Collects every literal call such as DecodeStringB(12) in the sources; group 1 picks the
        // method and group 2 the id. A call whose argument is not a plain number is not matched.
        var calls = Directory.EnumerateFiles(Path.Combine(root.FullName, "src"), "*.cs", SearchOption.AllDirectories)
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"DecodeString([A-E])\((\d+)\)")).ToList();

        Assert.NotEmpty(calls);
        foreach (Match call in calls)
            Assert.NotNull(decode[call.Groups[1].Value](int.Parse(call.Groups[2].Value)));
        foreach (var method in decode.Values)
            Assert.Throws<KeyNotFoundException>(() => method(0));
    }
}
