/*
 * Stores named settings as strings in an XML file under either the per-user or the machine-wide
 * application-data folder, in a subfolder built from a fixed company name, the product name and
 * the version. An instance loads one file into a sorted in-memory list when it is constructed.
 * Typed getters parse values with invariant culture and fall back to defaults, and setters format
 * values the same way. Changes reach disk through WriteSettings. The static helpers load, act and
 * save in one call. The form helpers save and restore window bounds under keys prefixed with an
 * identifier, and the static constructor first copies the settings file forward from an earlier
 * version folder when the current one has none.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace RalnoTo.Questor.Core.Application
{
	public class QSettings
	{
		#region Constructor (2) 
		// --- Static construtor ---
		static QSettings()
		{
			// Build the path+filename to user's settings file on this machine.
			// C:\Documents and Settings\USERNAME\Application Data\Garralin\QUESTOR xxxx
			_PathSettings = Path.DirectorySeparatorChar + Path.Combine("GARRALIN", ApplicationInfo.ProductName, ApplicationInfo.VersionText);

			// Runs once per process, after _PathSettings is set and before any instance reads a
			// file. Any failure leaves the current version folder without copied settings.
			try
			{
				//Copies user settings from a previous version if the current
				//version has none yet.
				CheckQuestorSettingsFile();
			}
			catch (Exception)
			{
				//Failure in this method is not critical. Ignore it.
			}
		}

       

		// --- Normal constructor ---
		public QSettings(QSettingType Type, string SettingFile)
		{
			// A missing or unreadable file gives an empty list rather than an error, but a
			// settings folder that cannot be resolved throws ApplicationException from
			// ReadSettings.
			ReadSettings(Type, SettingFile);
		}


		#endregion Constructor 

		#region Static methods (10) 

		/// <summary>
		/// Returns the roaming application-data path plus _PathSettings and creates the folder if
		/// it is missing. Any failure is rethrown as ApplicationException.
		/// </summary>
		public static string GetUserSettingsFolder()
		{
			string path;
			try
			{
				path = Environs.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
				// _PathSettings starts with a separator and GetFolderPath strips the trailing one,
				// so plain concatenation gives exactly one separator between the two parts.
				path += _PathSettings;
                Directory.CreateDirectory(path);
			}
			catch(Exception ex) 
			{
				throw new ApplicationException("Cannot get path for storing user settings.", ex);
			}
			return path;
		}


		public static string GetApplicationSettingsFolder()
		{
			string path;
			try
			{
				// Follows the same scheme as the user folder, but is rooted in the machine-wide
				// common application-data folder.
				path = Environs.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
				path += _PathSettings;
                Directory.CreateDirectory(path);
			}
			catch(Exception ex) 
			{
				throw new ApplicationException("Cannot get path for storing application settings.", ex);
			}
			return path;
		}


		/// <summary>
		/// Each call builds a new instance, so the file is re-read every time. To read several
		/// values, use one instance and its GetSetting overloads, which read the file once.
		/// </summary>
		public static string ReadSingleSetting(QSettingType Type, string SettingFile, string SettingName, string SettingDefaultValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			return Settings.GetSetting(SettingName, SettingDefaultValue);
		}


		public static int ReadSingleSetting(QSettingType Type, string SettingFile, string SettingName, int SettingDefaultValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			return Settings.GetSetting(SettingName, SettingDefaultValue);
		}

		public static double ReadSingleSetting(QSettingType Type, string SettingFile, string SettingName, double SettingDefaultValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			return Settings.GetSetting(SettingName, SettingDefaultValue);
		}

		public static bool ReadSingleSetting(QSettingType Type, string SettingFile, string SettingName, bool SettingDefaultValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			return Settings.GetSetting(SettingName, SettingDefaultValue);
		}

		/// <summary>
		/// Loads, changes one value and saves. The whole file is rewritten with every setting
		/// loaded, not only the changed one.
		/// </summary>
		public static void WriteSingleSetting(QSettingType Type, string SettingFile, string SettingName, string SettingValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			Settings.SetSetting(SettingName, SettingValue);
			Settings.WriteSettings();
		}


		public static void WriteSingleSetting(QSettingType Type, string SettingFile, string SettingName, int SettingValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			Settings.SetSetting(SettingName, SettingValue);
			Settings.WriteSettings();
		}

		public static void WriteSingleSetting(QSettingType Type, string SettingFile, string SettingName, bool SettingValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			Settings.SetSetting(SettingName, SettingValue);
			Settings.WriteSettings();
		}

		public static void WriteSingleSetting(QSettingType Type, string SettingFile, string SettingName, double SettingValue)
		{
			QSettings Settings = new QSettings(Type, SettingFile);
			Settings.SetSetting(SettingName, SettingValue);
			Settings.WriteSettings();
		}


		#endregion Static methods 

		#region Fields (8) 

		private const string _cELEMENT_SETTING_LIST = "SettingList";
		private const string _cELEMENT_SETTING = "Setting";
		private const string _cATTRIBUTE_SETTING_NAME = "Name";

		const string OldCompanyName = "GARRALIN";

		// Folder for storing QUESTOR settings. Starts with a directory separator but does not end with it.
		static readonly string _PathSettings;

		/// <summary>
		/// _Filename holds only the file name; _Path is the folder with a trailing separator, set
		/// by ReadSettings.
		/// </summary>
		string			_Filename;
		string			_Path;
		QSettingType	_Type;
		#endregion Fields 

		#region Properties (2) 


		/// <summary>
		/// Changing Filename sends a later parameterless WriteSettings to another file in the same
		/// folder, but does not reload the settings.
		/// </summary>
		public string Filename
		{
			get
			{
				return _Filename;
			}
			set
			{
				_Filename = value;
			}
		}


		public QSettingType Type
		{
			get
			{
				return _Type;
			}
		}

        #endregion Properties 

		#region Instance methods (18) 

		/// <summary>
		/// Maps each setting name to its string value. Keys are unique, and WriteSettings writes
		/// them in the list's sorted key order.
		/// </summary>
		private SortedList _SettingList = new SortedList();

		public bool SettingExists(string SettingName)
		{
			return _SettingList.Contains(SettingName);
		}

		/// <summary>
		/// Picks the folder from Type, clears the list and loads each well-formed Setting element.
		/// Calling it again on an existing instance replaces all in-memory settings.
		/// </summary>
		public void ReadSettings(QSettingType Type, string SettingFile)
		{
			//Get folder for user/application settings.
			switch(Type)
			{
				case QSettingType.User:
					_Path = GetUserSettingsFolder() + Path.DirectorySeparatorChar;
					break;

				case QSettingType.Application:
					_Path = GetApplicationSettingsFolder() + Path.DirectorySeparatorChar;
					break;

				default:
					// Any value other than User or Application throws before _Filename, _Type or
					// the list change.
					throw new ApplicationException("Unknown type of settings file.");
			}

			//Save info about settings file.
			_Filename		= SettingFile;
			_Type			= Type;

			//Clear current settings.
			_SettingList.Clear();
			
			//Open settings file and read as xml file.
			try
			{
				string filePath = Path.Combine(_Path, _Filename);
				if (File.Exists(filePath))
				{
					XmlDocument SettingFiles = new XmlDocument();
					SettingFiles.Load(filePath);

					// Expects a root SettingList element that holds Setting elements. If the root
					// is missing, SelectSingleNode returns null and the outer catch leaves the
					// list empty.
					foreach(XmlNode settingNode in SettingFiles.SelectSingleNode(_cELEMENT_SETTING_LIST).SelectNodes( _cELEMENT_SETTING))
					{
						try
						{
							//Get name and value of setting. Save in internal list.
							string name  = settingNode.Attributes.GetNamedItem(_cATTRIBUTE_SETTING_NAME).Value;
							string value = settingNode.InnerText;
							// Add throws on a duplicate name, so the first occurrence of a name
							// wins. Later duplicates, and elements without a Name attribute, are
							// skipped.
							_SettingList.Add(name, value);
						}
						catch
						{
							//Ignore badly defined settings.
							continue;
						}
					}
				}
			}
			catch
			{
				//No error to report if file is missing or can't be read. 
				//Just ignore and use an empty list of settings.
			}
		}

		/// <summary>
		/// Saves to the file most recently read or assigned through Filename.
		/// </summary>
		public void WriteSettings()
		{
			WriteSettings(_Filename);
		}

		public void WriteSettings(string SettingFile)
		{
			//Create xml structure of settings.
			XmlDocument XmlSettingsFile = new XmlDocument();
			// XmlDocument.Save to a path writes in the encoding named by this declaration.
			XmlSettingsFile.AppendChild(XmlSettingsFile.CreateXmlDeclaration("1.0", "UTF-16", "yes"));
			XmlNode XmlSettings = XmlSettingsFile.AppendChild(XmlSettingsFile.CreateElement(_cELEMENT_SETTING_LIST));
			// Keys come out in sorted order, so the file lists settings in that order regardless
			// of the order in which they were set.
			foreach(string settingName in _SettingList.GetKeyList())
			{
				XmlElement XmlSetting = XmlSettingsFile.CreateElement(_cELEMENT_SETTING);
				XmlSetting.SetAttribute(_cATTRIBUTE_SETTING_NAME, settingName);
				XmlSetting.InnerText = (string) _SettingList[settingName];
				XmlSettings.AppendChild(XmlSetting);
			}

			//Save xml structure in file.
			for(int Retry = 1, ok = 0; (Retry<=8) && ok == 0; Retry++)
			{
				try
				{
					// _Path already ends with a separator, so concatenation forms the full file
					// path.
					XmlSettingsFile.Save(_Path + SettingFile);
					ok = 1;
				}
				catch(Exception )
				{
					Thread.Sleep(250);
				}
			}
		}


		/// <summary>
		/// A missing name returns the default. A stored empty string is returned as it is and is
		/// not replaced by the default.
		/// </summary>
		public string GetSetting(string SettingName, string SettingDefaultValue)
		{
			string val;
			try
			{
				val = (string) _SettingList[SettingName];
				if (val == null)
				{
					//Unknown setting name. Use default value.
					val = SettingDefaultValue;
				}
			}
			catch
			{
				//Settings file not loaded. Use default value
				val = SettingDefaultValue;
			}

			return val;
		}


		/// <summary>
		/// A stored value that is not an invariant-culture integer, such as "12.5" or "abc", throws
		/// inside the try, and the default is returned.
		/// </summary>
		public int GetSetting(string SettingName, int SettingDefaultValue)
		{
			int val;
			try
			{
				string s = (string) _SettingList[SettingName];
				if (s == null)
				{
					//Unknown setting name. Use default value.
					val = SettingDefaultValue;
				}
				else
				{
					val = int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			catch
			{
				//Settings file not loaded. Use default value
				val = SettingDefaultValue;
			}

			return val;
		}


		public bool GetSetting(string SettingName, bool SettingDefaultValue)
		{
			bool val;
			try
			{
				string s = (string) _SettingList[SettingName];
				if (s == null)
				{
					//Unknown setting name. Use default value.
					val = SettingDefaultValue;
				}
				else
				{
					// Matches the "True"/"False" text written by the bool SetSetting; a value that
					// cannot be parsed yields the default.
					val = bool.Parse(s);
				}
			}
			catch
			{
				//Settings file not loaded. Use default value
				val = SettingDefaultValue;
			}

			return val;
		}


		public double GetSetting(string SettingName, double SettingDefaultValue)
		{
			double val;
			try
			{
				string s = (string) _SettingList[SettingName];
				if (s == null)
				{
					//Unknown setting name. Use default value.
					val = SettingDefaultValue;
				}
				else
				{
					// Invariant culture keeps values written by SetSetting readable under any
					// current culture; for example, 0.5 is stored and read back as "0.5".
					val = double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			catch
			{
				//Settings file not loaded. Use default value
				val = SettingDefaultValue;
			}

			return val;
		}


		/// <summary>
		/// Adds or overwrites the value in memory only; call WriteSettings to save it.
		/// </summary>
		public void SetSetting(string SettingName, string SettingValue)
		{
			if (_SettingList.Contains(SettingName))
			{
				_SettingList[SettingName] = SettingValue;
			}
			else
			{
				_SettingList.Add(SettingName, SettingValue);
			}
		}

		
		/// <summary>
		/// Numbers and booleans are stored as invariant-culture text so that the matching
		/// GetSetting overload can parse them back.
		/// </summary>
		public void SetSetting(string SettingName, int SettingValue)
		{
			if (_SettingList.Contains(SettingName))
			{
				_SettingList[SettingName] = SettingValue.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				_SettingList.Add(SettingName, SettingValue.ToString(CultureInfo.InvariantCulture));
			}
		}

		public void SetSetting(string SettingName, bool SettingValue)
		{
			if (_SettingList.Contains(SettingName))
			{
				_SettingList[SettingName] = SettingValue.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				_SettingList.Add(SettingName, SettingValue.ToString(CultureInfo.InvariantCulture));
			}
		}

		public void SetSetting(string SettingName, double SettingValue)
		{
			if (_SettingList.Contains(SettingName))
			{
				_SettingList[SettingName] = SettingValue.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				_SettingList.Add(SettingName, SettingValue.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Unlike SetSetting, a removal is saved to disk at once. A name that is not present does
		/// nothing and writes nothing.
		/// </summary>
		public void RemoveSetting(string SettingName)
		{
			if (_SettingList.Contains(SettingName))
			{
				_SettingList.Remove(SettingName);
				WriteSettings();
			}
		}

		/// <summary>
		/// The form's full type name followed by a dot becomes the prefix of every key.
		/// </summary>
		public void GetFormLocationAndSizeSettings(Form frm, FormStartPosition DefaultStartPosition)
		{
			GetFormLocationAndSizeSettings(frm, DefaultStartPosition, frm.GetType( ).ToString( ), true);
		}

		public void GetFormLocationAndSizeSettings(Form frm, FormStartPosition DefaultStartPosition, string Identifier)
		{
			GetFormLocationAndSizeSettings(frm, DefaultStartPosition, Identifier, true);
		}


		/// <summary>
		/// Restores the maximized flag, size and location from keys formed by Identifier plus
		/// ".Maximized", ".Width", ".Height", ".X", ".Y", ".RelativeX" and ".RelativeY". The form's
		/// current size and a position derived from DefaultStartPosition serve as defaults, and the
		/// result is then clamped onto the combined desktop working area.
		/// </summary>
		public void GetFormLocationAndSizeSettings(Form frm, FormStartPosition DefaultStartPosition, string Identifier, bool RelativeToParent)
		{
			Identifier += ".";

			// To avoid some flicker and redraw problems setting location for a
			// not yet readied form. The form will become visible after setting
			// the size and location.
			frm.SuspendLayout();

			// Read sizes
			bool	maximized	= GetSetting(Identifier + "Maximized",	false);
			// Size is applied first because the centring and clamping below use frm.Width and
			// frm.Height.
			frm.Width			= GetSetting(Identifier + "Width",		frm.Width);
			frm.Height			= GetSetting(Identifier + "Height",		frm.Height);

			// Read locations
			int X				= frm.Left;
			int Y				= frm.Top;
			Form parent			= frm.Owner;

			// If parent form is missing use CenterScreen instead.
			if (DefaultStartPosition == FormStartPosition.CenterParent && parent == null)
			{
				// CenterParent without an owner falls back to centring on the screen.
				DefaultStartPosition = FormStartPosition.CenterScreen;
			}

			// Compute defaults for X,Y
			switch (DefaultStartPosition)
			{
				case FormStartPosition.CenterScreen:
					Rectangle workingArea = Screen.GetWorkingArea(frm);
					// Takes the centre of the working area minus half the form. For example, a
					// 1920x1040 area at the origin and an 800x600 form give X = 960 - 400 = 560
					// and Y = 520 - 300 = 220.
					X					= workingArea.Left + workingArea.Width / 2 - frm.Width / 2;
					Y					= workingArea.Top  + workingArea.Height / 2 - frm.Height / 2;
					break;

				case FormStartPosition.CenterParent:
					if (parent != null)
					{
						X				= parent.Left + parent.Width / 2 - frm.Width / 2;
						Y				= parent.Top  + parent.Height / 2 - frm.Height / 2;
					}
					break;

			}

			// Read X,Y setting using defaults if missing
			int setX				= GetSetting(Identifier + "X",			X);
			int setY				= GetSetting(Identifier + "Y",			Y);

			// With an owner and no maximized state, a stored offset from the parent overrides the
			// absolute X and Y. When no offset is stored, the default setX - parent.Left cancels
			// out and the absolute value stays.
			if (RelativeToParent && parent != null && ! maximized)
			{
				//Use relative position to parent.
				setX				= parent.Left + GetSetting(Identifier + "RelativeX",	setX - parent.Left);
				setY				= parent.Top  + GetSetting(Identifier + "RelativeY",	setY - parent.Top);
			}

			// Compute where to put the form. Must be visible in the visible working area on the desktop.
			Rectangle dtRect = Rectangle.Empty;
			// The union of all working areas is their bounding rectangle, so gaps between monitors
			// count as inside the bounds.
			foreach(Screen sc in Screen.AllScreens)
			{
				dtRect	= Rectangle.Union(dtRect, sc.WorkingArea);
			}

			Point frmPoint		= Point.Empty;
			// Keeps the left edge inside the bounds and the right edge from passing them. For
			// example, bounds 0 to 1920, width 800 and stored X 1500 give min(1120, 1500) = 1120.
			// When the form is wider than the bounds, Max wins and the left edge sits at
			// dtRect.Left.
			frmPoint.X			= Math.Max(dtRect.Left, Math.Min(dtRect.Right - frm.Width, setX));
			frmPoint.Y			= Math.Max(dtRect.Top,  Math.Min(dtRect.Bottom - frm.Height, setY));

			frm.Location		= frmPoint;
			frm.WindowState		= maximized ? FormWindowState.Maximized : FormWindowState.Normal;

			// Allow the form to return to visualization
			frm.ResumeLayout();
		}

		public void SetFormLocationAndSizeSettings(Form frm)
		{
			SetFormLocationAndSizeSettings(frm, frm.GetType().ToString());
		}


		/// <summary>
		/// Records the maximized flag in every state, but bounds only for Normal and Maximized, so
		/// a minimized form keeps the earlier bounds. Nothing is saved until WriteSettings runs.
		/// </summary>
		public void SetFormLocationAndSizeSettings(Form frm, string Identifier)
		{
			Identifier += ".";

			// Remeber maximized state
			SetSetting(Identifier + "Maximized", frm.WindowState == FormWindowState.Maximized);

			switch (frm.WindowState)
			{
				case FormWindowState.Normal:
					SetSetting(Identifier + "X", frm.Left);
					SetSetting(Identifier + "Y", frm.Top);
					SetSetting(Identifier + "Width",  frm.Width);
					SetSetting(Identifier + "Height", frm.Height);

					//Save relative position to parent.
					Form parent = frm.Owner;
					// Offsets are recorded only when the form has an owner; otherwise any offsets
					// already stored stay unchanged.
					if (parent != null)
					{
						SetSetting(Identifier + "RelativeX", frm.Left - parent.Left);
						SetSetting(Identifier + "RelativeY", frm.Top - parent.Top);
					}
					break;

				case FormWindowState.Maximized:
					// Remember position for restore
					Rectangle rect = frm.RestoreBounds;
					SetSetting(Identifier + "X", rect.Left);
					SetSetting(Identifier + "Y", rect.Top);
					SetSetting(Identifier + "Width",  rect.Width);
					SetSetting(Identifier + "Height", rect.Height);
					break;
			}
		}


		#endregion Instance methods 

		/// <summary>
		/// Runs from the static constructor. Makes sure the current version folder exists, and if
		/// it has no settings file, tries earlier versions nearest first, going down 0.1 per step
		/// from the version text parsed as a number, then copies the first file found.
		/// </summary>
		private static void CheckQuestorSettingsFile()
	    {
	        string questorSettingsFile = UserData.QuestorSettingsFilename;
	        string currentVersion = ApplicationInfo.VersionText;
	        string currentAppPath = Path.Combine(Environs.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "GARRALIN", ApplicationInfo.ProductName);
	        string folderPath = Path.Combine(currentAppPath, currentVersion);
	        bool exists = System.IO.Directory.Exists(folderPath);
	        if (!exists)
	            Directory.CreateDirectory(folderPath);
	        string filePath = Path.Combine(currentAppPath, currentVersion, questorSettingsFile);
	        exists = File.Exists(filePath);

	        if (!exists)
	        {
	            string previousVersionFile = null;
	            int diff = -1;
	            // Limit is -8, so diff runs from -1 to -8 and at most eight earlier versions are
	            // tried.
	            while((previousVersionFile == null) && (diff >= Limit))
	            {
	                string prevVersion = GetPrevVersion(currentVersion, diff--);
	                string fileName = Path.Combine(currentAppPath, prevVersion, questorSettingsFile);
	                exists = System.IO.File.Exists(fileName);
	                if (exists)
	                    previousVersionFile = fileName;
	            }
                // filePath was checked to be absent above, so an existing current file is never
                // overwritten.
                if (previousVersionFile != null)
	                File.Copy(previousVersionFile, filePath);
	        }
	    }
        private const int Limit = -8;
	    private static string GetPrevVersion(string currentVersionText, int diff)
	    {
	        // The version text must parse as an invariant-culture number, or this throws and the
	        // static constructor swallows the exception. For example, "3.4" with diff -2 gives 3.4
	        // - 0.2.
	        double currentVersion = double.Parse(currentVersionText, CultureInfo.InvariantCulture);
	        currentVersion += 0.1 * diff;
	        return currentVersion.ToString(CultureInfo.InvariantCulture);
	    }

    }
}
