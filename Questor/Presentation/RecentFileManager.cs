using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Microsoft.Win32;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Handles the MRU list of recently opened projects.
  /// </summary>
  public class RecentFileManager
  {
    // Basic sizing constaints for the menu and the group box variants.
    private const int _menuMaximumNumber    = 9;
    private const int _groupBoxMaximumNumber = 5;

    // Storage prefix - specified at runtime but better for tracability than a requirement.
    private string _sSettingPrefix;

    // Hard-linked to the assumption that we have a dedicated MRU list in the menu.
    private ToolStripMenuItem _oClientMenu;
    private GroupBox _oGroupBox;
    private FileOpenMethod _oCallback;

    // Handling dynamnic sizing of the MRU list - this is the maximum size of the list
    // which a user can change by editing QSettings.Xml and size of the hard storage
    // which is always larger than Maximum.
    private int _nMaximum;
    private int _nHighest;
    private int _nUpperLimit;

    // The in memory version of the MRU list, available from FileList.
    private StringCollection _cFileList;
    // The tooltips are shared across all instances.
    private static readonly ToolTip _tooltip = new ToolTip();
    // The radio buttons created by the last refresh of a group box.
    private System.Collections.Generic.List<RadioButton> _cOptions = new System.Collections.Generic.List<RadioButton>();


 

 

    public string SettingPrefix
    {
      get
      {
        return _sSettingPrefix;
      }
      set
      {
        _sSettingPrefix = value;
      }
    }

 


    /// <summary>
    /// The maximum count to be displayed to the user.
    /// </summary>
    /// <remarks>Value is synchronized immediately with QSettings.Xml.</remarks>
    public int Maximum
    {
      get
      {
        return _nMaximum;
      }
      set
      {
        _nMaximum = (value);
        // A negative maximum is clamped to 0, which empties the list on the next truncate.
        if (_nMaximum < 0) _nMaximum = 0;
        Synchronise();
      }
    }


    /// <summary>
    /// The current size of the MRU list within QSettings.Xml
    /// </summary>
    public int Highest
    {
      get
      {
        return _nHighest;
      }
    }

    /// <summary>
    /// Menus show up to 9 entries and group boxes up to 5; this also serves as the default Maximum.
    /// </summary>
    int _nMaximumNoToShow = _menuMaximumNumber;
    int _nMaxDisplayLength = 50;

        public RecentFileManager(ToolStripMenuItem poMenu, FileOpenMethod poCallback, string psSettingPrefix)
    {
      _oClientMenu        = poMenu;
      _oCallback          = poCallback;
      _sSettingPrefix     = psSettingPrefix;
      _oGroupBox          = null;
      _nMaximumNoToShow   = _menuMaximumNumber;
      Load();
    }

    public RecentFileManager(GroupBox gbGroupBox, FileOpenMethod poCallback, string psSettingPrefix)
    {
      _oClientMenu        = null;
      _oCallback          = poCallback;
      _sSettingPrefix     = psSettingPrefix;
      _oGroupBox          = gbGroupBox;
      _nMaximumNoToShow   = _groupBoxMaximumNumber;
      Load();
    }

    public void Add(string psFileSpec)
    {
      // The newest entry goes first; an older copy of the same path is removed later by
      // RemoveDuplicates.
      _cFileList.Insert(0, psFileSpec);
      Synchronise();
    }

    public void Remove(string psFileSpec)
    {
      _cFileList.Remove(psFileSpec);
      Synchronise();
    }

    private void Load()
    {
      int i = 0;
      string sKey = string.Empty;
      string sFileSpec = string.Empty;

      try
      {
        _cFileList = new StringCollection();

        QSettings oSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
        if (oSettings != null)
        {
          _nMaximum = oSettings.GetSetting(_sSettingPrefix + ".Maximum", _nMaximumNoToShow);
          if (_nMaximum < 0) _nMaximum = 0;

          _nHighest = oSettings.GetSetting(_sSettingPrefix + ".Highest", 0);
          _nUpperLimit  = oSettings.GetSetting(_sSettingPrefix + ".UpperLimit", _nHighest);

          // Reading stops at the first empty slot, so entries stored after a gap are ignored.
          for (i = 0; i < _nHighest; i++)
          {
            sKey      = String.Format(_sSettingPrefix + ".File{0:00}", i + 1);
            sFileSpec = oSettings.GetSetting(sKey, string.Empty);

            if (sFileSpec.Length <= 0)
            {
              break;
            }
            _cFileList.Add(sFileSpec);
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(String.Format("Error loading recent projects list : {0}", e.Message));
      }

      // Runs even after a load error, so the UI is rebuilt and the settings file is rewritten.
      Synchronise();
    }

    /// <summary>
    /// Order matters: duplicates are removed before truncating so they do not use up slots, and
    /// saving comes last so only the cleaned list is stored.
    /// </summary>
    private void Synchronise()
    {
      RemoveDuplicates();
      Truncate();
      Refresh();
      Save();
    }

    private void RemoveDuplicates()
    {
      // Scanning from the end and comparing only with earlier items keeps the first, most recent,
      // copy; the comparison is case-sensitive.
      for (int i = _cFileList.Count - 1; i > 0; i--)
      {
        for (int j = 0; j < i; j++)
        {
          if (_cFileList[i] == _cFileList[j])
          {
            _cFileList.RemoveAt(i);
            break;
          }
        }
      }
      _nUpperLimit = _cFileList.Count;
    }

    private void Truncate()
    {
      // With Maximum 3 and 5 entries, indexes 4 and 3 are removed, leaving 3.
      for (int i = _cFileList.Count - 1; i > _nMaximum - 1; i--)
      {
        _cFileList.RemoveAt(i);
      }
      _nUpperLimit = _cFileList.Count;
    }

    private void Refresh()
    {
      if (_oClientMenu != null)
      {
        ToolStripMenuItem oDynamicMenu = null;
        int n = 0;

        // First of all delete all the dynamically created Menus
        // (it is important to trail backwards as we are actively removing as we go)
        for (n = _oClientMenu.DropDownItems.Count - 1; n >= 0; n--)
          _oClientMenu.DropDownItems.RemoveAt(n);

        // Secondly create new dynamic menus
        for (n = 0; n < _cFileList.Count; n++)
        {
          oDynamicMenu = new System.Windows.Forms.ToolStripMenuItem();
          // A single & would be read as an access-key marker, so it is doubled to show literally.
          string sDisplayMenuText = _cFileList[n].Replace(@"&",@"&&");
          oDynamicMenu.Text = AccessKey(n+1) + @"   " +
              ShrinkFileSpec(sDisplayMenuText, _nMaxDisplayLength);
          // MergeIndex holds the list position so the click handler can find the file path.
          oDynamicMenu.MergeIndex = n;
          oDynamicMenu.ToolTipText = _cFileList[n];
          oDynamicMenu.Click += new EventHandler(DynamicMenuItem_Click);

          _oClientMenu.DropDownItems.Add(oDynamicMenu);
        }

        // And add a separator for the recently used ones
        if (_oClientMenu.DropDownItems.Count > 0)
        {
          _oClientMenu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

          // And add a extra options to clear recent project history
          oDynamicMenu = new System.Windows.Forms.ToolStripMenuItem();
          oDynamicMenu.Text = "Clear recent project history";
          oDynamicMenu.Click += new EventHandler(DynamicMenuItemClear_Click);

          _oClientMenu.DropDownItems.Add(oDynamicMenu);
          _oClientMenu.Enabled = true;
        }
        else
        {
          _oClientMenu.Enabled = false;
        }

      }
      else if (_oGroupBox != null)
      {
        foreach (RadioButton poOld in _cOptions)
        {
          _oGroupBox.Controls.Remove(poOld);
          poOld.Dispose();
        }
        _cOptions.Clear();

        // Peek the tab index out from the first control
        int nTabIndex = 1;
        if (_oGroupBox.Controls.Count > 0)
          nTabIndex = _oGroupBox.Controls[0].TabIndex;

        // Radio buttons from the previous refresh were removed above, so the group box holds only
        // the current list.
        int nCount = Math.Min(_nMaximumNoToShow, _cFileList.Count);
        for (int n = 0; n < nCount; n++)
        {
          RadioButton poOption = new RadioButton();

          if (_oGroupBox.Controls.Count > 0)
          {
            // Position under the last created control
          poOption.Left = _oGroupBox.Controls[0].Left;
          // Uses the last control in the group box as the row above.
          poOption.Top = _oGroupBox.Controls[_oGroupBox.Controls.Count - 1].Top + (int)(_oGroupBox.Controls[_oGroupBox.Controls.Count - 1].Height * 1.25);
          }
          else
          {
            // First time so edge alignmenment on both dimensions
            poOption.Left = 14;
            poOption.Top = n * poOption.Height + 2 + 17;
          }

          poOption.AutoSize = true;
          // The name stores the list index, which OptionButton_CheckedChanged parses back.
          poOption.Name = n.ToString();

          poOption.TabIndex = ++nTabIndex;

          // Set the display text to shortened file spec
          string sDisplayMenuText = _cFileList[n].Replace(@"&",@"&&");
          poOption.Text = AccessKey(n+1) + " " +
                  ShrinkFileSpec(sDisplayMenuText, _nMaxDisplayLength);

          // Set the full file spec as the tooltip
          _tooltip.SetToolTip(poOption, _cFileList[n]);

          // Add the event handler
          poOption.CheckedChanged += new EventHandler(this.OptionButton_CheckedChanged);

          // Add the actual filespec information
          poOption.Tag = _cFileList[n];

          // A file that no longer exists stays listed but is disabled.
          if (!System.IO.File.Exists(_cFileList[n])) poOption.Enabled = false;

          _oGroupBox.Controls.Add(poOption);
          _cOptions.Add(poOption);
        }
      }
    }

    private void Save()
    {
      int i = 0;

      string sKey = String.Empty;
      string sFileSpec = String.Empty;

      try
      {
        QSettings oSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
        oSettings.SetSetting(_sSettingPrefix + ".Maximum", _nMaximum);

        // Slots beyond the current count are removed, so Highest matches the stored list.
        for (i = _cFileList.Count; i < _nHighest; i++)
          oSettings.RemoveSetting(String.Format(_sSettingPrefix + ".File{0:00}", i + 1));
        _nHighest = _cFileList.Count;
        oSettings.SetSetting(_sSettingPrefix + ".Highest", _nHighest);

        _nUpperLimit = _cFileList.Count;

        oSettings.SetSetting(_sSettingPrefix + ".UpperLimit", _nUpperLimit);
        for (i = 0; i < _cFileList.Count; i++)
        {
          sKey = String.Format(_sSettingPrefix + ".File{0:00}", i + 1);
          sFileSpec = _cFileList[i].ToString();

          oSettings.SetSetting(sKey, sFileSpec);
        }
        oSettings.WriteSettings();
      }
      catch (Exception e)
      {
        MessageBox.Show(String.Format("Error saving recent projects list : {0}", e.Message));
      }
    }

    private String AccessKey(int position)
    {
      String returnValue = string.Empty;

      // Positions 1 to 9 get their digit as access key, 10 underlines its 0, and later positions
      // get none.
      if (position <= 9)
      {
        returnValue = "&" + position;
      }
      else if (position == 10)
      {
        returnValue = "1&0";
      }
      else
      {
        returnValue = position.ToString();
      }

      return returnValue;
    }
    /// <summary>
		/// Given a file specification shrink it to a given width.
		/// </summary>
		/// <param name="fullFileSpec">Full file specification to be shrunk</param>
		/// <param name="maxLength">Maximum length of new menu item</param>
		/// <returns>The shrunk version of the full file specification given</returns>
    private string ShrinkFileSpec(string fullFileSpec, int maxLength)
    {
      char directorySeparator = System.IO.Path.DirectorySeparatorChar;

      // First pull the extension off the file.
      fullFileSpec = DropExtension(fullFileSpec);
      fullFileSpec = ReplaceSpecialFolders(fullFileSpec);

      // Is this all that is necessary?
      if (fullFileSpec.Length <= maxLength) return fullFileSpec;

      // Start breaking it up.
      string[] directoryNames = fullFileSpec.Split(directorySeparator);

      // Example: C:\a\b\c with a short limit keeps trailing names and prefixes "C:\...", if there
      // is room for it.
      string rootDirectory = directoryNames[0] +
          directorySeparator + @"...";
      int rootDirectoryLen = rootDirectory.Length;

      bool rootStored = false;

      System.Text.StringBuilder newFileSpec = new System.Text.StringBuilder();
      int newFileSpecLen = newFileSpec.Length;

      // Inspect the directories other than the first, starting from the file name
      for (int i = (directoryNames.Length-1); i > 0; i--)
      {
        string entryString = directorySeparator + directoryNames[i];
        int entryStringLen = entryString.Length;

        // Make sure we have room for this entry
        if (newFileSpecLen + entryStringLen > maxLength) break;

        // Keep a track of the string reassembly
        newFileSpec.Insert(0, entryString);

        // Keep track of the size of this string
        newFileSpecLen += entryStringLen;

        // Check to see if the root directory has already been inserted
        // (occurs first time in only)
        if (rootStored == false)
        {
        // Do we have room to add the root directory?
          if ((newFileSpecLen + rootDirectoryLen) <= maxLength)
          {
        // Now mark the root directory as placed and move on
            rootStored = true;
            newFileSpecLen += rootDirectoryLen;
          }
        }
      }

      // Check to see if the file name alone can stand as is
      if (newFileSpec.Length == 0)
      {
        // If even the file name is too long, it is cut to maxLength - 3 characters plus "...".
        return directoryNames[directoryNames.Length-1].Substring(0, maxLength -
              3) + @"...";
      }

      // Insert the root directory names into the string, if stored
      if (rootStored) newFileSpec.Insert(0, rootDirectory);

      // And return the shortened result
      return newFileSpec.ToString();
    }

    private string DropExtension(string fileSpec)
    {
      char directorySeparator = System.IO.Path.DirectorySeparatorChar;

      // GetDirectoryName returns null for a root path, so that EndsWith call would throw.
      string sFilePath = System.IO.Path.GetDirectoryName(fileSpec);
      if (!sFilePath.EndsWith(directorySeparator.ToString()))
        sFilePath += directorySeparator;
      sFilePath += System.IO.Path.GetFileNameWithoutExtension(fileSpec);

      return sFilePath;
    }

    private string ReplaceSpecialFolders(string fileSpec)
    {
      // Replaces My Documents path with MyDocuments so it looks a little
      // modern (and reduces name to half the length)
      fileSpec = ReplaceSpecialFolder(fileSpec, Environment.SpecialFolder.MyDocuments);

      // Replaces Desktop path with Desktop
      fileSpec = ReplaceSpecialFolder(fileSpec, Environment.SpecialFolder.Desktop);

      return fileSpec;
    }


    private string ReplaceSpecialFolder(string fileSpec, Environment.SpecialFolder SpecialFolder)
    {
      string specialFolder = "";
      bool bSuccess = false;

      try
      {
        specialFolder = Environmental.GetSpecialFolderPath(SpecialFolder);
        bSuccess = true;
      }
      catch (Exception)
      {
      }

      if (bSuccess)
      {
        char directorySeparator = System.IO.Path.DirectorySeparatorChar;
        // This is a plain prefix match, so a sibling folder whose name starts with the special
        // folder's name is also shortened.
        if (fileSpec.StartsWith(specialFolder))
        {
          string[] directoryNames = specialFolder.Split(directorySeparator);
          // Keeps only the last folder name, e.g. a Documents path becomes "Documents\file".
          fileSpec = directoryNames[directoryNames.Length-1] +
                fileSpec.Substring(specialFolder.Length);
        }
      }

      return fileSpec;
    }





    private void DynamicMenuItem_Click(object sender, EventArgs e)
    {
      int n = ((ToolStripMenuItem)sender).MergeIndex;

      if ((n >=0) && (n < _cFileList.Count))
        _oCallback(_cFileList[n]);
    }

    private void DynamicMenuItemClear_Click(object sender, EventArgs e)
    {
      QSettings oSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

      oSettings.RemoveSetting(_sSettingPrefix + ".Maximum");
      oSettings.RemoveSetting(_sSettingPrefix + ".Highest");
      oSettings.RemoveSetting(_sSettingPrefix + ".UpperLimit");

      // Many more settings to remove
      for (int i = 0; i < _menuMaximumNumber; i++)
      {
        string sFile = String.Format(_sSettingPrefix + ".File{0:00}", i+1);
        oSettings.RemoveSetting(sFile);
      }

      oSettings.WriteSettings();

      // The in-memory values are reset to match what a fresh load would give.
      _nHighest = 0;
      _nUpperLimit = 0;
      _nMaximum = _nMaximumNoToShow;

      _cFileList.Clear();

      // Only the menu is disabled; any radio buttons in a group box stay as they are.
      if (_oClientMenu != null) _oClientMenu.Enabled = false;
    }


    private void OptionButton_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton poOption = (RadioButton)sender;
      // Unchecking raises this event too, so only the newly checked button opens a file.
      if (poOption.Checked)
      {
        int i = Int32.Parse(poOption.Name);
        _oCallback(_cFileList[i]);
      }
    }
  }
}
