using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using System.Security.Cryptography;

using RalnoTo.Common.Persistence.Impl.Xml;


namespace RalnoTo.Common.Persistence.Impl {

    /// <summary>
    /// This class is the Xml pesistence mechanism.  This class reads and writes xml 
    /// persistable objects from and to a given location.
    /// </summary>
    internal class XmlPersister : IPersister {
        /// <summary>
        /// Both stay null with the parameterless constructor and are passed on as given to the
        /// serializer for every read and write.
        /// </summary>
        private SymmetricAlgorithm symmetricAlgorithm;
        private HashAlgorithm hashAlgorithm;

        /// <summary>
        /// This constructor creates a persister instance.
        /// </summary>
        public XmlPersister() {}

        /// <summary>
        /// This constructor creates a persister instance that enables symmetric decryption
        /// and integrity checking of xml sources.
        /// </summary>
        /// <param name="symmetricAlgorithm">The algorithm to use for symmetric encryption.</param>
        /// <param name="hashAlgorithm">The encryption algorithm to use for integrity checking.</param>
        public XmlPersister(SymmetricAlgorithm symmetricAlgorithm, HashAlgorithm hashAlgorithm) {
        	this.symmetricAlgorithm = symmetricAlgorithm;
        	this.hashAlgorithm = hashAlgorithm;
        }

        /// <summary>
        /// Each call makes a new writer that the caller must close. File and stream locations write
        /// UTF-8; a text location keeps the encoding of its writer.
        /// </summary>
        private XmlWriter GetXmlWriter(ILocation location) {
            XmlWriter xmlWriter;
            if (location is FileLocation) {
                FileLocation fileLocation = (FileLocation)location;
                // XmlTextWriter on a file name creates or truncates that file.
                xmlWriter = new XmlTextWriter(fileLocation.Filename, new UTF8Encoding());
            } else if (location is StreamLocation) {
                StreamLocation streamLocation = (StreamLocation) location;
                xmlWriter = new XmlTextWriter(streamLocation.Stream, new UTF8Encoding());
            } else if (location is TextLocation) {
                TextLocation streamLocation = (TextLocation) location;
                xmlWriter = new XmlTextWriter(streamLocation.Writer);
            } else {
                throw new PersistenceException("Location not supported by XmlPersister.");
            }

            return xmlWriter;
        }

        /// <summary>
        /// This method is used to retrieve the document portion of the stated source.
        /// This method is used to access XML sources in a XML standard conforming manner.
        /// </summary>
        /// <param name="location">A stated location pointing to a source.</param>
        /// <returns>This method returns the Document portion of the source.</returns>
        private XmlDocument GetDocumentNode(ILocation location) {
            // An empty document is returned when the source has no content, so Write can build a
            // new one at an empty location.
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            document.XmlResolver = null;
            if (location is FileLocation) {
                String filename = ((FileLocation) location).Filename;
                // A missing file is not an error here; the document is left empty.
                if (location.Exists()) {
                    try {
                        // Only XmlException is wrapped; I/O and access errors pass through
                        // unchanged.
                        document.Load(filename);
                    } catch (XmlException e) {
                        throw new PersistenceException("Error loading XML document from location: "
                                + location.ToString(), e);
                    }
                }
            } else if (location is StreamLocation) {
                Stream stream = ((StreamLocation)location).Stream;
                if (location.Exists()) {
                    try {
                        // Loading reads from the stream's current position to its end and leaves
                        // the stream positioned there.
                        document.Load(stream);
                    } catch (XmlException e) {
                        throw new PersistenceException("Error loading XML document from location: "
                            + location.ToString(), e);
                    }
                }
            } else if (location is TextLocation) {
             	TextReader reader = ((TextLocation)location).Reader;
             	if (location.Exists()) {
			        try {
                        // Loading reads the rest of the reader, so a second load from the same
                        // location sees nothing.
                        document.Load(reader);
                    } catch (XmlException e) {
                        throw new PersistenceException("Error loading XML document from location: "
                                + location.ToString(), e);
                    }
                }
            } else {
                throw new PersistenceException("Location not supported by XmlPersister.");
            }
            return document;
        }


