/*
 * Shows a read-only diagnostic report in a resizable dialog and lets the user copy it to the
 * clipboard or send it through MAPI to the support address. The constructor builds the controls
 * first and then fills the text box with a mailto line, the report that
 * Information.InformationText builds for the given path, and the caller's extra text after a blank
 * line. FileInformation formats one file's name, version and size as a single line.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using RalnoTo.Questor.CoreUI.FaultHandling;

namespace RalnoTo.Questor.netFrameworkTest
{
  internal static class AppDetails
  {
    public static string EmailAddress { get { return "support@vendor.example"; } }
  }

  #region Summary
  internal static class FileInformation
  {
    /// <summary>
    /// Return the file size, version and creation
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static string FileInfo(string fileName)
    {
      string result = "";
      try
      {
        System.IO.FileInfo fileinfo = new System.IO.FileInfo(fileName);
        result = "File: " + fileinfo.Name + ",  ";
        result = result + "Version: " + FileVersionInfo.GetVersionInfo(fileName).FileVersion + ",  ";
        result = result + " Size: " + fileinfo.Length.ToString() + "";
      }
      catch (Exception ex)
      {
        // The exception text is added after any fields already built, so a missing or unreadable
        // file gives a string, not an exception.
        result = result + ex.ToString() + System.Environment.NewLine + ex.StackTrace;
      }

      return result;
    }
  }

  #endregion Summary

  /// <summary>
  ///  displays form at top of app stack
  /// </summary>
  public class frmInfo : System.Windows.Forms.Form
  {
    private System.Windows.Forms.TextBox txtInfo;
    private System.Windows.Forms.Button cmdClose;
    private System.Windows.Forms.Button cmdCopy;
    private System.Windows.Forms.Label lblInstructions;
    private System.Windows.Forms.Button cmdEMail;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Passes empty strings for both the path and the extra text.
    /// </summary>
    public frmInfo() : this(string.Empty, string.Empty)
    {
    }

    public frmInfo(string PathToQuestor, string AdditionalInformation)
    {
      InitializeComponent();
      SetupFormInformation(PathToQuestor, AdditionalInformation);
    }

    #region Summary

    private void SetupFormInformation(string PathToQuestor, string AdditionalInformation)
    {
      string sInfo = string.Empty;
      string sHelp = string.Empty;
      txtInfo.Text = string.Empty;

      try
      {
        // The label quotes the button's current caption, so renaming the button keeps this
        // instruction accurate.
        sHelp = "Click '" + cmdEMail.Text + "' button to automatically send this information to customer support.";
        sInfo = "mailto:" + AppDetails.EmailAddress + System.Environment.NewLine;
        sInfo += Information.InformationText(PathToQuestor);
      }
      catch (Exception ex)
      {
        // If the report fails, the exception text is shown in its place so the dialog still opens
        // with something to send.
        sInfo = sInfo + ex.ToString() + System.Environment.NewLine + ex.StackTrace;
      }
      finally
      {
        // Runs whether or not the report was built, so the caller's extra text and the instruction
        // label are always set.
        sInfo = sInfo + System.Environment.NewLine + System.Environment.NewLine;
        sInfo += AdditionalInformation;
        txtInfo.Text = sInfo;
        lblInstructions.Text = sHelp;
      }
      // Puts the caret at the start with nothing selected after the text has been replaced.
      txtInfo.SelectionStart = 0;
      txtInfo.SelectionLength = 0;
    }
    #endregion Summary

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

    private void InitializeComponent()
    {
      this.txtInfo = new System.Windows.Forms.TextBox();
      this.cmdClose = new System.Windows.Forms.Button();
      this.cmdCopy = new System.Windows.Forms.Button();
      this.lblInstructions = new System.Windows.Forms.Label();
      this.cmdEMail = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // txtInfo
      // 
      this.txtInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
      this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtInfo.Location = new System.Drawing.Point(8, 32);
      this.txtInfo.Multiline = true;
      this.txtInfo.Name = "txtInfo";
      this.txtInfo.ReadOnly = true;
      this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtInfo.Size = new System.Drawing.Size(520, 176);
      this.txtInfo.TabIndex = 1;
      this.txtInfo.Text = "textbox1";
      // 
      // cmdClose
      // 
      this.cmdClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.cmdClose.Location = new System.Drawing.Point(418, 224);
      this.cmdClose.Name = "cmdClose";
      this.cmdClose.Size = new System.Drawing.Size(102, 24);
      this.cmdClose.TabIndex = 4;
      this.cmdClose.Text = "Close";
      this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
      // 
      // cmdCopy
      // 
      this.cmdCopy.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.cmdCopy.Location = new System.Drawing.Point(120, 224);
      this.cmdCopy.Name = "cmdCopy";
      this.cmdCopy.Size = new System.Drawing.Size(102, 24);
      this.cmdCopy.TabIndex = 3;
      this.cmdCopy.Text = "Copy text";
      this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
      // 
      // lblInstructions
      // 
      this.lblInstructions.AutoSize = true;
      this.lblInstructions.Location = new System.Drawing.Point(8, 8);
      this.lblInstructions.Name = "lblInstructions";
      this.lblInstructions.Size = new System.Drawing.Size(66, 13);
      this.lblInstructions.TabIndex = 0;
      this.lblInstructions.Text = "lblInstruction";
      // 
      // cmdEMail
      // 
      this.cmdEMail.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.cmdEMail.Location = new System.Drawing.Point(12, 224);
      this.cmdEMail.Name = "cmdEMail";
      this.cmdEMail.Size = new System.Drawing.Size(102, 24);
      this.cmdEMail.TabIndex = 2;
      this.cmdEMail.Text = "Email text";
      this.cmdEMail.Click += new System.EventHandler(btnEmail_Click);
      // 
      // frmInfo
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(536, 262);
      this.Controls.Add(this.cmdEMail);
      this.Controls.Add(this.lblInstructions);
      this.Controls.Add(this.cmdCopy);
      this.Controls.Add(this.cmdClose);
      this.Controls.Add(this.txtInfo);
      this.MinimumSize = new System.Drawing.Size(552, 296);
      this.Name = "frmInfo";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = ".net framework information";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private void cmdClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void cmdCopy_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.Clipboard.SetDataObject(txtInfo.Text);
    }

    private void btnEmail_Click(object sender, EventArgs e)
    {
      try
      {
        // Disabled while sending so that a second click cannot start another message; the finally
        // block enables it again even when sending fails.
        cmdEMail.Enabled = false;
        PrepareAndSendEMail();
      }
      catch (Exception ex)
      {
        // Any failure asks the user to copy the text and mail it by hand, and shows the error
        // message.
        System.Windows.Forms.MessageBox.Show(this,
                       "Please press Copy and e-mail contents to "
                          + AppDetails.EmailAddress + " for support." + System.Environment.NewLine
                          + "e-mail failure message: " + ex.Message, "Could not send e-mail",
                          MessageBoxButtons.OK);
      }
      finally
      {
        cmdEMail.Enabled = true;
      }
    }

    /// <summary>
    /// Build-in functionality exists to invoke the installed mail server using
    /// Mapi to send messages. This functionality was added so installed applications
    /// can send support information to product support.
    /// </summary>
    private void PrepareAndSendEMail()
    {
      MAPI.EmailSupport(this, "diagnostic information", this.txtInfo.Text);
    }
  }
}
