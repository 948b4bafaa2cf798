/*
 * Writes one user-defined onshore component to a library file with QProjectWriter, then reads that
 * file into a second component with QProjectReader. The test checks that both a value and its lock
 * come across. A file that is not a component entry must make the reader throw. The constructor
 * loads the metric unit set for every test. The "Unit database" collection keeps this class from
 * running in parallel with other classes in that collection.
 */
using System;
using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.UserDefined
{
    /// <summary>
    /// The user-defined component library: an entry written from one component is read into
    /// another (QProjectWriter / QProjectReader).
    /// </summary>
    [Collection("Unit database")]
    public class UserDefinedLibraryTests
    {
        public UserDefinedLibraryTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void ALibraryEntryPutsItsValuesIntoAnotherComponent()
        {
            var saved = new UserDefinedOnshore("Pump");
            // The property table is reached through the IQTechnicalEngine interface.
            QValue rate = ((IQTechnicalEngine)saved).Properties[UserDefinedOnshore.PropertyName.OriginalCurrencyExchangeRate];
            rate.Parse(1.25);
            // The value is locked as well, so the round trip checks the lock flag and not only the
            // number.
            rate.IsLocked = true;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Onxml");
            try
            {
                QProjectWriter.WriteUserDefinedComponent(saved, file, "Pump");
                // A component with a different name receives the entry, so the values asserted
                // below can only come from the file.
                var target = new UserDefinedOnshore("Other");
                new QProjectReader().ReadUserDefinedComponent(file, target);

                QValue read = ((IQTechnicalEngine)target).Properties[UserDefinedOnshore.PropertyName.OriginalCurrencyExchangeRate];
                Assert.Equal(1.25, read.ToDouble());
                Assert.True(read.IsLocked);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AnUnreadableEntryThrows()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Onxml");
            File.WriteAllText(file, "not a component");
            try
            {
                // ThrowsAny accepts any exception type, so the test does not fix which failure the
                // reader reports.
                Assert.ThrowsAny<Exception>(() => new QProjectReader().ReadUserDefinedComponent(file, new UserDefinedOnshore("Other")));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
