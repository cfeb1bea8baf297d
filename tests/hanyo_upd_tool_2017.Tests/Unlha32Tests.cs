/*
 * Calls Unlha32Utility.Unlha with command lines that list and extract a sample archive. It also
 * checks the return code and the message for a missing archive.
 */
using System;
using System.IO;
using hanyo_upd_tool_2017.Utility;
using Xunit;

namespace hanyo_upd_tool_2017.Tests
{
public class Unlha32Tests
{
    private static readonly string Archive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sample.lzh");

    private static int Run(string commandLine, out string output)
    {
        // The output buffer is 1024 NUL characters passed together with its length. Trailing NULs
        // are trimmed after the call.
        output = new string('\0', 1024);
        int result = Unlha32Utility.Unlha(0, ref commandLine, ref output, output.Length);
        output = output.TrimEnd('\0');
        return result;
    }

    [Fact]
    public void ListsAndExtractsArchive()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        string output;

        Assert.Equal(0, Run("l \"" + Archive + "\"", out output));
        Assert.Contains("hello.txt", output);
        // A command with xw= and dir is expected to extract hello.txt into dir, with "hello lzh"
        // and a newline as its content.
        Assert.Equal(0, Run("xw=\"" + dir + "\" \"" + Archive + "\"", out output));
        Assert.Equal("hello lzh\n", File.ReadAllText(Path.Combine(dir, "hello.txt")));
        // UnlhaGetRunning is expected to return 0 once the calls are done.
        Assert.Equal(0, Unlha32Utility.UnlhaGetRunning());
    }

    [Fact]
    public void MissingArchiveFailsWithMessage()
    {
        string output;

        // A missing archive is expected to give a nonzero result and output that names the
        // archive.
        Assert.NotEqual(0, Run("l missing.lzh", out output));
        Assert.Contains("missing.lzh", output);
    }
}

}
