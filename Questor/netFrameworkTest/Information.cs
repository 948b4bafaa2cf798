/*
 * Builds a plain-text diagnostic report about the machine, the runtime and the application's
 * install folder. InformationText gathers environment and registry details and lists the .exe and
 * .dll files of the application folder through FileInformation.FileInfo. It then appends every
 * special folder as resolved by both Environment and Environs. When no folder is given, it
 * searches upward from the current directory for the application executable. Most helpers catch
 * their own exceptions and write the error text into the report, so a failing probe yields a
 * partial report instead of stopping it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.netFrameworkTest
{
  internal static class Information
  {
    public static string InformationText(string PathToQuestor)
    {
      string EnvironmentData = GetEnvironmentData();
      string strQuestorFolder;

      string currentFolder = Directory.GetCurrentDirectory();

      // Null or empty means the folder is located from the current directory.
      if (String.IsNullOrEmpty(PathToQuestor))
      {
        strQuestorFolder = GetQuestorFolder(currentFolder);
      } 
      else
      {
        strQuestorFolder = PathToQuestor;
      }

      string fileInfoQuestorFolder = FileInfo(strQuestorFolder, "*.exe");
      string fileInfoDllsFolder = FileInfo(strQuestorFolder, "*.dll");

      string specialFolders = EnumerateSpecialFolders();

      // The "Folder" line reports the process's current directory, which can differ from the
      // folder whose files are listed.
      return EnvironmentData + Environment.NewLine + Environment.NewLine +
             "Folder " + currentFolder + Environment.NewLine + Environment.NewLine +
             fileInfoQuestorFolder + Environment.NewLine +
             Environment.NewLine + fileInfoDllsFolder + Environment.NewLine + specialFolders;
    }

    private static string GetEnvironmentData()
    {
      string sData = "";

      // One try covers all probes below, so the first one that throws ends this section; lines
      // gathered so far stay, followed by the exception text and stack trace.
      try
      {
        CultureInfo invariant = CultureInfo.InvariantCulture;
        sData += "Machine name:    " + Environment.MachineName + Environment.NewLine;
        sData += "User name:       " + Environment.UserName + Environment.NewLine;
        sData += "OS version:      " + Environment.OSVersion                                  + Environment.NewLine;
        sData += "OS 64 bit:       "     + Environment.Is64BitOperatingSystem.ToString(invariant) + Environment.NewLine;
        sData += ".NET runtime version:       " + Environment.Version                 +       Environment.NewLine;
        // These probes catch only FileNotFoundException; any other load failure propagates to this
        // method's catch.
        sData += "Is Framework v3 installed:  " +IsDotNetFramework30Installed().ToString(invariant)    + Environment.NewLine;
        sData += "Is Framework v3.5 installed:" +IsDotNetFramework35Installed().ToString(invariant)    + Environment.NewLine;
        sData += "Is Framework v3.5 SP1 installed:" + IsDotNetFramework35SP1Installed().ToString(invariant) + Environment.NewLine;

        sData += ".NET Framework versions installed:" + GetDotNetFrameworkVersionsInstalled() + Environment.NewLine;

        sData += "Current folder:  " + Environment.CurrentDirectory                           + Environment.NewLine;
        sData += "Can write to current folder:" + CanWriteToContainingFolder().ToString(invariant)+ Environment.NewLine;
        sData += "System folder:   " + Environment.GetFolderPath(Environment.SpecialFolder.System)  + Environment.NewLine;
        sData += "User folder:     "+ Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Environment.NewLine;
        sData += "Command line:    " + Environment.CommandLine                                 + Environment.NewLine;
        sData += "User interactive:"+ Environment.UserInteractive                              + Environment.NewLine;
        sData += "Working set:     "+ Environment.WorkingSet                                   + Environment.NewLine;
        
        Font font = Control.DefaultFont;
        sData += "Default font:    " + font.Name+ " " + font.SizeInPoints + Environment.NewLine;
        // String concatenation formats the number and the date with the current culture, so these
        // lines show the user's decimal separator and date pattern.
        sData += "Number format:   " + (-2004.1) + Environment.NewLine;
        sData += "Date format:     " + DateTime.Now + Environment.NewLine;
        sData += "Calendar:        " + CultureInfo.CurrentCulture.Calendar                     + Environment.NewLine;
        
        sData += "MDAC key:        " + GetMdacVersionFromRegistry();
      }
      catch (Exception ex)
      {
        sData += ex                               + Environment.NewLine;
        sData += ex.StackTrace;
      }

      sData += Environment.NewLine + Environment.NewLine;
      // Environment variables are appended whether or not the probes above failed.
      sData += IterateEnvironmentVariables();

      return sData;
    }

    private static string GetQuestorFolder(string startFolder)
    {
      string questorFolder = startFolder;

      string questorExe = "QUE$TOR.exe";

      bool canFind = false;

      DirectoryInfo currentFolder = new DirectoryInfo(startFolder);

      // Checks each folder from startFolder up to the root; if none holds the executable,
      // startFolder is returned. Example: from C:\App\bin\Debug with the exe in C:\App, it checks
      // Debug, then bin, then App, and returns C:\App.
      while (! canFind && currentFolder != null)
      {
        string testFileName = currentFolder.FullName + Path.DirectorySeparatorChar + questorExe;

        canFind = new FileInfo(testFileName).Exists;

        if (canFind)
        {
          canFind = true;
          questorFolder = currentFolder.FullName;
        }
        else
        {
          currentFolder = currentFolder.Parent;
        }
      }

      return questorFolder;
    }

    private static string FileInfo(string folder, string fileMask)
    {
      string fileInfoFolder = "";

      try
      {
        DirectoryInfo dirInfo = new DirectoryInfo(folder);
        // Matches entries in the top folder only; each full path is passed to
        // FileInformation.FileInfo and gives one line.
        FileSystemInfo[] entries = dirInfo.GetFileSystemInfos(fileMask);

        foreach (FileSystemInfo info in entries)
        {
          string strFileInfo = FileInformation.FileInfo(info.FullName);

          fileInfoFolder += strFileInfo + Environment.NewLine;
        }
      }
      catch (Exception ex)
      {
        // A missing or unreadable folder puts the exception text in place of the listing; lines
        // already added are kept.
        fileInfoFolder += ex + Environment.NewLine;
        fileInfoFolder += ex.StackTrace;
      }

      return fileInfoFolder;
    }

    private static string IterateEnvironmentVariables()
    {
      string result = "";

      try
      {
        foreach (System.Collections.DictionaryEntry variable in Environment.GetEnvironmentVariables())
        {
          // The per-variable try keeps one bad entry, such as a null value, from ending the whole
          // listing; the outer catch covers failure of the enumeration itself.
          try
          {
            result += string.Format("{0}: {1}", variable.Key.ToString(), variable.Value.ToString());
          }
          catch (Exception ex)
          {
            result += string.Format("{0} failed : error {1}", variable.Key.ToString(), ex.ToString());
          }

          result += Environment.NewLine;
        }
      }
      catch (Exception err)
      {
        result += err.ToString();
      }

      result += Environment.NewLine;

      return result;

    }

    static bool IsDotNetFramework30Installed()
    {
      try
      {
        // Loading this specific assembly is the test: success means that framework version is
        // present.
        Assembly.Load("System.Workflow.Runtime, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");
        return true;
      }
      catch (FileNotFoundException)
      {
        return false;
      }
    }

    private static bool IsDotNetFramework35Installed()
    {
      try
      {
        Assembly.Load("System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        return true;
      }
      catch (FileNotFoundException)
      {
        return false;
      }
    }

    private static bool IsDotNetFramework35SP1Installed()
    {
      try
      {
        Assembly.Load("System.Data.Entity, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        return true;
      }
      catch (FileNotFoundException)
      {
        return false;
      }
    }

    private static string GetDotNetFrameworkVersionsInstalled()
    {
      // Starts with a space so the result reads well after its label's colon; each key's value is
      // followed by ", " even when empty.
      StringBuilder InstalledVersions = new StringBuilder(" ");

      string[] versionKeyNames =
        {
          @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v2.0.50727",
          @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.0",
          @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5",
          @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Client",
          @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"
        };

      try
      {
        foreach (string subKeyName in versionKeyNames)
        {
          string FrameworkVersion = GetNetFrameworkVersionFromRegistry(subKeyName);

          InstalledVersions.Append(FrameworkVersion).Append(", ");
        }
      }
      catch (Exception ex)
      {
        string ErrorMessage;
          
        // A builder holding only the leading space means the first registry read failed, which
        // selects the "Could not access" wording.
        if (InstalledVersions.ToString().Trim().Length > 0)
        {
          ErrorMessage = " Error accessing registry: ";
        } 
        else
        {
          ErrorMessage = "Could not access registry: ";
        }
        
        InstalledVersions.Append(ErrorMessage).Append(ex.Message);

        return InstalledVersions.ToString();
      }
      
      string GetInstalledVersions = string.Empty;

      // On success the builder holds the leading space and five separators, so this drops only the
      // trailing ", ". Example: only the first key present with value A gives " A, , , , , " and
      // returns " A, , , , ".
      if (InstalledVersions.Length > ", ".Length)
      {
        GetInstalledVersions = InstalledVersions.Remove(InstalledVersions.Length - ", ".Length, ", ".Length).ToString();
      }
      
      return GetInstalledVersions;
    }

    private static string GetNetFrameworkVersionFromRegistry(string VersionKey)
    {
      string FrameworkVersion = string.Empty;

      // A missing key or a missing Version value gives an empty string rather than an error.
      RegistryKey rKey = Registry.LocalMachine.OpenSubKey(VersionKey);
      
      if (rKey != null)
      {
        object oVersion = rKey.GetValue("Version");
        
        if (oVersion != null)
        {
          FrameworkVersion = oVersion.ToString();
        }
      }
      
      return FrameworkVersion;
    }

    private static bool CanWriteToContainingFolder()
    {
      // A fresh GUID name is drawn until it matches no existing file, so the probe never touches
      // an existing file.
      string fileName = Path.Combine(Environment.CurrentDirectory, Guid.NewGuid().ToString());

      while (File.Exists(fileName))
      {
        fileName = Path.Combine(Environment.CurrentDirectory, Guid.NewGuid().ToString());
      }
      
      try
      {
        // Tests the current directory by creating and then deleting the file; a failure of either
        // step returns false.
        using (StreamWriter sw = File.CreateText(fileName))
        {
          sw.WriteLine(fileName);
        }
        
        File.Delete(fileName);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    private static string EnumerateSpecialFolders()
    {
      StringBuilder specialFolders = new StringBuilder();

      specialFolders.AppendLine("Special folders");

      // Each enum value yields two lines with the same name: the Environment path first, then the
      // Environs.GetFolderPath result, so the two can be compared.
      foreach (Environment.SpecialFolder specialFolder in Enum.GetValues(typeof(Environment.SpecialFolder)))
      {
        string specialFolderPath = GetEnvironmentSpecialFolderPath(specialFolder);
        specialFolders.AppendFormat("{0}: {1}{2}", specialFolder, specialFolderPath, Environment.NewLine);

        string questorSpecialFolderPath = GetQuestorEnvironmentSpecialFolderPath(specialFolder);
        specialFolders.AppendFormat("{0}: {1}{2}", specialFolder, questorSpecialFolderPath, Environment.NewLine);
      }

      return specialFolders.ToString();
    }

    private static string GetEnvironmentSpecialFolderPath(Environment.SpecialFolder SpecialFolder)
    {
      try
      {
        return Environment.GetFolderPath(SpecialFolder);
      }
      catch (Exception error)
      {
        // An error becomes the line's text instead of ending the list.
        return error.Message.ToString();
      }
    }

    private static string GetQuestorEnvironmentSpecialFolderPath(Environment.SpecialFolder SpecialFolder)
    {
      try
      {
        return Environs.GetFolderPath(SpecialFolder);
      }
      catch (Exception error)
      {
        return error.Message.ToString();
      }
    }

    private static string GetMdacVersionFromRegistry()
    {
      string sVersion;

      string sVersionKey = @"SOFTWARE\Microsoft\DataAccess";
      string sValueName = "FullInstallVer";

      try
      {
        RegistryKey rKey = Registry.LocalMachine.OpenSubKey(sVersionKey);
        
        if (rKey != null)
        {
          // When the key exists but the value is missing, GetValue gives null and ToString throws,
          // so that case ends in the "not read" branch.
          sVersion = rKey.GetValue(sValueName).ToString();
        }
        else
        {
          // An absent key is reported as text rather than as an error.
          sVersion = "not found";
        }
      }
      catch (Exception error)
      {
        sVersion = "not read: " + error.Message.ToString();
      }

      return sVersion;
    }
  }
}
