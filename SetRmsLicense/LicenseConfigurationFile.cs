/*
 * Two startup helpers: one makes sure an empty configuration file exists under the all-users
 * application data folder, and the other builds and initialises a license client. Both report
 * failures in a message box instead of throwing. Callers must therefore cope with a missing file
 * or an unusable client.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LicenseClient;
using static System.Environment;

namespace SetRmsLicense;

internal static class LicenseConfigurationFile {
    internal static void EnsureFileExists() {
        var configurationFile = Path.Combine(
            GetFolderPath(SpecialFolder.CommonApplicationData),
            @"GARRALIN Caldera\lservrc.cfg");

        // Create the configuration file if it doesn't already exist.
        if (!File.Exists(configurationFile)) {
            try {
                // File.Create returns an open stream that must be released so the file is not left
                // locked; the new file stays zero bytes long.
                using var fs = File.Create(configurationFile);
                fs.Close();
            } catch (Exception x) {
                MessageBox.Show(
                    @"QUE$TOR cannot create the license configuration file."
                        + NewLine
                        + @"Error message:" + NewLine
                        + x.Message,
                    @"Unable to create QUE$TOR license configuration file",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }
    }

    internal static ILicenseClient CreateLicenseClient() {
        ILicenseClient result = null;

        // Create the license client.
        try {
            result = LicenseClientFactory.CreateClient();
            // If this call throws, result already holds the uninitialised client, and that client
            // is returned rather than null.
            result.InitializeLicensingByApplication("QUESTOR", false);
        } catch (Exception x) {
            MessageBox.Show(@"QUE$TOR is unable to define the license server connections. "
                + @"The error message is:" + NewLine
                + x.Message,
                @"Error defining server connections",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        return result;
    }
}
