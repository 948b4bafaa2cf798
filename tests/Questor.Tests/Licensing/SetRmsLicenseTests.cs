/*
 * Runs the SetRmsLicense program under mono as a child process and checks both what it prints and
 * what it leaves in the licence configuration file. Run points the program at a file through the
 * LICENSENATIVE_CONFIG environment variable, collects its output, and fails the test on a timeout
 * or a non-zero exit. Each test makes its own temporary file name and deletes the file in a
 * finally block, so no two tests share a file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Questor.Tests.Licensing
{
    /// <summary>SetRmsLicense run from the command line writes the licence configuration file.</summary>
    public class SetRmsLicenseTests
    {
        /// <summary>
        /// Returns the program's standard output. Standard error is read only so that its text can
        /// be the failure message when the exit code is not zero.
        /// </summary>
        private static string Run(string configurationFile, params string[] arguments)
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetRmsLicense.exe");
            // The program path is quoted so that a base directory with spaces stays one argument.
            // The arguments are joined with single spaces.
            var start = new ProcessStartInfo("mono", "\"" + program + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["LICENSENATIVE_CONFIG"] = configurationFile;
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string errors = process.StandardError.ReadToEnd();
                // The program gets 60000 ms, one minute, before the test fails.
                Assert.True(process.WaitForExit(60000));
                Assert.True(process.ExitCode == 0, errors);
                return output;
            }
        }

        [Fact]
        public void WritesTheServerGivenOnTheCommandLine()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            try
            {
                // With two AddServer arguments, the test expects only the last one, licserver2, to
                // end up in the file.
                string output = Run(file, "AddServer=licserver1", "AddServer=licserver2");

                Assert.Contains("The license server address in the configuration file is now licserver2", output);
                Assert.Equal(new[] { "QUESTOR_CONTACT_SERVER=licserver2" }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReplacesTheServerAndKeepsTheOtherLines()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            try
            {
                // The file is seeded with another application's line, which must keep its place
                // while only the QUESTOR line's value changes.
                File.WriteAllLines(file, new[] { "OTHERAPP_CONTACT_SERVER=keep", "QUESTOR_CONTACT_SERVER=old" });

                Run(file, "AddServer=no-net");

                Assert.Equal(new[] { "OTHERAPP_CONTACT_SERVER=keep", "QUESTOR_CONTACT_SERVER=no-net" }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
