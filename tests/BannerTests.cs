/*
 * Runs Program.Main with only Ranged selected and checks, through the captured console output,
 * that only Ranged's banner is shown.
 */
using System;
using System.IO;
using Xunit;

public class BannerTests
{
    [Fact]
    public void OnlyTheSelectedFormationKeepsItsBanner()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(new[] { "Ranged" });
        Assert.Equal("Infantry: hidden\nRanged: shown\nCavalry: hidden\n", output.ToString());
    }
}
