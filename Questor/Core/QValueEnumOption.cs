using System;
using System.Collections.Specialized;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// An enumeration option used to describe the value of a QValue object.
	/// </summary>
	public sealed class QValueEnumOption : System.ICloneable
	{
		/// <summary>
		/// The ID is fixed at construction. Only the text can change, through SetText.
		/// </summary>
		private readonly int _EnumID;
		private string _EnumText;

		/// <summary>
		/// Creates an instance of the QValueEnumOption class.
		/// </summary>
		/// <param name="EnumID">An integer value which uniquely identifies the enumeration option.</param>
		/// <param name="EnumText">Display text for the enumeration option.</param>
		public QValueEnumOption(int EnumID, string EnumText)
		{
			_EnumID = EnumID;
			_EnumText = EnumText;
		}

		// clone
		internal QValueEnumOption(QValueEnumOption Template)
		{
			_EnumID = Template._EnumID;
			_EnumText = Template._EnumText;
		}

		/// <summary>
		/// Returns the display text of the enumeration option.
		/// </summary>
		/// <returns>A string containing the display text of the enumeration option.</returns>
		public override string ToString() { return _EnumText; }

		#region Public Members

		/// <summary>
		/// Gets the unique identifier for the enumeration option.
		/// </summary>
		public int ID
		{
			get { return _EnumID; }
		}

		/// <summary>
		/// Gets the display text for the enumeration option.
		/// </summary>
		public string Text
		{
			get { return _EnumText; }
		}

		#endregion

		
		// only intended for internal use - developers should not change the enum text - only retrieve it
		internal void SetText(string newText) { _EnumText = newText; }


		#region ICloneable

		public object Clone()
		{
			return new QValueEnumOption(this);
		}

		#endregion

	}

	/// <summary>
	/// A collection of QValueEnumOption objects.
	/// </summary>
	public sealed class QValueEnumOptionList : IEnumerable, IEnumerator, ICloneable
	{
		// an array of QValueEnumOption objects, describing the enumeration
		private QValueEnumOption[] _EnumOptionList;
		private IEnumerator _Enumerator;

		/// <summary>
		/// Builds options from the "EnumOption" child nodes. With a null node or no such children,
		/// the array is left null.
		/// </summary>
		internal QValueEnumOptionList(XmlNode xmlnodEnumOptionList)
		{
			if (xmlnodEnumOptionList != null)
			{
				XmlNodeList xmlnodlOptions = xmlnodEnumOptionList.SelectNodes("EnumOption");
				int iEnums = xmlnodlOptions.Count;
				if (iEnums > 0)
				{
					_EnumOptionList = new QValueEnumOption[iEnums];
					for (int i = 0; i < iEnums; i++)
					{
						// Parsed with the invariant culture so stored values read the same on any
						// locale. A missing Value attribute reads as empty text, which int.Parse
						// rejects.
						int ID = int.Parse(ReadAttribute(xmlnodlOptions[i], "Value"), CultureInfo.InvariantCulture);
						string text = ReadAttribute(xmlnodlOptions[i], "Text");
						QValueEnumOption Option = new QValueEnumOption(ID, text);
						_EnumOptionList[i] = Option;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the caller's array rather than a copy, so later writes to that array show up in
		/// this list.
		/// </summary>
		internal QValueEnumOptionList(QValueEnumOption[] optionList)
		{
			if (optionList == null)
				throw new System.ArgumentNullException("optionList");
			_EnumOptionList = optionList;
		}

		// clone
		internal QValueEnumOptionList(QValueEnumOptionList Template)
		{
			int i = 0;
			_EnumOptionList = new QValueEnumOption[Template._EnumOptionList.Length];
			foreach (QValueEnumOption option in Template)
				_EnumOptionList[i++] = (QValueEnumOption)option.Clone();	// clone operator returns a new object of underlying type: ClassName
		}

		#region Private Methods

		// reads an attribute value from an XmlNode
		private string ReadAttribute(System.Xml.XmlNode xmlnodContainingAttribute, string AttributeName)
		{
			string strRetVal = string.Empty;
			System.Xml.XmlNode xmlnodAttributed = xmlnodContainingAttribute.Attributes.GetNamedItem(AttributeName);
			if (xmlnodAttributed != null)
				strRetVal = xmlnodAttributed.Value;

			return strRetVal;
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Retrieves a QValueEnumeration option from the list.
		/// </summary>
		/// <param name="ID">An integer value which identifies the option.</param>
		/// <returns>A QValueEnumOption object.</returns>
		public QValueEnumOption this[int ID]
		{
			// Matches by ID, not by position, and throws QValueException for an unknown ID. When
			// IDs repeat, the first match wins.
			get
			{
				QValueEnumOption QEnum = null;

				bool found = false;
				foreach (QValueEnumOption enumeration in _EnumOptionList)
				{
					if (ID == enumeration.ID)
					{
						found = true;
						QEnum = enumeration;
						break;
					}
				}
				if (!found)
					throw new QValueException("QValueEnumOption: ID [" + ID.ToString() + "] is not valid in enumeration");

				return QEnum;
			}
		}

		/// <summary>
		/// Gets the number of enumeration options in the list.
		/// </summary>
		public int Count
		{
			get { return _EnumOptionList.Length; }
		}

      /// <summary>
      /// Grows the array by one per call. IDs are not checked for duplicates.
      /// </summary>
      public void Add(QValueEnumOption option)
      {
         System.Array.Resize(ref _EnumOptionList, _EnumOptionList.Length + 1);
         _EnumOptionList[_EnumOptionList.Length - 1] = option;
      }

      /// <summary>
      /// Resizes once for the whole range, then places the new options after the existing ones in
      /// list order.
      /// </summary>
      public void AddRange(IList<QValueEnumOption> options)
      {
         var oldIndex = _EnumOptionList.Length;
         System.Array.Resize<QValueEnumOption>(ref _EnumOptionList, _EnumOptionList.Length + options.Count);
         for (var i = 0; i < options.Count; i++)
         {
            _EnumOptionList[i + oldIndex] = options[i];
         }
      }

		/// <summary>
		/// Returns an enumeration option.
		/// </summary>
		/// <param name="Index">An integer value which specifies the index of the enumeration option to retrieve.</param>
		/// <returns>A QvalueEnumOption object.</returns>
		public QValueEnumOption GetByIndex(int Index) { return _EnumOptionList[Index]; }

		/// <summary>
		/// Checks to see if the ID corresponds to a valid enumeration option.
		/// </summary>
		/// <param name="ID">An integer value identifying the enumeration option to check.</param>
		/// <returns>true or false</returns>
		public bool IsValidOption(int ID)
		{
			// Same matching rule as the indexer, but returns false instead of throwing.
			bool fIsValidOption = false;

			foreach (QValueEnumOption enumeration in _EnumOptionList)
			{
				if (ID == enumeration.ID)
				{
					fIsValidOption = true;
					break;
				}
			}

			return fIsValidOption;
		}

		/// <summary>
		/// Sets new enumeration option text.
		/// </summary>
		/// <param name="ID">An integer value identifying the enumeration option to modify.</param>
		/// <param name="newText">A string value which will replace existing enumeration option text.</param>
		public void SetEnumerationOptionText(int ID, string newText) { this[ID].SetText(newText); }

		/// <summary>
		/// Generates a ListDictionary containing all the enumeration options contained in the QValueEnumOptionList.
		/// </summary>
		/// <returns>A ListDictionary object.</returns>
		public ListDictionary ToListDictionary()
		{
			// ListDictionary.Add throws ArgumentException on a repeated key, so two options
			// sharing an ID make this throw.
			ListDictionary enumOptions = new ListDictionary();

			foreach (QValueEnumOption enumOption in _EnumOptionList)
			{
				enumOptions.Add(enumOption.ID, enumOption.Text);
			}

			return enumOptions;
		}

		#endregion

		#region IEnumerable
		/// <summary>
		/// The list is its own enumerator. Each call restarts one shared cursor and returns this,
		/// so two loops over the same list cannot run at the same time.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			_Enumerator = _EnumOptionList.GetEnumerator();
			return this;
		}
		#endregion

		#region IEnumerator
		public void Reset() { _Enumerator.Reset(); }
		public object Current { get { return _Enumerator.Current; } }
		public bool MoveNext() { return _Enumerator.MoveNext(); }
		#endregion

		#region ICloneable

		/// <summary>
		/// Deep copy; see the copy constructor.
		/// </summary>
		public object Clone()
		{
			return new QValueEnumOptionList(this);
		}

		#endregion

	}
}
