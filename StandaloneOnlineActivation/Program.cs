// The start of the standalone online activation program, which SetRmsLicense's "Activate standalone license"
// runs: a window holding the online activation screens.
using System;
using System.Windows;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using LicenseClient;
using OnlineActivation.Control;
using OnlineActivation.EMS;
using OnlineActivation.ViewModel;

namespace StandaloneOnlineActivation
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var licenseClient = new LicenseClient.LicenseClient();
            try
            {
                licenseClient.InitializeLicensingByApplication("QUESTOR", true);
            }
            catch (LicenseClientException)
            {
                // No licence service answers: the window opens unconnected, as the main program stays (LicenceEngine),
                // and activating or revoking needs a connected licence client.
            }
            var viewModel = new ActivationViewModel(new LicenseClientFacade(licenseClient), new DefaultMessageBox(),
                new EmsAdapter(), new string[0]);                             // an empty feature list offers every feature
            var window = new Window { Title = "Activate standalone license", Content = new ActivationControl { DataContext = viewModel } };
            window.Closed += (s, e) => { viewModel.Dispose(); licenseClient.Dispose(); };
            new Application().Run(window);
        }
    }
}
