/*
 * Runs the example program on scripted frames, one per input line, and checks one printed column
 * against expected values.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    static string Run(string keys, int column) {
        Time.time = 0;
        Console.SetIn(new StringReader(keys));
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(Movement).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        // Each frame prints three tokens, so i % 3 selects column 0 for vertical velocity, 1 for Z
        // rotation or 2 for platform height.
        return string.Join(' ', output.ToString().Trim().Split().Where((_, i) => i % 3 == column));
    }

    [Fact]
    public void Jump() => Assert.Equal("0 20 20 20 20 40", Run("m\n\nm\ng\nm\n\n", 0));

    [Fact]
    public void Turn() => Assert.Equal("2 4 2", Run("a\na\nd\n", 1));

    [Fact]
    public void StandUp() {
        Assert.Equal("2 2 0", Run("a\ns\n\n", 1));
        Assert.EndsWith("0 20", Run("s" + new string('\n', 27), 0));
    }

    [Fact]
    public void Swing() => Assert.Matches("^0.50 .* 1.00 .* 0.00$", Run(new string('\n', 76), 2));
}
