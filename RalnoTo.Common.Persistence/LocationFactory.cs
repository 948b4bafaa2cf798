/*
 * Builds ILocation objects for files, streams and text reader/writer pairs, and for nodes inside
 * an XML file addressed by an XPath derived from a type. That XPath is '/' plus the type's XmlRoot
 * element name or class name. It can be prefixed by one step per namespace segment, by a
 * caller-supplied parent path, or both. The GetXPathFileLocation overloads all funnel into the two
 * that take a Type and includeNamespace. IPersistable arguments contribute their runtime type, and
 * an omitted includeNamespace means false.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using RalnoTo.Common.Persistence.Impl;

namespace RalnoTo.Common.Persistence {
    public class LocationFactory {
        private static string GetXPath(Type type) {
            // GetInterfaces includes inherited interfaces, so subclasses of a persistable type
            // qualify; this check runs before any attribute lookup.
            if(Array.IndexOf(type.GetInterfaces(), typeof(IPersistable)) < 0)
                throw new PersistenceException("Type is not a persistable root.");

            string rootName;
            object[] xmlRoots = type.GetCustomAttributes(typeof(XmlRootAttribute), false);
            if(xmlRoots != null && xmlRoots.Length > 0) {
                if(xmlRoots.Length == 1) {
                    XmlRootAttribute xmlRoot = (XmlRootAttribute)xmlRoots[0];
                    // An XmlRoot with a null or empty ElementName falls back to the class name:
                    // [XmlRoot] on Settings gives "/Settings", while [XmlRoot("cfg")] gives
                    // "/cfg".
                    rootName = String.IsNullOrEmpty(xmlRoot.ElementName) ? type.Name : xmlRoot.ElementName;
                } else
                    throw new PersistenceException("More than one XmlRoot attribute found.");
            } else
                rootName = type.Name;

            return '/' + rootName;
        }

        private static string GetXPathForNamespace(Type type) {
            if(Array.IndexOf(type.GetInterfaces(), typeof(IPersistable)) < 0)
                throw new PersistenceException("Type is not a persistable root.");

            string typeNamespace = type.Namespace;
            StringBuilder XPath = new StringBuilder();
            // A type with no namespace yields just the root step; My.App.Settings without an
            // XmlRoot gives "/My/App/Settings".
            if(typeNamespace != null)
                foreach(String k in typeNamespace.Split(new char[]{'.'}))
                    XPath.Append('/').Append(k);

            XPath.Append(GetXPath(type));

            return XPath.ToString();
        }

        public static ILocation GetFileLocation(string filename) {
            return new FileLocation(filename);
        }

        public static ILocation GetStreamLocation(Stream stream) {
            return new StreamLocation(stream);
        }

        public static ILocation GetTextLocation(TextReader reader, TextWriter writer) {
            return new TextLocation(reader, writer);
        }

        public static ILocation GetXPathFileLocation(string filename, Type type, bool includeNamespace) {
            if(includeNamespace)
                return new XPathFileLocation(filename, GetXPathForNamespace(type));

            return new XPathFileLocation(filename, GetXPath(type));
        }

        public static ILocation GetXPathFileLocation(string filename, string parentXPath, Type type, bool includeNamespace) {
            string typeXPath;
            if(includeNamespace)
                typeXPath = GetXPathForNamespace(type);
            else
                typeXPath = GetXPath(type);

            // The parent path is joined without a separator check. "/root" plus "/Settings" gives
            // "/root/Settings", while a trailing slash on the parent would produce a doubled
            // slash.
            return new XPathFileLocation(filename, parentXPath + typeXPath);
        }

        public static ILocation GetXPathFileLocation(string filename, IPersistable rootObject, bool includeNamespace) {
            // The instance's runtime type is used, so a derived object maps to the derived class's
            // root name.
            return GetXPathFileLocation(filename, rootObject.GetType(), includeNamespace);
        }

        public static ILocation GetXPathFileLocation(string filename, string parentXPath, IPersistable rootObject, bool includeNamespace) {
            return GetXPathFileLocation(filename, parentXPath, rootObject.GetType(), includeNamespace);
        }

        public static ILocation GetXPathFileLocation(string filename, Type type) {
            return GetXPathFileLocation(filename, type, false);
        }

        public static ILocation GetXPathFileLocation(string filename, IPersistable rootObject) {
            return GetXPathFileLocation(filename, rootObject, false);
        }

        public static ILocation GetXPathFileLocation(string filename, string parentXPath, Type type) {
            return GetXPathFileLocation(filename, parentXPath, type, false);
        }

        public static ILocation GetXPathFileLocation(string filename, string parentXPath, IPersistable rootObject) {
            return GetXPathFileLocation(filename, parentXPath, rootObject, false);
        }

        private LocationFactory() {
        }
    }
}
