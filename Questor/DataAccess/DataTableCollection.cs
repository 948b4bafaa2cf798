/*
 * Wraps a string-keyed dictionary of DataTable objects behind an indexer and Add.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace RalnoTo.Questor.DataAccess
{
	internal class DataTableCollection
	{
		Dictionary<String, DataTable> List = new Dictionary<String, DataTable>();

		public DataTable this[String key]
		{
			// A missing key throws KeyNotFoundException, and the setter adds or replaces.
			get { return List[key]; }
			set { List[key] = value; }
		}

		public void Add(String key, DataTable DataTable)
		{
			List.Add(key, DataTable);
		}

	}
}
