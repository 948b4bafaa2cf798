/*
 * Carries an application's diagnostic-file options for the error dialog. A non-null EmailText or
 * SaveText becomes the caption of the matching control, and a null hides it. The form raises the
 * two events so the application can create its files.
 */
using System;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
    public class DiagnosticFileDetails
	{
		string _emailText;
		string _saveText;

        public event DiagnosticEmailAttachmentEventHandler CreateEmailAttachmentFile;
        /// <summary>
        /// Raised with a null sender; the handler writes into args.PathForFile and sets
        /// args.Filename.
        /// </summary>
        internal void RaiseCreateEmailAttachmentFile(DiagnosticFileEventArgs args)
        {
            if (CreateEmailAttachmentFile != null)
                CreateEmailAttachmentFile(null, args);
        }

        public event DiagnosticSavedFileEventHandler CreateSavedFile;
        internal void RaiseCreateSavedFile()
        {
            if (CreateSavedFile != null)
                CreateSavedFile(null, EventArgs.Empty);
        }

		public string EmailText
		{
			get { return _emailText; }
			set { _emailText = value; }
		}

		public string SaveText
		{
			get { return _saveText; }
			set { _saveText = value; }
		}
	}
}
