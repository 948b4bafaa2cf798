/*
 * Picks between console mode and the dialog. With an AddServer= argument, it sets the license
 * client's contact server directly and prints the outcome. Otherwise it opens the settings form on
 * an STA thread.
 */
using System;
using System.Windows.Forms;
using LicenseClient;

namespace SetRmsLicense;

static class Program {
    [STAThread]
    static void Main() {
        var cmdLine = new CmdLine();
        if (cmdLine.ServerToAdd != null) {
            var licenseClient = LicenseConfigurationFile.CreateLicenseClient();
            // Add server and write configuration file
            try {
                // A null client from CreateLicenseClient makes this assignment throw, which lands
                // in the catch below.
                licenseClient.ApplicationContactServer = cmdLine.ServerToAdd;
                Console.WriteLine("The license server address in the configuration file is now "
                     + cmdLine.ServerToAdd);
            } catch (Exception x) {
                Console.WriteLine("QUE$TOR could not write the server address to the configuration file. The error message is:"
                    + Environment.NewLine + x.Message + ".");
            }
        } else {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
