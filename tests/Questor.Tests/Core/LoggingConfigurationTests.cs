using System;
using System.IO;
using System.Linq;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>The main program's configuration file, read as frmSchematic.Main reads it.</summary>
    public class LoggingConfigurationTests
    {
        /// <summary>
        /// Main configures log4net from Questor.exe.config; its lines from INFO up must reach a file
        /// appender on the root logger, the one the fault report attaches. Debug lines (the persistence
        /// serializer's, one a member on every save and open) stay out.
        /// </summary>
        [Fact]
        public void TheProgramsConfigurationWritesItsInfoLinesToTheLogFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            var setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "Questor.exe.config") };
            AppDomain program = AppDomain.CreateDomain("Questor", null, setup);
            try
            {
                program.DoCallBack(ConfigureAsMainDoes);
                Assert.Equal("Questor.log INFO", program.GetData("Log"));
            }
            finally
            {
                AppDomain.Unload(program);
            }
        }

        private static void ConfigureAsMainDoes()
        {
            log4net.Config.DOMConfigurator.Configure();
            Logger root = ((Hierarchy)log4net.LogManager.GetRepository()).Root;
            FileAppender file = root.Appenders.OfType<FileAppender>().FirstOrDefault();
            AppDomain.CurrentDomain.SetData("Log", Path.GetFileName(file?.File) + " " + root.Level);
        }
    }
}
