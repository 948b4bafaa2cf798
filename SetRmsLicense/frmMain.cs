/*
 * Licensing dialog. The constructor ensures the configuration file exists, creates a license
 * client kept for the form's lifetime, shows the computer lock code and the current contact
 * server, and sets up F1 help. OK writes the trimmed server name through the client and closes
 * only if that succeeds; Cancel closes without writing. The activate button runs an external
 * activation program on a background worker and keeps the form disabled until that process exits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LicenseClient;
using static System.Environment;

namespace SetRmsLicense;

internal class frmMain : Form {
    /// <summary>
    /// File.Exists resolves this relative name against the current working directory.
    /// </summary>
    private const string standaloneOnlineActivationProgramFileName
        = "StandaloneOnlineActivation.exe";

    /// <summary>
    /// Shared by the constructor, the OK handler and the lock-code lookup; it may be null if
    /// creation failed, and every use sits inside its own try block.
    /// </summary>
    private readonly ILicenseClient _licenseClient;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox gbNetwork;
    private System.Windows.Forms.TextBox txtServerName;
    private System.Windows.Forms.Label lblServerName;
    private System.Windows.Forms.GroupBox gbStandalone;
    private System.Windows.Forms.Button cmdActivateStandalone;
    private System.Windows.Forms.TextBox txtComputerLockCode;
    private System.Windows.Forms.Label lblComputerLockCode;
    private System.Windows.Forms.HelpProvider hlpProvider;
    //===========================================================================================
    public frmMain() {
        InitializeComponent();
        // Runs before client creation, so the configuration file is already in place when
        // initialisation runs.
        LicenseConfigurationFile.EnsureFileExists();
        _licenseClient = LicenseConfigurationFile.CreateLicenseClient();

        // Must follow the client creation above, because it reads _licenseClient.
        GetComputerLockCode();

        try {
            // Prefills the box with the stored server, so pressing OK without editing writes back
            // the trimmed current value.
            txtServerName.Text = _licenseClient.ApplicationContactServer;
        } catch (Exception x) {
            MessageBox.Show(
                @"QUE$TOR is unable to retrieve the current server name setting." + NewLine +
                @"Error message:" + NewLine +
                x.Message,
                @"QUE$TOR licensing definition error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        // The help file path is relative; F1 on the form opens the given topic page inside it.
        hlpProvider.HelpNamespace = @"QUESTOR.chm";
        hlpProvider.SetHelpKeyword(this, @".\Licensing\HTML\Overview.htm");
        hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
    }
    //===========================================================================================
    private void cmdActivateStandalone_Click(object sender, EventArgs e) {
        if (File.Exists(standaloneOnlineActivationProgramFileName)) {
            // Disabling the whole form blocks a second launch and any other input until
            // RunWorkerCompleted re-enables it.
            Enabled = false;
            try {
                var bw = new BackgroundWorker();
                // DoWork runs on a thread-pool thread, so waiting for the process to exit does not
                // freeze the UI.
                bw.DoWork += (senderDoWork, eDoWork) => {
                    if (eDoWork.Argument is ProcessStartInfo processStartInfo) {
                        using var process = Process.Start(processStartInfo);
                        process.WaitForExit();
                    }
                };
                // Raised on the UI thread that started the worker, so setting Enabled here is
                // allowed; it also fires when DoWork threw, so the form is re-enabled after a
                // failed start too.
                bw.RunWorkerCompleted += (senderRunWorkerCompleted, eRunWorkerCompleted) => {
                    Enabled = true;
                };

                var processStartInfo = new ProcessStartInfo(standaloneOnlineActivationProgramFileName);
                processStartInfo.ErrorDialogParentHandle = Handle; // Use parent handle to set icon
                bw.RunWorkerAsync(processStartInfo);
            } catch (Exception x) {
                MessageBox.Show(
                    @"QUE$TOR cannot 'Activate standalone license' due to the error:" + NewLine +
                    x.Message,
                    @"QUE$TOR licensing definition error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        } else {
            MessageBox.Show(
                "QUE$TOR cannot 'Activate standalone license' as the file "
                    + "'StandaloneOnlineActivation.exe' is missing "
                    + "from the QUE$TOR application folder.",
                @"QUE$TOR licensing definition error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }
    }
    //===========================================================================================
    private void btnOK_Click(object sender, EventArgs e) {
        // After trimming, a blank or whitespace-only entry is written as an empty string.
        var serverName = txtServerName.Text.Trim();
        try {
            _licenseClient.ApplicationContactServer = serverName;
        } catch (Exception x) {
            MessageBox.Show(
                @"QUE$TOR could not write the server address to the configuration file. "
                    + @"The error message is:" + NewLine
                    + x.Message + ".",
                @"An error occurred when saving server name to the system",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            // Returning before Close keeps the dialog open so the name can be corrected and
            // retried.
            return;
        }

        // This is the form passed to Application.Run, so closing it ends the program.
        Close();
    }
    //===========================================================================================
    private void btnCancel_Click(object sender, EventArgs e) {
        Close();
    }
    //===========================================================================================
    private void GetComputerLockCode() {
        // Any failure, including a null client, is swallowed and leaves the lock-code box empty.
        try {
            var computerCode = _licenseClient.GetComputerCode(LicenseProducts.Quantum);
            txtComputerLockCode.Text = computerCode.RawCode;
        } catch (Exception) {
        }
    }
    //===========================================================================================
    protected override void Dispose(bool disposing) {
        // InitializeComponent never assigns components, so the null-conditional call skips it.
        if (disposing)
            components?.Dispose();
        base.Dispose(disposing);
    }
    //===========================================================================================
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        btnOK = new System.Windows.Forms.Button();
        btnCancel = new System.Windows.Forms.Button();
        gbNetwork = new System.Windows.Forms.GroupBox();
        txtServerName = new System.Windows.Forms.TextBox();
        lblServerName = new System.Windows.Forms.Label();
        gbStandalone = new System.Windows.Forms.GroupBox();
        lblComputerLockCode = new System.Windows.Forms.Label();
        txtComputerLockCode = new System.Windows.Forms.TextBox();
        cmdActivateStandalone = new System.Windows.Forms.Button();
        hlpProvider = new System.Windows.Forms.HelpProvider();
        gbNetwork.SuspendLayout();
        gbStandalone.SuspendLayout();
        SuspendLayout();
        // 
        // btnOK
        // 
        btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        btnOK.Location = new System.Drawing.Point(235, 180);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(75, 24);
        btnOK.TabIndex = 2;
        btnOK.Text = "OK";
        btnOK.Click += new System.EventHandler(btnOK_Click);
        // 
        // btnCancel
        // 
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        btnCancel.Location = new System.Drawing.Point(320, 180);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(74, 24);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "Cancel";
        btnCancel.Click += new System.EventHandler(btnCancel_Click);
        // 
        // gbNetwork
        // 
        gbNetwork.Controls.Add(txtServerName);
        gbNetwork.Controls.Add(lblServerName);
        gbNetwork.Location = new System.Drawing.Point(4, 110);
        gbNetwork.Name = "gbNetwork";
        gbNetwork.Size = new System.Drawing.Size(390, 62);
        gbNetwork.TabIndex = 1;
        gbNetwork.TabStop = false;
        gbNetwork.Text = "Network license";
        // 
        // txtServerName
        // 
        txtServerName.Location = new System.Drawing.Point(80, 26);
        txtServerName.Name = "txtServerName";
        txtServerName.Size = new System.Drawing.Size(304, 20);
        txtServerName.TabIndex = 1;
        // 
        // lblServerName
        // 
        lblServerName.AutoSize = true;
        lblServerName.Location = new System.Drawing.Point(6, 29);
        lblServerName.Name = "lblServerName";
        lblServerName.Size = new System.Drawing.Size(67, 13);
        lblServerName.TabIndex = 0;
        lblServerName.Text = "Server name";
        // 
        // gbStandalone
        // 
        gbStandalone.Controls.Add(lblComputerLockCode);
        gbStandalone.Controls.Add(txtComputerLockCode);
        gbStandalone.Controls.Add(cmdActivateStandalone);
        gbStandalone.Location = new System.Drawing.Point(4, 12);
        gbStandalone.Name = "gbStandalone";
        gbStandalone.Size = new System.Drawing.Size(390, 90);
        gbStandalone.TabIndex = 0;
        gbStandalone.TabStop = false;
        gbStandalone.Text = "Standalone license";
        // 
        // lblComputerLockCode
        // 
        lblComputerLockCode.AutoSize = true;
        lblComputerLockCode.Location = new System.Drawing.Point(6, 61);
        lblComputerLockCode.Name = "lblComputerLockCode";
        lblComputerLockCode.Size = new System.Drawing.Size(102, 13);
        lblComputerLockCode.TabIndex = 2;
        lblComputerLockCode.Text = "Computer lock code";
        // 
        // txtComputerLockCode
        // 
        txtComputerLockCode.Location = new System.Drawing.Point(115, 58);
        txtComputerLockCode.Name = "txtComputerLockCode";
        txtComputerLockCode.ReadOnly = true;
        txtComputerLockCode.Size = new System.Drawing.Size(120, 20);
        txtComputerLockCode.TabIndex = 1;
        // 
        // cmdActivateStandalone
        // 
        cmdActivateStandalone.FlatStyle = System.Windows.Forms.FlatStyle.System;
        cmdActivateStandalone.Location = new System.Drawing.Point(6, 19);
        cmdActivateStandalone.Name = "cmdActivateStandalone";
        cmdActivateStandalone.Size = new System.Drawing.Size(378, 31);
        cmdActivateStandalone.TabIndex = 0;
        cmdActivateStandalone.Text = "Activate standalone license";
        cmdActivateStandalone.UseVisualStyleBackColor = false;
        cmdActivateStandalone.Click += new System.EventHandler(cmdActivateStandalone_Click);
        // 
        // frmMain
        // 
        AcceptButton = btnOK;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(399, 213);
        ControlBox = false;
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Controls.Add(gbNetwork);
        Controls.Add(gbStandalone);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmMain";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Set QUE$TOR license";
        gbNetwork.ResumeLayout(false);
        gbNetwork.PerformLayout();
        gbStandalone.ResumeLayout(false);
        gbStandalone.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
