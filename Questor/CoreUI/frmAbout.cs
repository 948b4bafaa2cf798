using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;

using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.CoreUI
{
  public partial class frmAbout : QuestorForm
  {
    /// <summary>
    /// Matched case-insensitively against each assembly's file description.
    /// </summary>
    private const string hotfixSearchString = "Hotfix";
    /// <summary>
    /// Applied with the invariant culture so the month abbreviation does not vary with the user's
    /// locale.
    /// </summary>
    private const string dateFormat = "yyyy-MMM-dd HH:mm:ss";

    private string QuestorFolder { get; set; }

    public frmAbout()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    private void frmAbout_Load(object sender, EventArgs e)
    {
      Text = "About " + ApplicationInfo.ProductNameWithCostDatabaseVersion;

      lblBuildDateTime.Text = string.Empty;
      lblLocationTitle.Text = string.Empty;
      lblProduct.Text = string.Empty;
      lblCopyright.Text = " ©" + ApplicationInfo.ProductYear + " " + ApplicationInfo.CompanyName + ". All rights reserved. Reproduction in whole or in part without permission is prohibited.";

      // If any step here throws, the labels keep the values set above and QuestorFolder stays
      // null.
      try
      {
        Assembly thisExe = Assembly.GetExecutingAssembly();
        lblProduct.Text = ApplicationInfo.ProductNameWithCostDatabaseVersion;

        string tempFileName = thisExe.Location;
        FileInfo fileInfo = new FileInfo(tempFileName);
        DateTime lastWritten = fileInfo.LastWriteTime;
        // This text is replaced at the end of the try with the version-plus-date form; it remains
        // only if a later step fails.
        lblBuildDateTime.Text = "Built on " + lastWritten.ToString(dateFormat, CultureInfo.InvariantCulture);

        QuestorFolder = Path.GetDirectoryName(tempFileName);
        lblLocationTitle.Text = "Location";
        // 40 characters is the limit handed to FormatFilePath; the full path stays in
        // QuestorFolder for the link click.
        lnkLocation.Text = FormatFilePath(QuestorFolder, 40);

        AssemblyName AssemblyName = thisExe.GetName();
        // Final text is the assembly version, the word "built" and the executable file's
        // last-write time.
        lblBuildDateTime.Text = string.Format("{0} built {1}", AssemblyName.Version, lastWritten.ToString(dateFormat, CultureInfo.InvariantCulture));
      }
      catch
      {
      }

      string hotfixInfo = string.Empty;

      foreach (Assembly thisAssembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        // Dynamic assemblies have no file on disk; those, and any with an empty location, are left
        // out of the list.
        if (!thisAssembly.IsDynamic)
        {
          string fileName = thisAssembly.Location;

          if (! String.IsNullOrEmpty(fileName))
          {
            AssemblyName assemblyName = thisAssembly.GetName();

            // Once a hotfix assembly is found, later ones are not checked, so only the first match
            // in load order is shown.
            if (hotfixInfo.Length == 0)
            {
              FileVersionInfo aboutThisAssembly = FileVersionInfo.GetVersionInfo(fileName);
              string fileDescription = aboutThisAssembly.FileDescription.ToLower();

              // The search starts at index 1 and needs a position above 0, so the word counts only
              // when it appears after the first character of the description.
              if (fileDescription.Length > 0 && fileDescription.IndexOf(hotfixSearchString.ToLower(), 1) > 0)
              {
                FileInfo fileInfo = new FileInfo(fileName);
                DateTime lastWritten = fileInfo.LastWriteTime;
                // Keeps the description in its original case, followed on a new line by that
                // file's last-write time.
                hotfixInfo = aboutThisAssembly.FileDescription + Environment.NewLine +lastWritten.ToString(dateFormat, CultureInfo.InvariantCulture);
              }
            }

            // Row columns match the designer's Name, Version and Location headers.
            ListViewItem lvi = new ListViewItem(assemblyName.Name);
            lvi.SubItems.Add(assemblyName.Version.ToString());
            lvi.SubItems.Add(fileName);

            lvwLoadedModules.Items.Add(lvi);
          }
        }
      }

      if (hotfixInfo.Length > 0)
      {
        // The heading is added only when a hotfix was found; otherwise the label is set to empty.
        hotfixInfo = "Hotfix details: " + Environment.NewLine + hotfixInfo;
      }

      lblCurrentHotfixInfo.Text = hotfixInfo;

      BackgroundImage = ResourceRetriever.GetImage("HelpAbout.png");
    }

    private void lvwLoadedModules_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
      // Clicking any column flips Sorting between ascending and descending; with no custom sorter
      // set here, this orders rows by item text, the assembly name.
      lvwLoadedModules.Sorting = (lvwLoadedModules.Sorting == SortOrder.Ascending) ?  SortOrder.Descending : SortOrder.Ascending;
    }

    private void frmAbout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // KeyPreview is on for this form, so these keys reach it even when a child control has
      // focus.
      if (e.KeyCode == Keys.Escape)
      {
        Close();
      } 
      else if (e.KeyCode == Keys.C && e.Control)
      {
          // The summary is rebuilt from the current label and list contents each time.
          QClipboard.SetDataObject(QuestorInformation(), false);
      }
    }

    private void lnkLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // QuestorFolder is null if the load-time lookup failed.
      AppLauncher.ExploreFrom(QuestorFolder);
    }

    private void lnkLoadedModules_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (lvwLoadedModules.Visible)
      {
        lvwLoadedModules.Visible = false;
      }
      else
      {
        lvwLoadedModules.Visible = true;
      }
    }

    private void btnMoreInfo_Click(object sender, EventArgs e)
    {
      string currentFolder = QuestorFolder;
      string strQuestorInformation = QuestorInformation();

      // Shown modeless, with this form as owner.
      netFrameworkTest.frmInfo dlgInfo = new netFrameworkTest.frmInfo(currentFolder, strQuestorInformation);

      dlgInfo.Show(this);
    }

    private string QuestorInformation()
    {
      string strInfo = "";

      strInfo += lblProduct.Text + Environment.NewLine;
      strInfo += lblBuildDateTime.Text + Environment.NewLine;

      // The hotfix line appears only when load found one.
      if (lblCurrentHotfixInfo.Text.Length > 0)
      {
        strInfo += lblCurrentHotfixInfo.Text + Environment.NewLine;
      }

      // Uses the shortened link text, not the full QuestorFolder path.
      strInfo += lblLocationTitle.Text + ": " + lnkLocation.Text + Environment.NewLine;
      strInfo += Environment.NewLine;
      strInfo += lnkLoadedModules.Text;
      strInfo += Environment.NewLine;

      foreach (ListViewItem item in lvwLoadedModules.Items)
      {
        // Each row becomes "name:  version   location": a colon and two spaces after the first
        // column, three spaces between later ones, and nothing after the last.
        for (int x = 0; x < item.SubItems.Count; x++)
        {
          strInfo += item.SubItems[x].Text;

          if (x == 0)
          {
            strInfo += ":  ";
          } 
          else
          {
            if (x != item.SubItems.Count - 1)
            {
              strInfo += "   ";
            }
          }
        }

        strInfo += Environment.NewLine;
      }

      return strInfo;
    }

    /// <summary>
    /// Shortens a path by keeping as many trailing segments as fit within maxLength and, when room
    /// was reserved, prefixing the first segment and "\...". Example with 40: "c:\program files
    /// (x86)\somevendor\questor\release" has 49 characters. It keeps \release, \questor and
    /// \somevendor (27 characters plus 5 reserved), stops at the 20-character "\program files
    /// (x86)", and returns "c:\...\somevendor\questor\release".
    /// </summary>
    public static string FormatFilePath(string fileNameWithPath, int maxLength)
    {
      string returnValue;

      try
      {
        fileNameWithPath = fileNameWithPath.ToLower();

        if (fileNameWithPath.Length <= maxLength)
        {
          returnValue = fileNameWithPath;
        }
        else
        {
          char delimiter = Path.DirectorySeparatorChar;
          string[] pathParts = fileNameWithPath.Split(delimiter);
          StringBuilder sb = new StringBuilder();

          int formattedStringLength = sb.Length;
          // Room reserved for the first segment and the three dots.
          int wildCardStringLength = pathParts[0].Length + 3;
          bool wildcardInserted = false;

          // Walks backwards from the last segment and stops at index 1, so the first segment is
          // used only in the prefix.
          for (int x = pathParts.Length - 1; x > 0; x--)
          {
            string wordPart = Path.DirectorySeparatorChar + pathParts[x];
            int wordPartLength = wordPart.Length;

            if (formattedStringLength + wordPartLength > maxLength)
            {
              break;
            }
            
            sb.Insert(0, wordPart);
            
            formattedStringLength += wordPartLength;

            // The reservation is made once, after the first segment that still leaves space for
            // it.
            if (!wildcardInserted && formattedStringLength + wildCardStringLength <= maxLength)
            {
              wildcardInserted = true;
              formattedStringLength += wildCardStringLength;
            }
          }

          if (sb.Length == 0)
          {
            // Reached when even the last segment with its separator is too long; returns its first
            // maxLength characters without a separator.
            returnValue = pathParts[pathParts.Length - 1].Substring(0, maxLength);
          }
          else
          {
            // If no room was ever reserved, the result starts with a separator and has no
            // first-segment prefix.
            if (wildcardInserted)
            {
              sb.Insert(0, pathParts[0] + Path.DirectorySeparatorChar + "...");
            }

            returnValue = sb.ToString().ToLower();
          }
        }
      }
      catch
      {
        // Any exception returns the input, lowercased if that step had already run.
        returnValue = fileNameWithPath;
      }

      return returnValue;
    }
  }
}
