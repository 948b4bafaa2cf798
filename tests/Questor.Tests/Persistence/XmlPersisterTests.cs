using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute;
using RalnoTo.Common.Persistence.Attribute.Xml;
using Xunit;

namespace Questor.Tests.Persistence
{
    /// <summary>A small settings object of the kind the program saves through the XML persister.</summary>
    [XmlRoot("Settings")]
    public class SampleSettings : IPersistable
    {
        [XmlAttribute("version")]
        public string Version { get; set; } = "1.0";

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Count")]
        public int Count { get; set; }

        [XmlElement("Ratio")]
        public double Ratio { get; set; }
    }

    /// <summary>A value kept encrypted in the file.</summary>
    [Encrypted]
    public class SampleSecret
    {
        [XmlText]
        public string Text { get; set; }
    }

    [XmlRoot("Secrets")]
    public class SampleSecrets : IPersistable
    {
        [XmlAttribute("version")]
        public string Version { get; set; } = "1.0";

        [XmlElement("Note")]
        public SampleSecret Note { get; set; }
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
                var read = (SampleSettings)persister.Read(LocationFactory.GetFileLocation(file), typeof(SampleSettings));

                Assert.Equal("Field A", read.Name);
                Assert.Equal(3, read.Count);
                Assert.Equal(0.25, read.Ratio);
                Assert.Equal("1.0", read.Version);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EncryptsTheSameValueUnlikeEachTimeAndReadsItBack()
        {
            string first = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), second = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                IPersister persister = PersisterFactory.GetSymmetricCryptoPersister(EPersistenceMechanism.XML, Aes.Create());
                var saved = new SampleSecrets { Note = new SampleSecret { Text = "Field A" } };

                persister.Write(saved, LocationFactory.GetFileLocation(first));
                persister.Write(saved, LocationFactory.GetFileLocation(second));
                var documents = new[] { new XmlDocument(), new XmlDocument() };
                documents[0].Load(first);
                documents[1].Load(second);
                var read = (SampleSecrets)persister.Read(LocationFactory.GetFileLocation(second), typeof(SampleSecrets));

                Assert.NotEqual(documents[0].SelectSingleNode("/Secrets/Note/text()").Value, documents[1].SelectSingleNode("/Secrets/Note/text()").Value);
                Assert.Equal("Field A", read.Note.Text);
            }
            finally
            {
                File.Delete(first);
                File.Delete(second);
            }
        }
    }
}