        /// <summary>
        /// This method retrieves the source node referred to from the given source by the
        /// location instance.
        /// </summary>
        /// <param name="location">The location instance to use to retrieve the source node.</param>
        /// <param name="document">The document node containing the elements.</param>
        /// <returns>This method returns the XML element node indicated by the location
        /// and the document element.</returns>
        private XmlElement GetSerialElement(ILocation location, XmlDocument document) {
            XmlElement serialElement;

            if (location != null) {
                // This test must come before the plain location test, because XPathFileLocation
                // derives from FileLocation and would otherwise skip the query.
                if (location is XPathFileLocation && ((XPathFileLocation)location).XPath != null) {
                    XmlNodeList serialElements;
                    try {
                        serialElements = document.SelectNodes(((XPathFileLocation) location).XPath);
                    } catch (XPathException e) {
                        throw new PersistenceException("Malformed XPath.", e);
                    }

                    // More than one match is an error, since reads and writes target exactly one
                    // element.
                    if (serialElements.Count > 1) {
                        throw new PersistenceException("XPath location resolves to more than one node.");
                    }
                    if (serialElements.Count == 0) {
                        serialElement = null;
                    } else {
                        if (serialElements[0].NodeType == XmlNodeType.Element) {
                            serialElement = (XmlElement)serialElements[0];
                        } else if (serialElements[0].NodeType == XmlNodeType.Document) {
                            // An XPath of "/" matches the document node, and the root element
                            // stands in for it.
                            serialElement = ((XmlDocument) serialElements[0]).DocumentElement;
                        } else {
                            // Attribute, text and other node kinds cannot hold a serialized
                            // object.
                            throw new PersistenceException("XPath location resolves to a location that is not an element.");
                        }
                    }
                }
                //we already have the document element
                else if (location is FileLocation || location is StreamLocation || location is TextLocation){
                    serialElement = document.DocumentElement;
                } else {
                    throw new PersistenceException("Location not supported by XmlPersister.");
                }
            } else {
                throw new PersistenceException("Location is null.");
            }

            return serialElement;
        }

        /// <summary>
        /// This method retrieves the source node referred to from the given source by the
        /// location instance.
        /// </summary>
        /// <param name="location">The location instance to use to retrieve the source node.</param>
        /// <returns>This method returns the XML element node indicated by the location.</returns>
        private XmlElement GetSerialElement(ILocation location) {
            XmlElement serialElement;

            if (location != null) {
                if (location is FileLocation || location is StreamLocation || location is TextLocation) {
                    XmlDocument document = GetDocumentNode(location);
                    serialElement = GetSerialElement(location, document);
                } else {
                    throw new PersistenceException("Location: " + location.GetType().Name + " not supported by XmlPersister.");
                }
            } else {
                throw new PersistenceException("Location is null.");
            }

            return serialElement;
        }

        /// <summary>
        /// This method creates a parent to the serializable node by use of the 
        /// provided location's XPath.
        /// </summary>
        /// <param name="document">The document to add the parent node to if no document
        /// node is available.</param>
        /// <param name="location">The location to use to determine the parent node.</param>
        /// <returns>This method returns the higher-level element for the serial element to be added to.</returns>
        private XmlNode CreateSerialParent(XmlDocument document, ILocation location) {
            XmlNode parentNode;

            if (location is XPathFileLocation) {
                String xpath = ((XPathFileLocation)location).XPath;
                if (xpath == null || xpath.Length == 0 || xpath.CompareTo("/") == 0) {
                    parentNode = document;
                }
                else {
                    // For "/a/b[@id=\"1\"]/c" the parent path "/a/b[@id=\"1\"]" is built, and
                    // missing elements are created with that attribute.
                    parentNode = XPathParser.AddParentToDocument(document, xpath);
                }
            } else if (location is FileLocation || location is StreamLocation || location is TextLocation) {
                parentNode = document;
            } else {
                throw new PersistenceException("Location not supported by XmlPersister.");
            }

            return parentNode;
        }


