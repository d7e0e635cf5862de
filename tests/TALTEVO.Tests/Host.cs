using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test again in a mono process of its own started from this folder. The form takes
/// Application.StartupPath from the process's first argument, and under the test host that is
/// the host's folder; started from here it is the folder that holds TALTEVO.exe and as.exe,
/// as when the program is started by hand.
/// </summary>
static class Host
{
    const string Child = "TALTEVO_TEST_CHILD";

    /// <summary>The project's stubs folder, found upwards from this program's folder.</summary>
    public static readonly string Stubs = FindStubs(Path.GetDirectoryName(new Uri(typeof(Host).Assembly.CodeBase).LocalPath));

    static string FindStubs(string dir) => Directory.Exists(Path.Combine(dir, "stubs")) ? Path.Combine(dir, "stubs") : FindStubs(Path.GetDirectoryName(dir));

    /// <summary>In the test process: runs the test in the child and returns true.</summary>
    public static bool Relaunch(object test, [System.Runtime.CompilerServices.CallerMemberName] string method = null)
    {
        if (Environment.GetEnvironmentVariable(Child) != null)
        {
            return false;
        }
        var start = new ProcessStartInfo("mono", "--debug \"" + new Uri(typeof(Host).Assembly.CodeBase).LocalPath + "\" " + test.GetType().FullName + " " + method)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.EnvironmentVariables[Child] = "1";
        // As stubs/run-taltevo.sh starts the program: the pty shim preloaded, stubs/ on the PATH.
        start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Stubs, "ptyshim", "ptyshim.so");
        start.EnvironmentVariables["PATH"] = Stubs + ":" + Environment.GetEnvironmentVariable("PATH");
        using (Process p = Process.Start(start))
        {
            var output = p.StandardOutput.ReadToEndAsync();
            var errors = p.StandardError.ReadToEndAsync();
            // A window left waiting for an answer would hold the run forever.
            bool ended = p.WaitForExit(120000);
            if (!ended)
            {
                p.Kill();
            }
            // A process the test started may still hold the output open.
            System.Threading.Tasks.Task.WaitAll(new[] { output, errors }, 5000);
            Assert.True(ended && p.ExitCode == 0, (ended ? "" : "timed out\n")
                + (output.IsCompleted ? output.Result : "") + (errors.IsCompleted ? errors.Result : ""));
        }
        return true;
    }

    [STAThread]
    static int Main(string[] args)
    {
        Type type = typeof(Host).Assembly.GetType(args[0]);
        object test = Activator.CreateInstance(type);
        try
        {
            type.GetMethod(args[1]).Invoke(test, null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
            return 1;
        }
        finally
        {
            (test as IDisposable)?.Dispose();
        }
    }
}
