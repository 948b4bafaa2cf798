/*
 * Saves a small settings object through the XML persister that PersisterFactory returns, then
 * reads it back from the same file location. The test checks that every mapped property survives
 * the round trip. The XML attributes on SampleSettings name the root element, the version
 * attribute and each child element.
 */
using System;
using System.IO;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute.Xml;
using Xunit;

namespace Questor.Tests.Persistence
{
    /// <summary>A small settings object of the kind the program saves through the XML persister.</summary>
    [XmlRoot("Settings")]
    public class SampleSettings : IPersistable
    {
        /// <summary>
        /// The test never sets Version, so reading back "1.0" shows that the default value was
        /// written as an attribute.
        /// </summary>
        [XmlAttribute("version")]
        public string Version { get; set; } = "1.0";

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Count")]
        public int Count { get; set; }

        [XmlElement("Ratio")]
        public double Ratio { get; set; }
    }

    public class XmlPersisterTests
    {
        [Fact]
        public void SavesAnObjectToAFileAndReadsItBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                IPersister persister = PersisterFactory.GetPersister(EPersistenceMechanism.XML);
                var saved = new SampleSettings { Name = "Field A", Count = 3, Ratio = 0.25 };

                persister.Write(saved, LocationFactory.GetFileLocation(file));
                // Read takes the target type explicitly and returns an object, hence the cast.
                var read = (SampleSettings)persister.Read(LocationFactory.GetFileLocation(file), typeof(SampleSettings));

                Assert.Equal("Field A", read.Name);
                Assert.Equal(3, read.Count);
                // 0.25 is exact in binary, so exact equality is sound for this double.
                Assert.Equal(0.25, read.Ratio);
                Assert.Equal("1.0", read.Version);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
