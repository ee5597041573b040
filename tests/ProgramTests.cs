/*
 * Checks a program that turns a hex-digit argument into bytes written to MOD.obj in the current
 * folder, by calling its real entry point inside a fresh temporary folder and then reading the
 * file or catching the thrown exception.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static string NewFolder()
    {
        // A random name gives each test its own empty folder.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    // Runs the program's real Main with the given argument, with folder as the current folder.
    static void RunMain(string folder, string argument)
    {
        string previous = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new[] { argument } });
        }
        catch (TargetInvocationException e)
        {
            // Unwraps the reflection wrapper so Assert.Throws sees the program's own exception
            // type.
            throw e.InnerException;
        }
        finally
        {
            // Restoring the previous folder keeps later tests unaffected.
            Environment.CurrentDirectory = previous;
        }
    }

    [Fact]
    public void MixedCaseHexIsWrittenAsBytes()
    {
        string folder = NewFolder();
        RunMain(folder, "0aFF3f7B");
        // Each pair of hex digits becomes one byte, whatever its case.
        Assert.Equal(new byte[] { 0x0a, 0xff, 0x3f, 0x7b }, File.ReadAllBytes(Path.Combine(folder, "MOD.obj")));
    }

    [Fact]
    public void BadDigitsThrowAndWriteNoFile()
    {
        string folder = NewFolder();
        // Three digits leave the last one without a partner.
        Assert.Throws<ArgumentOutOfRangeException>(() => RunMain(folder, "0aF"));
        Assert.Throws<FormatException>(() => RunMain(folder, "0a1x"));
        Assert.Throws<FormatException>(() => RunMain(folder, "0ax1"));
        // No failing run left a file behind.
        Assert.False(File.Exists(Path.Combine(folder, "MOD.obj")));
    }
}
