using System;
using System.Collections;
using System.Collections.Generic;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// A collection of QValue objects.
	/// </summary>
	public class QValueList : IEnumerable<QValue>
	{
		//===========================================
		// Must maintain the same MOVEMENT and COPY semantics (as in move vs copy) as QValue (and .NET types),
		//===========================================

		protected List<QValue> _List = new List<QValue>();

		/// <summary>
		/// Create an empty list of QValues
		/// </summary>
		public QValueList() { }

		/// <summary>
		/// Creates the collection and adds a QValue object to the collection.
		/// </summary>
		/// <param name="QVal">The QValue object to add to the collection.</param>
		public QValueList(QValue QVal)
		{
			Append(QVal);
		}

		public QValueList(IEnumerable<QValue> list)
		{
			Append(list);
		}

		/// <summary>
		/// Creates the collection and adds an array of QValue objects, or the QValue objects
		/// given one by one, to the collection.
		/// </summary>
		/// <param name="QValArray">The array of QValue objects to add to the collection.</param>
		public QValueList(params QValue[] QValArray)
		{
			Append(QValArray);
		}

		/// <summary>
		/// Copies the references held by the other list. The QValue objects are shared, not cloned.
		/// </summary>
		public QValueList(QValueList QValList)
		{
			Append(QValList);
		}

		/// <summary>
		/// Adds a QValue object to the collection.
		/// </summary>
		/// <param name="QVal">The QValue object to add to the collection.</param>
		public void Append(QValue QVal)
		{
			// Null entries are accepted; GetDiagnosticText prints them as "<null>".
			_List.Add(QVal);
		}

		/// <summary>
		/// A null sequence is ignored rather than throwing.
		/// </summary>
		public void Append(IEnumerable<QValue> list)
		{
			if (list != null)
			{
				_List.AddRange(list);
			}
		}

		/// <summary>
		/// Adds an array of QValue objects to the collection.
		/// </summary>
		/// <param name="QValArray">An array of QValue objects.</param>
		public void Append(QValue[] QValArray)
		{
			if (QValArray != null)
			{
				_List.AddRange(QValArray);
			}
		}

		/// <summary>
		/// Appends another QValueList to this one.
		/// </summary>
		/// <param name="QValList">The QValueList to add to the collection.</param>
		public void Append(QValueList QValList)
		{
			if (QValList != null)
			{
				_List.AddRange(QValList);
			}
		}

		public void Clear()
		{
			_List.Clear();
		}

		/// <summary>
		/// Every entry is preceded by a newline, so a non-empty result starts with a line break. An
		/// empty list gives an empty string.
		/// </summary>
		public string GetDiagnosticText()
		{
			string str = String.Empty;
			foreach (QValue qv in _List)
			{
				if ( qv != null ) 
					str += Environment.NewLine + qv.GetDiagnosticText();
				else
					str += Environment.NewLine +  "<null>";
			}
			return str;
		}

		#region Public Members

		/// <summary>
		/// Returns the number of QValues in the collection.
		/// </summary>
		public int Count
		{
			get { return _List.Count; }
		}

		#endregion

		public QValue[] ToArray()
		{
			return _List.ToArray();
		}
    
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Enumerates the live list, so adding or clearing during a loop makes List&lt;T&gt; throw
		/// InvalidOperationException.
		/// </summary>
		public IEnumerator<QValue> GetEnumerator()
		{
			foreach (var item in _List)
			{
				yield return item;
			}
		}
	}
}