        #region IPersister Members

        /// <summary>
        /// This method reads the content from the location specified and instantiates an instance
        /// of the type specified.  The type specified must implement IPersistable.
        /// </summary>
        /// <param name="location">The location to read from.</param>
        /// <param name="type">The type to instantiate.  This type must implement IPersistable.</param>
        /// <returns>This method returns an instance of the type specified with the values stored in the location provided.</returns>
        public IPersistable Read(ILocation location, Type type)
        {
            return Read(location, type, true);
        }


        /// <summary>
        /// This method reads the content from the location specified and instantiates an instance
        /// of the type specified.  The type specified must implement IPersistable.
		/// This method also allows for specifying the treatment of version differences encountered.
        /// Setting migrateVersion to false disable any migration attempts if a version
        /// difference is found and will result in an exception.
        /// If migrateVersion is set to true, it is up to the caller to either subscribe to
        /// OnPersisterVersionDifferenceHandler Event to be informed of version differences
        /// OR register a Migrator for that version via MigratorFactory.AddMigrationConfiguration().
        /// </summary>
        /// <param name="location">The location to read from.</param>
        /// <param name="type">The type to instantiate.  This type must implement IPersistable.</param>
		/// <param name="migrateVersion">True to migrate version.  False to disable version migration.</param>
        /// <returns>This method returns an instance of the type specified with the values stored in the location provided.</returns>
        public IPersistable Read(ILocation location, Type type, bool migrateVersion)
		{
			// Checked before the location is read, so an invalid type fails without touching the
			// source.
			if (!typeof(IPersistable).IsAssignableFrom(type)) {
				throw new PersistenceException("Type is not the base of a persistable tree.");
			}
			
			object obj = null;
            IPersistable persistable;
            string retrievedVersion = null;
            XmlElement serialElement = GetSerialElement(location);

			if (serialElement == null) {
				throw new PersistenceException("Could not find the requested element at location.");
            } else {
            	
            	// The instance is created only to learn the code's current version and needs a
            	// public parameterless constructor; deserialization builds a separate object.
            	persistable = (IPersistable)Activator.CreateInstance(type);
                foreach (XmlAttribute attribute in serialElement.Attributes) {
                    // Only the attribute named exactly "version" on the selected element counts;
                    // the comparison is ordinal and case-sensitive.
                    if (attribute.Name.CompareTo("version") == 0) {
                        retrievedVersion = attribute.Value;
                        break;
                    }
                }
                
                if (retrievedVersion == null) {
                	//We cannot determine the version of this
               		//persistable value to attempt a migration.
                	throw new PersistenceException("No version is available in the XML document.");
                }
                
                // Versions are compared as strings, not numbers, so "1.0" and "1.00" count as
                // different.
                if (persistable.Version.CompareTo(retrievedVersion) != 0) {
                    if (!migrateVersion) {
                        throw new PersistenceException(
                                "Version difference encountered while migration was disabled.");
                    }
                    PersisterVersionDifferenceEventArgs args = 
                    		new PersisterVersionDifferenceEventArgs(retrievedVersion, 
                    			persistable.Version);

					// The handler runs synchronously before deserialization. If nobody subscribes,
					// the mismatch is ignored and the data is deserialized into the current type
					// unchanged.
					if(versionDifferenceEvent != null){
                    	versionDifferenceEvent(this, args);
                    }
                }
        	}
        	
			XmlPersistenceSerializer deserializer = new XmlPersistenceSerializer(symmetricAlgorithm, 
			   								hashAlgorithm);
			// XmlNodeReader reads only the selected element and its children, not the rest of the
			// document.
			obj = deserializer.Deserialize(new XmlNodeReader(serialElement), type);
			return (IPersistable) obj;
        }
        #endregion


        #region IPersister Members

        public IPersistable Read(ILocation location, IPersistable persistable)
		{
        	return Read(location, persistable, true);
		}

