/*
 * Tests the log switch of the exception handler, the cleanup of log files by age, and Shift_JIS
 * byte counting and cutting.
 */
using System;
using System.IO;
using System.Windows.Forms;
using hanyo_upd_tool_2017.Errors;
using Norroto.Scat.Logger;
using Norroto.SCat.Core.Utility;
using Xunit;

namespace hanyo_upd_tool_2017.Tests
{
public class FrameworkTests
{
    [Fact]
    public void ExceptionHandlerLogsOnlyWhenExportLogIsSet()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        var exporting = new ExceptionHandlerEx{IsExportLog = true, LogFilePath = Path.Combine(dir, "on", "error.log")};
        var silent = new ExceptionHandlerEx{LogFilePath = Path.Combine(dir, "off", "error.log")};

        // Both handlers hooked Application.ThreadException in their constructors, so this one
        // exception reaches each of them and each one shows an error box.
        var captions = Dialogs.Accept(() => Application.OnThreadException(new InvalidOperationException("broken job")));

        Assert.Contains("エラー", captions);
        Assert.Contains("broken job", File.ReadAllText(exporting.LogFilePath));
        // IsExportLog defaults to false, so the silent handler creates neither its folder nor its
        // file.
        Assert.False(File.Exists(silent.LogFilePath));
    }

    [Fact]
    public void LogCleanRemovesOnlyOldFiles()
    {
        // Writing a line first creates the Log folder and today's file, which must survive the
        // cleanup.
        LogWriterUtility.LogWarn("test");
        string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
        string today = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log");
        string old = Path.Combine(dir, "20000101.log");
        File.WriteAllText(old, "");
        // The age is set through the write time, and 31 days is more than the 30 days kept.
        File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));

        LogWriterUtility.LogClean();

        Assert.False(File.Exists(old));
        Assert.True(File.Exists(today));
    }

    [Fact]
    public void ByteSubStringKeepsDoubleByteCharactersWhole()
    {
        Assert.Equal(5, SharedString.GetByteCount("aあい"));
        // Four bytes hold a and あ (1 + 2 bytes), while adding い would make 5.
        Assert.Equal("aあ", SharedString.ByteSubString("aあい", 4));
        Assert.Equal("aあい", SharedString.ByteSubString("aあい", 5));
    }
}

}
