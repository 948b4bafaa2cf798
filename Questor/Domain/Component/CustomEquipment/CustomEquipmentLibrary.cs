using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    /// <summary>
    /// The user's library of custom equipment items for one kind of host component: each item is
    /// stored as its property values in one XML file (named after the item's alias) in the
    /// library folder of the host component's type, since the treat-as classes differ by host.
    /// </summary>
    public class CustomEquipmentLibrary
    {
        private const string FileExtension = ".xml";
        private const string RootElement = "CustomEquipmentItem";
        private const string ValueElement = "QValue";

        private readonly CustomEquipmentContainer _container;
        private readonly string _folder;

        /// <summary>
        /// Throws when the library folder can't be reached or created.
        /// </summary>
        public CustomEquipmentLibrary(CustomEquipmentContainer container)
        {
            _container = container;
            _folder = UserData.GetCustomEquipmentLibraryFolder(container.Adapter.HostComponent.GetType().Name);
        }

        /// <summary>
        /// The stored items, by name.
        /// </summary>
        public IEnumerable<LibraryItem> GetLibraryItems()
        {
            return Directory.GetFiles(_folder, "*" + FileExtension)
                            .Select(path => new LibraryItem(Path.GetFileNameWithoutExtension(path), path))
                            .OrderBy(item => item.Name, StringComparer.CurrentCultureIgnoreCase)
                            .ToList();
        }

        public bool IsItemAlreadyPresent(CustomEquipmentItem item)
        {
            return File.Exists(GetFilePath(item));
        }

        /// <summary>
        /// Stores the item's property values, replacing a stored item of the same name.
        /// </summary>
        public void SaveToLibrary(CustomEquipmentItem item)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(RootElement);
            document.AppendChild(root);
            foreach (QValue value in item.Properties)
            {
                QValueProxy proxy = new QValueProxy(value);
                XmlElement element = document.CreateElement(ValueElement);
                element.SetAttribute("Name", value.Name);
                element.SetAttribute("Value", proxy.Value);
                element.SetAttribute("Unit", XmlConvert.ToString(proxy.Unit));
                element.SetAttribute("Locked", XmlConvert.ToString(proxy.Locked));
                element.SetAttribute("IsNull", XmlConvert.ToString(proxy.IsNull));
                root.AppendChild(element);
            }
            document.Save(GetFilePath(item));
        }

        /// <summary>
        /// Adds a new item to the container, with the property values of the stored item.
        /// </summary>
        public void LoadFromLibrary(LibraryItem libraryItem)
        {
            XmlDocument document = new XmlDocument();
            document.Load(libraryItem.FilePath);
            Hashtable values = new Hashtable();
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName(ValueElement))
            {
                values[element.GetAttribute("Name")] = new QValueProxy
                {
                    Value = element.GetAttribute("Value"),
                    Unit = XmlConvert.ToInt32(element.GetAttribute("Unit")),
                    Locked = XmlConvert.ToBoolean(element.GetAttribute("Locked")),
                    IsNull = XmlConvert.ToBoolean(element.GetAttribute("IsNull"))
                };
            }
            // The file is read before the item is made, so a bad file adds nothing.
            CustomEquipmentItem item = _container.CreateItem();
            item.Properties.UpdateProperties(values);
            _container.AddItem(item);
        }

        public void RemoveFromLibrary(LibraryItem libraryItem)
        {
            File.Delete(libraryItem.FilePath);
        }

        private string GetFilePath(CustomEquipmentItem item)
        {
            string fileName = string.Join("_", item.Alias.Split(Path.GetInvalidFileNameChars()));
            return Path.Combine(_folder, fileName + FileExtension);
        }
    }
}