        /// <summary>
        /// This method reads the content from the location specified and instantiates an instance
        /// of the type specified.  The type specified must implement IPersistable.
        /// This method also allows for specifying the treatment of version differences encountered.
		/// Setting migrateVersion to false disable any migration attempts if a version
		/// difference is found and will result in an exception.
		/// If migrateVersion is set to true, it is up to the caller to either subscribe to
		/// OnPersisterVersionDifferenceHandler Event to be informed of version differences
		/// OR register a Migrator for that version via MigratorFactory.AddMigrationConfiguration().
		/// </summary>
        /// <param name="location">The location to read from.</param>
        /// <param name="persistable">The instance to read the values into.</param>
		/// <param name="migrateVersion">True to migrate version.  False to disable version migration.</param>
        /// <returns>This method returns an instance of the type specified with the values stored in the location provided.</returns>
        public IPersistable Read(ILocation location, IPersistable persistable, bool migrateVersion)
        {
            if (persistable == null) {
				// NullReferenceException is thrown for a null instance, not ArgumentNullException.
				throw new NullReferenceException("Persistable instance cannot be null.");
			}
			
			// Only the type of the instance is used; its field values are ignored and a new object
			// is returned.
			return Read(location, persistable.GetType(), migrateVersion);
		}

        #endregion

        #region IPersister Members

		/// <summary>
		/// This method writes the persistable content into the location specified.
		/// </summary>
		/// <param name="persistable">The persistable containing the values to write.</param>
		/// <param name="location">The location to read from.</param>
		public void Write(IPersistable persistable, ILocation location) {
			// The existing document is loaded first so that content outside the target element
			// survives the write.
			long startPosition = -1;
			if (location is StreamLocation && ((StreamLocation)location).Stream.CanSeek) {
				startPosition = ((StreamLocation)location).Stream.Position;
			}
			XmlDocument rootDocument = GetDocumentNode(location);
			XmlElement serialElement = GetSerialElement(location, rootDocument);
			
			// Serializing to a string first and reparsing it gives a separate node that can be
			// imported into the loaded document.
			StringWriter writer = new StringWriter();
			XmlWriter xmlWriter = new XmlTextWriter(writer);
	
			XmlPersistenceSerializer xmlSerializer = new
			XmlPersistenceSerializer(symmetricAlgorithm,
									 										hashAlgorithm);
						
			xmlSerializer.Serialize(xmlWriter, persistable);
			
			/*
			*  Create a new document with the persistable element as the document
			*  element.
			*/
			XmlDocument serialDocument = new XmlDocument();
			serialDocument.LoadXml(writer.ToString());
																 
			// ImportNode with deep set to true copies the element and all its descendants, which
			// is needed before appending to another document.
			XmlNode newNode = rootDocument.ImportNode(serialDocument.DocumentElement, true);
			
			if (serialElement != null) {
				// Replacing the element keeps its position among its siblings.
				serialElement.ParentNode.ReplaceChild(newNode, serialElement);
			} else {
				// With no matching element the parent path is created; a plain location appends to
				// the empty document as its root.
				XmlNode serialParent = CreateSerialParent(rootDocument, location);
				serialParent.AppendChild(newNode);
			}

			// For a file this overwrites the whole file. For a seekable stream, writing starts
			// where loading began and the old content from there on is cut off.
			if (startPosition >= 0) {
				Stream stream = ((StreamLocation)location).Stream;
				stream.Position = startPosition;
				stream.SetLength(startPosition);
			}
			XmlWriter locationWriter = GetXmlWriter(location);
			rootDocument.WriteTo(locationWriter);

			// Closing the writer also closes the underlying file, stream or text writer.
			locationWriter.Close();															 
		}
		#endregion

		private event PersisterVersionDifferenceEventHandler versionDifferenceEvent;


		#region IPersister Members

		public event PersisterVersionDifferenceEventHandler OnPersisterVersionDifferenceHandler {
			// Synchronized locks the instance during add and remove, so concurrent subscribers do
			// not lose updates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				versionDifferenceEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				versionDifferenceEvent -= value;
			}
		}

		#endregion

	}
}
