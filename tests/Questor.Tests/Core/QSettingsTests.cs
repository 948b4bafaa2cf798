using System.IO;
using RalnoTo.Questor.Core.Application;
using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>
    /// A user setting written is read back (the unit set, the last procurement strategy and the
    /// other settings of the creation dialog).
    /// </summary>
    public class QSettingsTests
    {
        [Fact]
        public void AUserSettingWrittenIsReadBack()
        {
            const string file = "QSettingsTests.settings";
            QSettings.WriteSingleSetting(QSettingType.User, file, "BuiltInUnitsID", 3000);
            try
            {
                Assert.Equal(3000, QSettings.ReadSingleSetting(QSettingType.User, file, "BuiltInUnitsID", 0));
            }
            finally
            {
                File.Delete(Path.Combine(QSettings.GetUserSettingsFolder(), file));
            }
        }
    }
}
