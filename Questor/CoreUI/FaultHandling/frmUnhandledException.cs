/*
 * Shows a modal error report for exceptions raised on the Windows Forms UI thread, then ends the
 * process when the dialog closes. Register hooks Application.ThreadException, and that hook logs
 * the exception and builds the form with flattened message and stack text. If a handler was
 * registered, it fills an UnrecoverableErrorEventArgs whose DiagnosticFile decides which extra
 * options appear. Those args live in a static field, so they must be stored before Display runs,
 * and the button handlers read them again. Emailing first writes the report, an optional
 * diagnostic file and a zipped log into a temporary folder.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
    public class frmUnhandledException : QuestorForm
    {
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(frmUnhandledException));
        /// <summary>
        /// Set only by Register(handler); while it is null, DisplayException skips asking the
        /// application for diagnostic details.
        /// </summary>
        private static UnrecoverableErrorEventHandler _handler;
        /// <summary>
        /// Shared by Display, GetDiagnosticFilename and cmdSaveDiagnosticFile_Click. It holds what
        /// the handler filled in for the latest error and is not reset when a later error arrives
        /// without a handler.
        /// </summary>
        private static UnrecoverableErrorEventArgs _applicationArgs;

        /// <summary>
        /// Both texts are flattened across every InnerException level in the constructor and stay
        /// fixed for the life of the form.
        /// </summary>
        readonly string _ExceptionText;
        readonly string _CallStackText;
        /// <summary>
        /// Subject and body handed to MAPI.EmailSupport by the email button; DisplayException sets
        /// them before showing the form.
        /// </summary>
        string _EmailSubject;
        string _EmailBody;

        public string EmailSubject
        {
            get { return _EmailSubject; }
            set { _EmailSubject = value; }
        }

        public string EmailBody
        {
            get { return _EmailBody; }
            set { _EmailBody = value; }
        }

        #region The UI part of the class
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Button cmdEmail;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.CheckBox chkIncludeDiagnosisAttachment;
        private System.Windows.Forms.TextBox txtExceptionText;
        private System.Windows.Forms.Button cmdSaveDiagnosticFile;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        #endregion

        #region Constructors
        /// <summary>
        /// Only builds the controls; the public constructor chains to it so the designer layout
        /// exists before captions and texts are filled in.
        /// </summary>
        private frmUnhandledException()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// A null ex is accepted and leaves both exception texts empty.
        /// </summary>
        public frmUnhandledException(string ApplicationName, string Instructions, Exception ex)
            : this()
        {
            Text = ApplicationName + " - serious error";
            lblInstructions.Text = Instructions;
            _ExceptionText = ExceptionMessageAllLevels(ex);
            _CallStackText = StackTraceAllLevels(ex);
            cmdEmail.Text = "Email report";
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Public methods
        /// <summary>
        /// Picks which optional controls show from the stored diagnostic details, fills the report
        /// text, chooses a window position, then blocks in ShowDialog. A null EmailText hides the
        /// attachment checkbox and a null SaveText hides the save button; with no stored details
        /// both are hidden.
        /// </summary>
        public void Display()
        {
            if (_applicationArgs != null && _applicationArgs.DiagnosticFile != null)
            {
                if (_applicationArgs.DiagnosticFile.EmailText != null)
                {
                    chkIncludeDiagnosisAttachment.Text = _applicationArgs.DiagnosticFile.EmailText;
                    chkIncludeDiagnosisAttachment.Visible = true;
                }
                else
                {
                    chkIncludeDiagnosisAttachment.Visible = false;
                }

                if (_applicationArgs.DiagnosticFile.SaveText != null)
                {
                    cmdSaveDiagnosticFile.Text = _applicationArgs.DiagnosticFile.SaveText;
                    cmdSaveDiagnosticFile.Visible = true;
                }
                else
                {
                    cmdSaveDiagnosticFile.Visible = false;
                }
            }
            else
            {
                chkIncludeDiagnosisAttachment.Visible = false;
                cmdSaveDiagnosticFile.Visible = false;
            }

            // Reset on each display, so an attachment is only produced when the user opts in.
            chkIncludeDiagnosisAttachment.Checked = false;

            // Set the exception details into the text control
            txtExceptionText.Text = GetErrorReportText();

            // Get the details and current state of the application.
            var forms = System.Windows.Forms.Application.OpenForms;
            // With no open forms, or when the first open form belongs to another thread, the
            // dialog is centred on screen and gets a taskbar button. Otherwise the designer
            // defaults (CenterParent, no taskbar button) stay in force.
            if (forms.Count == 0)
            {
                // This is probably a console version of the application. We need to display our error form in the middle of the screen as we do not have an owner.
                ShowInTaskbar = true;
                StartPosition = FormStartPosition.CenterScreen;
            }
            else if (forms[0].InvokeRequired)
            {
                // the application has been invoked but probably not responding as expected (potentially due to an unhandled exception in the app).
                // We need to display our error form in the middle of the screen as we do not have an owner.
                ShowInTaskbar = true;
                StartPosition = FormStartPosition.CenterScreen;
            }

            ShowDialog();
        }

        /// <summary>
        /// Each call adds another subscription; only exceptions raised on threads running a Windows
        /// Forms message loop reach the hook.
        /// </summary>
        public static void Register()
        {
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;
        }

        /// <summary>
        /// Stores the handler before subscribing, so it is in place for the first exception that
        /// reaches DisplayException.
        /// </summary>
        public static void Register(UnrecoverableErrorEventHandler handler)
        {
            _handler = handler;
            Register();
        }
        #endregion

        #region Public static methods
        /// <summary>
        /// Joins the Message of ex and each nested InnerException, outermost first, separated by
        /// Environment.NewLine. For example, an outer "Load failed" wrapping "File missing" gives
        /// those two lines. A null ex gives an empty string.
        /// </summary>
        public static string ExceptionMessageAllLevels(Exception ex)
        {
            string text = string.Empty;
            if (ex != null)
            {
                text = ex.Message;
                for (Exception nested = ex.InnerException; nested != null; nested = nested.InnerException)
                {
                    text += Environment.NewLine + nested.Message;
                }
            }

            return text;
        }

        /// <summary>
        /// Builds stack traces the same way, with a "Nested exception" line before each inner
        /// trace; a null ex gives an empty string.
        /// </summary>
        public static string StackTraceAllLevels(Exception ex)
        {
            string text = string.Empty;
            if (ex != null)
            {
                text = ex.StackTrace;
                for (Exception nested = ex.InnerException; nested != null; nested = nested.InnerException)
                {
                    text += Environment.NewLine + "Nested exception" + Environment.NewLine + nested.StackTrace;
                }
            }
            return text;
        }
        #endregion

        #region Private static methods
        /// <summary>
        /// Supplies the product name for the dialog's main message, while the title and message box
        /// captions use Application.ProductName.
        /// </summary>
        private static string AppProductName
        {
            get { return ApplicationInfo.ProductName; }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.cmdEmail = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.chkIncludeDiagnosisAttachment = new System.Windows.Forms.CheckBox();
            this.txtExceptionText = new System.Windows.Forms.TextBox();
            this.cmdSaveDiagnosticFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.lblInstructions.Location = new System.Drawing.Point(12, 8);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(590, 45);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "lblInstructions";
            // 
            // cmdEmail
            // 
            this.cmdEmail.Location = new System.Drawing.Point(12, 234);
            this.cmdEmail.Name = "cmdEmail";
            this.cmdEmail.Size = new System.Drawing.Size(160, 23);
            this.cmdEmail.TabIndex = 3;
            this.cmdEmail.Text = "Email report";
            this.cmdEmail.Click += new System.EventHandler(this.cmdEmail_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.Location = new System.Drawing.Point(498, 234);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(100, 23);
            this.cmdClose.TabIndex = 5;
            this.cmdClose.Text = "Close application";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // chkIncludeDiagnosisAttachment
            // 
            this.chkIncludeDiagnosisAttachment.AutoSize = true;
            this.chkIncludeDiagnosisAttachment.Location = new System.Drawing.Point(178, 238);
            this.chkIncludeDiagnosisAttachment.Name = "chkIncludeDiagnosisAttachment";
            this.chkIncludeDiagnosisAttachment.Size = new System.Drawing.Size(160, 17);
            this.chkIncludeDiagnosisAttachment.TabIndex = 4;
            this.chkIncludeDiagnosisAttachment.Text = "<Diagnosis attachment text>";
            this.chkIncludeDiagnosisAttachment.UseVisualStyleBackColor = true;
            // 
            // txtExceptionText
            // 
            this.txtExceptionText.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.txtExceptionText.Location = new System.Drawing.Point(15, 56);
            this.txtExceptionText.Multiline = true;
            this.txtExceptionText.Name = "txtExceptionText";
            this.txtExceptionText.ReadOnly = true;
            this.txtExceptionText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtExceptionText.Size = new System.Drawing.Size(583, 145);
            this.txtExceptionText.TabIndex = 1;
            this.txtExceptionText.WordWrap = false;
            // 
            // cmdSaveDiagnosticFile
            // 
            this.cmdSaveDiagnosticFile.Location = new System.Drawing.Point(12, 207);
            this.cmdSaveDiagnosticFile.Name = "cmdSaveDiagnosticFile";
            this.cmdSaveDiagnosticFile.Size = new System.Drawing.Size(160, 23);
            this.cmdSaveDiagnosticFile.TabIndex = 2;
            this.cmdSaveDiagnosticFile.Text = "<Save diagnostic file>";
            this.cmdSaveDiagnosticFile.Click += new System.EventHandler(this.cmdSaveDiagnosticFile_Click);
            // 
            // frmUnhandledException
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(610, 264);
            this.ControlBox = false;
            this.Controls.Add(this.txtExceptionText);
            this.Controls.Add(this.chkIncludeDiagnosisAttachment);
            this.Controls.Add(this.cmdSaveDiagnosticFile);
            this.Controls.Add(this.cmdEmail);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnhandledException";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serious error";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUnhandledException_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private static method
        /// <summary>
        /// Runs for every exception passed from Application_ThreadException. It logs the exception
        /// as fatal and builds the form. When a handler is registered, it lets the application fill
        /// fresh event args before Display reads them.
        /// </summary>
        private static void DisplayException (System.Exception ex)
        {
            string MainMessage =  AppProductName + " has encountered an unrecoverable error. To help diagnose this problem please send a report.";

            _Log.Fatal("Unhandled exception detected", ex);
            frmUnhandledException frm = new frmUnhandledException(System.Windows.Forms.Application.ProductName, MainMessage, ex);
            frm.EmailSubject = "fault report";
            frm.EmailBody = "Please provide a description of what you were doing prior to this problem occurring:";
            
            // Need to provide the users with a diagnostic file to help diagnosis under a teams environment
            if (_handler != null)
            {
                var applicationArgs = new UnrecoverableErrorEventArgs();
                // Called with a null sender; a handler that leaves DiagnosticFile null hides both
                // diagnostic options.
                _handler(null, applicationArgs);

                // Hold on to it so we can get details from it later.
                _applicationArgs = applicationArgs;
            }
            // Blocks until the dialog closes, and closing it ends the process through
            // frmUnhandledException_FormClosed.
            frm.Display();
        }
        #endregion

        #region Public instance methods
        /// <summary>
        /// Builds the text shown in the dialog and written to ErrorReport.txt: a version line, a
        /// build-date line and a blank line, then the "Exception" and "Call stack" sections.
        /// </summary>
        private string GetErrorReportText()
        {
            // (Version) Add application version - this is slightly tricker because we need to get it from the correct assembly.
            Assembly asm = Assembly.GetExecutingAssembly();
            // The version comes from the executing assembly, which is the one holding this form,
            // not necessarily the application's entry assembly.
            var name = asm.GetName();
            string text = "Version: " + name.Version.ToString() + Environment.NewLine;

            {
                // get the last write time of the file (eg: relative to this archive asssembly)
                var fileInfo = new FileInfo(asm.Location);
                // The date shown is the assembly file's last write time. It is formatted with the
                // invariant culture as year, abbreviated month name, day and 24-hour time, so it
                // reads the same in every locale.
                DateTime buildDate = fileInfo.LastWriteTime;
                text += "Build date: " + buildDate.ToString("yyyy-MMM-dd HH:mm:ss", CultureInfo.InvariantCulture) + Environment.NewLine + Environment.NewLine;
            }

            text += "Exception" + Environment.NewLine;
            text += _ExceptionText + Environment.NewLine + Environment.NewLine;
            text += "Call stack" + Environment.NewLine;
            text += _CallStackText;
            return text;
        }

        /// <summary>
        /// Writes the report text to ErrorReport.txt inside tempFolder and returns the full path;
        /// AppendAllText creates the file when it does not exist.
        /// </summary>
        private string GetErrorReportFilename(string tempFolder)
        {
            string filename = Path.Combine(tempFolder, "ErrorReport.txt");
            File.AppendAllText(filename, GetErrorReportText());
            return filename;
        }

        /// <summary>
        /// Returns null unless the attachment box is checked and diagnostic details exist. The
        /// CreateEmailAttachmentFile handler receives tempFolder, writes its file there and sets
        /// Filename relative to it; for example, Filename "state.xml" in folder T gives
        /// T\state.xml. A null Filename or an exception yields null, the latter after a message
        /// box, so the email still proceeds.
        /// </summary>
        private string GetDiagnosticFilename(string tempFolder)
        {
            string filename = null;
            if (chkIncludeDiagnosisAttachment.Checked && _applicationArgs != null && _applicationArgs.DiagnosticFile != null)
            {
                try
                {
                    var args = new DiagnosticFileEventArgs(tempFolder);
                    _applicationArgs.DiagnosticFile.RaiseCreateEmailAttachmentFile(args);

                    if (args.Filename != null)
                    {
                        filename = Path.Combine(tempFolder, args.Filename);
                    }
                }
                catch (Exception ex)
                {
                    string text = string.Format("Unable to attach diagnostic file." + Environment.NewLine + "{0}", ex.Message);
                    MessageBox.Show(this, text, System.Windows.Forms.Application.ProductName);
                }
            }

            return filename;
        }

        /// <summary>
        /// Finds the first root appender that is a log4net FileAppender with a non-empty file name,
        /// zips that file into Log.zip in tempFolder and returns the zip path. Returns null when
        /// log4net is not configured or no such file exists.
        /// </summary>
        private string GetZippedLogFilename(string tempFolder)
        {
            string targetFilename = null;
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy) _Log.Logger.Repository;
            if (hierarchy.Configured)
            {
                foreach (var appender in hierarchy.Root.Appenders)
                {
                    var fileAppender = appender as log4net.Appender.FileAppender;
                    if (fileAppender != null)
                    {
                        string currentLogFileName = fileAppender.File;
                        if (!string.IsNullOrEmpty(currentLogFileName))
                        {
                            // Closing the appender closes its log file before compression reads
                            // it; this happens even when the file then turns out not to exist.
                            fileAppender.Close();
                            if (File.Exists(currentLogFileName))
                            {
                                targetFilename = Path.Combine(tempFolder, "Log.zip");
                                QCompression.AddFiles(targetFilename, new[] { currentLogFileName });
                                // Stops at the first existing log file, so only one log is packed.
                                break;
                            }
                        }
                    }
                }
            }

            return targetFilename;
        }
        #endregion

        #region Private event handlers
        /// <summary>
        /// Static so it can be subscribed without an instance; each unhandled UI-thread exception
        /// creates a new form.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            DisplayException(e.Exception);
        }

        /// <summary>
        /// Closing raises FormClosed, which ends the process.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Creates a temp folder and fills it with the report, the optional diagnostic file and the
        /// optional zipped log. It then passes all three paths to MAPI.EmailSupport, with the last
        /// two null when nothing was produced. The folder is deleted after EmailSupport returns; an
        /// earlier exception skips deletion, is shown in a message box, and leaves the dialog open.
        /// </summary>
        private void cmdEmail_Click(object sender, EventArgs e)
        {
            try
            {
                string tempFolder = FileUtility.CreateTempDirectory();

                string errorReport = GetErrorReportFilename(tempFolder);
                string diagnosticFile = GetDiagnosticFilename(tempFolder);
                string zippedLogFile = GetZippedLogFilename(tempFolder);

                // Create an email with either of both files attached
                MAPI.EmailSupport(this, _EmailSubject, _EmailBody, new[] { errorReport, zippedLogFile, diagnosticFile});

                FileUtility.DeleteTempDirectory(tempFolder);
            }
            catch (Exception ex)
            {
                string text = string.Format("Unable to create email for fault report." + Environment.NewLine + "{0}", ex.Message);
                MessageBox.Show(this, text, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Lets the application save its diagnostic file through CreateSavedFile. It does nothing
        /// without stored details, and a handler exception is shown in a message box without
        /// closing the dialog.
        /// </summary>
        private void cmdSaveDiagnosticFile_Click(object sender, EventArgs e)
        {
            if (_applicationArgs != null && _applicationArgs.DiagnosticFile != null)
            {
                try
                {
                    _applicationArgs.DiagnosticFile.RaiseCreateSavedFile();
                }
                catch (Exception ex)
                {
                    string text = string.Format("Unable to save diagnostic file." + Environment.NewLine + "{0}", ex.Message);
                    MessageBox.Show(this, text, System.Windows.Forms.Application.ProductName);
                }
            }
        }

        /// <summary>
        /// Every way of closing the dialog ends here; Kill stops the whole process at once, so no
        /// later code or disposal runs.
        /// </summary>
        private void frmUnhandledException_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ALWAYS kill the application
            Process.GetCurrentProcess().Kill();
        }
        #endregion
    }
}
