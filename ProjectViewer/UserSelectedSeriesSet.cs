/*
 * Records an axis selection, made of one X row name and a sorted set of Y row names, and saves it
 * to and loads it from XML. Both constructors sort the Y names, which lets Equals compare them
 * position by position. GetHashCode XORs the names, so sets built from the same names in any order
 * are equal and hash alike. GraphDataManager relies on this when it unions saved and predefined
 * sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RalnoTo.Questor.ProjectViewer
{
	public sealed class UserSelectedSeriesSet
	{
		private static class XmlNames
		{
			public const string UserSelectedSeriesSet = "UserSelectedSeriesSet";
			public const string UserSelectedSeriesSets = "UserSelectedSeriesSets";
			public const string NameX = "NameX";
			public const string NameY = "NameY";
		}

		public UserSelectedSeriesSet(string nameX, IEnumerable<string> namesY)
		{
			// storing a copty of data already arranged alphabeticaly
			NameX = nameX;
			NamesY = namesY.OrderBy(n => n).ToArray();
		}

		public UserSelectedSeriesSet(IList<GraphDataSeries> seriesList)
		{
			// Takes the X name from the first series, so an empty list throws.
			NameX = seriesList.First().NameX;
			NamesY = seriesList.OrderBy(s => s.NameY).Select(s => s.NameY).ToArray();
		}

		public string NameX
		{
			get;
			private set;
		}

		public string[] NamesY
		{
			get;
			private set;
		}

		#region Save&Load
		public static IList<UserSelectedSeriesSet> LoadFromXml(string xml)
		{
			XDocument xDoc;
			try
			{
				// Malformed XML yields an empty array instead of an exception.
				xDoc = XDocument.Parse(xml);
			}
			catch (Exception)
			{
				// this is possible if the user has loded another xml file with the same name, we have just to ignore it 
				return new UserSelectedSeriesSet[0];
			}

			// Each set element must carry a NameX attribute. Its NameY children become the Y
			// names, which the constructor sorts again.
			var set = from setElement in xDoc.Root.Elements(XmlNames.UserSelectedSeriesSet)
					  let nameX = setElement.Attribute(XmlNames.NameX).Value
					  select new UserSelectedSeriesSet(nameX,
						 from nameYElement in setElement.Elements(XmlNames.NameY)
						 select nameYElement.Value);

			return set.ToList();
		}

		public static string SaveToXml(IEnumerable<UserSelectedSeriesSet> list)
		{
			// Writes the same element and attribute names that LoadFromXml reads, so the output
			// loads back as equal sets.
			XDocument xDoc = new XDocument(
			   new XElement(XmlNames.UserSelectedSeriesSets,
				  from set in list
				  select new XElement(XmlNames.UserSelectedSeriesSet,
					 new XAttribute(XmlNames.NameX, set.NameX),
					 from nameY in set.NamesY
					 select new XElement(XmlNames.NameY, new XText(nameY)))));

			return xDoc.ToString();
		}
		#endregion

		#region Overrides
		public override bool Equals(object obj)
		{
			UserSelectedSeriesSet set = obj as UserSelectedSeriesSet;
			if (set == null || set.NameX != this.NameX || (set.NamesY.Length != this.NamesY.Length))
				return false;

			for (int i = 0; i < this.NamesY.Length; i++)
			{
				if (this.NamesY[i] != set.NamesY[i])
					return false;
			}

			return true;
		}
		public override int GetHashCode()
		{
			int hashCode = this.NameX.GetHashCode();

			foreach (string name in NamesY)
				hashCode ^= name.GetHashCode();

			return hashCode;
		}
		#endregion
	}
}
