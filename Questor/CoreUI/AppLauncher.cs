/*
 * Starts external programs, files, URLs and Explorer windows for the UI, and turns failures into
 * message boxes or log entries instead of exceptions. Tool and document names are resolved against
 * the folder of the running executable by FullyQualifiedToolFileName. They then go to
 * Process.Start through LaunchApplication, which shows errors to the user, or
 * OpenFileWithDefaultApp, which logs errors and reports false so its caller can show its own
 * message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using log4net;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.CoreUI
{
  public static class AppLauncher
  {
    private static readonly ILog _log = LogManager.GetLogger(typeof(AppLauncher));
    /// <summary>
    /// Read once when the type is initialised, so a later change to the logger's error level is not
    /// picked up.
    /// </summary>
    private static readonly bool _loggingEnabledError = _log.IsErrorEnabled;

    public static void LaunchApplicationTool(string fileName, string failureMessage, IWin32Window owner)
    {
      // No arguments are passed, so LaunchApplication takes the single-argument Process.Start
      // form.
      LaunchApplication(FullyQualifiedToolFileName(fileName), null, failureMessage, owner);
    }

    public static void LaunchFileDefaultApplication(string fileName, string fileNotFoundMessage, string failedMessage,
      IWin32Window parent)
    {
      string filePath = FullyQualifiedToolFileName(fileName);

      // A missing file gets its own message before any start is attempted; a file that exists but
      // fails to open gets the second message.
      if (!File.Exists(filePath))
      {
        MessageBox.Show(parent, fileNotFoundMessage, Application.ProductName, MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
      else
      {
        if (!OpenFileWithDefaultApp(filePath))
        {
          MessageBox.Show(parent, failedMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    public static void OpenHelpFile(IWin32Window owner)
    {
      // The not-found case and the failed case show the same text.
      LaunchFileDefaultApplication(ApplicationInfo.HelpFile, "Unable to find help file.", "Unable to find help file.",
        owner);
    }

    public static void OpenUrl(string url, IWin32Window owner)
    {
      // An empty argument string takes the single-argument Process.Start path, handing the URL
      // over as the program to start.
      LaunchApplication(url, string.Empty, "Unable to start browser", owner);
    }

    public static void LaunchNotepad(string fileToOpen, IWin32Window owner)
    {
      if (String.IsNullOrEmpty(fileToOpen))
      {
        LaunchApplication("notepad.exe", null, "Unable to start Notepad", owner);
      }
      else
      {
        // A missing file only triggers a notice; Notepad is still started with that name
        // afterwards.
        if (!File.Exists(fileToOpen))
        {
          MessageBox.Show(owner, "Could not find file " + fileToOpen);
        }

        LaunchApplication("notepad.exe", fileToOpen, "Unable to start Notepad", owner);
      }
    }

    public static void ExploreFrom(string folder)
    {
      try
      {
        ProcessStartInfo procInfo = new ProcessStartInfo();
        procInfo.FileName = "explorer.exe";
        procInfo.Arguments = "/e, " + folder;
        procInfo.Arguments = folder;
        // ErrorDialog is off and the catch below is empty, so any failure to open the folder
        // passes without a message; the final argument is the folder path alone.
        procInfo.ErrorDialog = false;
        procInfo.WindowStyle = ProcessWindowStyle.Normal;
        procInfo.WorkingDirectory = folder;
        procInfo.UseShellExecute = true;
        Process.Start(procInfo);
      }
      catch
      {
      }
    }

    public static string FullyQualifiedToolFileName(string fileName)
    {
      // GetDirectoryName returns null for a root path, and the empty-string fallback makes
      // Path.Combine return fileName unchanged. Example: executable C:\App\q.exe with "tool.exe"
      // gives C:\App\tool.exe, while a rooted fileName comes back as is.
      return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)??string.Empty, fileName);
    }

    private static void LaunchApplication(string program, string arguments, string failureMessage, IWin32Window owner)
    {
      try
      {
        // Null and empty arguments both take the one-parameter overload.
        if (String.IsNullOrEmpty(arguments))
        {
          Process.Start(program);
        }
        else
        {
          Process.Start(program, arguments);
        }
      }
      catch (Exception)
      {
        // Every exception, including a missing program, ends in this message box and nothing is
        // rethrown.
        MessageBox.Show(owner, failureMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private static bool OpenFileWithDefaultApp(string fileToOpen)
    {
      try
      {
        Process.Start(fileToOpen);
        return true;
      }
      catch (Exception ex)
      {
        // Logs only if error logging was enabled at type initialisation; either way the caller
        // gets false.
        if (_loggingEnabledError)
        {
          _log.Error(string.Format("Failed to open '{0}' with default application ({1})", fileToOpen, ex.Message));
        }
      }

      return false;
    }
  }
}
