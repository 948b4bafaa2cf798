/*
 * Passes a handler the folder to write its attachment into. The handler returns the file's name,
 * relative to that folder, through Filename; null means no file.
 */
using System;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
	public class DiagnosticFileEventArgs : EventArgs
	{
		string _pathForFile;
        string _filename;
	
		internal DiagnosticFileEventArgs (string pathForFile)
		{
			_pathForFile = pathForFile;
		}

		public string PathForFile
		{
			get { return _pathForFile; }
		}
		
        public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}
	}
}
