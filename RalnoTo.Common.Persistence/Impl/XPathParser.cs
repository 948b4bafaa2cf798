/*
 * Creates missing XML elements so that a simple XPath such as /root/item[@id="a"] resolves in an
 * XmlDocument. AddXPathToDocument strips trailing pieces until the remaining prefix matches,
 * stacks the stripped pieces, then pops them and appends an element for each via CreateElement,
 * which reads attributes from the bracketed predicate. AddParentToDocument stops one piece short,
 * so the caller can append the last element itself.
 */
using System;
using System.Collections;
using System.Xml;

namespace RalnoTo.Common.Persistence.Impl {

	/// <summary>
	/// This class supports creating intermediate element nodes to satisfy xpath
	/// queries for arbitrary sequences.
	/// </summary>
	internal class XPathParser
	{
		/// <summary>
		/// Predicates are split only on this exact text, so attributes joined any other way stay in
		/// one piece.
		/// </summary>
		private const String ATTRIBUTE_SEPARATOR = " and ";
		
		
		private XPathParser() {
		}


		private static String GetAttributeName(String attribute) {
			// For a piece such as @id="x", the name runs from after '@' up to the '=', giving id.
			return attribute.Substring(attribute.IndexOf("@") + 1, attribute.IndexOf("=") - 1);
		}


		private static String GetAttributeValue(String attribute) {
			return attribute.Substring(attribute.IndexOf("\"") + 1,  
				attribute.LastIndexOf("\"") - attribute.IndexOf("\"") - 1);
		}


		private static String GetLastAttribute(String attributes) {
			return attributes.Substring(attributes.LastIndexOf(ATTRIBUTE_SEPARATOR)
				+ ATTRIBUTE_SEPARATOR.Length);
		}


		private static String TrimLastAttribute(String attributes) {
			return attributes.Substring(0, attributes.LastIndexOf(ATTRIBUTE_SEPARATOR));
		}


		private static String GetLastXPathPiece(String xpath) {
			return xpath.Substring(xpath.LastIndexOf("/") + 1);
		}


		private static String TrimLastXPathPiece(String xpath) {
			String trimmed = xpath.Substring(0, xpath.LastIndexOf("/"));
			// Trimming "/root" leaves an empty string, which becomes "/" so the prefix still
			// selects the document node.
			if (trimmed.Length == 0) {
				trimmed = "/";
			}
			return trimmed;
		}


		public static XmlElement CreateElement(XmlDocument document, String xpathPiece) {
			String tag;
			String attributeString;
			
			if (xpathPiece.IndexOf("[") != -1) {
				attributeString = xpathPiece.Substring(xpathPiece.IndexOf("[") + 1,
					 xpathPiece.IndexOf("]") - xpathPiece.IndexOf("[") - 1);
				tag = xpathPiece.Substring(0, xpathPiece.IndexOf("["));
			}
			else {
				attributeString = null;
				tag = xpathPiece;
			}
			
			XmlElement newElement = document.CreateElement(tag);
			if (attributeString != null) {
				
				Queue queue;
				String nextAttr = attributeString;
				// Attributes are peeled off from the end, so for @id="a" and @name="b" the queue
				// holds name first, then id, and they are set in that order.
				for (queue = new Queue(); nextAttr.IndexOf(ATTRIBUTE_SEPARATOR) != -1; 
                        nextAttr = TrimLastAttribute(nextAttr)) {
					queue.Enqueue(GetLastAttribute(nextAttr));
				} 
                queue.Enqueue(nextAttr);
		
				while (queue.Count > 0) {
					newElement.SetAttribute(GetAttributeName((String)queue.Peek())
					, GetAttributeValue((String)queue.Dequeue()));
				}
			}
			return newElement;
		}


		public static XmlNode AddXPathToDocument(XmlDocument document, String xpath) {
			Stack stack = new Stack();
			
			String xpathA;
			XmlNode connectingNode = null;
			// For /config/a/b where only /config exists, this pushes b, then a, and stops at
			// /config.
			for (xpathA = xpath; (document.SelectNodes(xpathA)).Count == 0; 
				xpathA = TrimLastXPathPiece(xpathA)) {
				stack.Push(GetLastXPathPiece(xpathA));
			} 
			
			if (stack.Count > 0) {
				XmlNode targetNode;
				XmlNodeList nodeList = document.SelectNodes(xpathA);
				// The prefix must match exactly one element or the document node; the loop above
				// only stops on at least one match.
				if (nodeList.Count == 1) {
					if (nodeList[0].NodeType == XmlNodeType.Document || nodeList[0].NodeType == XmlNodeType.Element) {
						targetNode = nodeList[0];
					}
					else {
						throw new PersistenceException("XPath segment \"" + xpathA + "\" does not resolve to a suitable node type.");
					}
				} else {
					throw new PersistenceException("XPath segment \"" + xpathA + "\" resolves to more than one node.");
				}
				
				XmlNode currentNode = targetNode;
				while (stack.Count > 0) {
					// If the matching prefix is the document node itself, an exception is thrown
					// instead, so the document element must already exist.
					if (currentNode.NodeType != XmlNodeType.Document) {
						currentNode = currentNode.AppendChild(CreateElement(document, (String) stack.Pop()));
					} else {
						throw new PersistenceException("XPath document element does not match existing"
						+ " document element.  Documents can only have one document (base) element.");
					}
				}
			} 
			
			// This also covers the case where nothing was created; SelectSingleNode returns the
			// first match when the full path matches several nodes.
			connectingNode = document.SelectSingleNode(xpath);
			if (connectingNode == null) {
				throw new PersistenceException("XPath does not re-resolve to created elements.");
			}
			
			if (connectingNode.NodeType != XmlNodeType.Element && connectingNode.NodeType != XmlNodeType.Document) {
				throw new PersistenceException("Resulting node is not of the appropriate type.");
			}
			
			return connectingNode;
		}


		public static XmlNode AddParentToDocument(XmlDocument document, String xpath) {
			return AddXPathToDocument(document, TrimLastXPathPiece(xpath));
		}
	}
}
