using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	[DebuggerDisplay("Number of values: {_values.Count}")]
	[XmlDefault(Ignore = true)]
	public class OpexStore
	{
		/// <summary>
		/// Values keep insertion order; duplicates and null are accepted unchecked.
		/// </summary>
		private List<OpexValue> _values = new List<OpexValue>();

		public IEnumerable<OpexValue> Values
		{
			get { return _values; }
		}

		/// <summary>
		/// The values as the project file stores them: each value's key, value and year with their
		/// units and locks, and the type of its value under "Type".
		/// </summary>
		[XmlElement("Values")]
		public IList PersistableValues
		{
			get
			{
				return new ArrayList(_values.Select(v =>
				{
					Hashtable stored = v.Properties.Persistable();
					stored.Add("Type", (int)v.Properties[OpexValue.PropertyName.Value].Type);
					return stored;
				}).ToArray());
			}
			set
			{
				foreach (IDictionary stored in value)
				{
					OpexValue opexValue = new OpexValue((QValueType)stored["Type"], stored.Contains(OpexValue.PropertyName.Year));
					opexValue.Properties.UpdateProperties(stored);
					_values.Add(opexValue);
				}
			}
		}

		public bool IsEmpty
		{
			get { return _values.Count == 0; }
		}

		public void Add(OpexValue newOpexValue)
		{
			_values.Add(newOpexValue);
		}
	}
}
