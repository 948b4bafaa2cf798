/*
 * Holds a set of QValue objects keyed by name and fills it from public static string fields that
 * carry definition attributes, from XML QValue nodes, or from explicit create calls. Values are
 * later refreshed from a dictionary mapping names to QValueProxy objects. That refresh can change
 * units, parse scalar or delimited array text, and restore lock state. Enumeration yields values
 * sorted by name, and cloning builds a new QValue from each existing one. The create paths use Add
 * and throw on a duplicate name, while AddQValueByRef replaces the existing entry.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Summary description for Questor calculation results.
	/// </summary>
	public sealed class QProperties : ICloneable, IEnumerable
	{
		/// <summary>
		/// Keyed by QValue.Name. Every create method adds with Add, so creating a second property
		/// under an existing name throws ArgumentException.
		/// </summary>
		private Dictionary<string, QValue> _PropertyCollection;

		/// <summary>
		/// default class constructor for load calculation results
		/// </summary>
		public QProperties()
		{
			_PropertyCollection = new Dictionary<string, QValue>();
		}

		public QProperties(QProperties Template) : this()
		{
			// Each entry is rebuilt through the QValue copy constructor, so the new collection
			// holds its own QValue instances under the same names.
			foreach (QValue qvalue in Template._PropertyCollection.Values)
			{
				QValue newQValue = new QValue(qvalue);
				_PropertyCollection.Add(newQValue.Name, newQValue);
			}
		}

		public QProperties(Type QValueNames) : this()
		{
			this.CreatePropertiesFromAttributes(QValueNames);
		}

		public object Clone()
		{
			// Goes through the copy constructor, so the returned set holds new QValue instances
			// rather than the ones in this set.
			return new QProperties(this);
		}

		public void CreatePropertiesFromAttributes(Type QValueNames)
		{
			// Only public static fields count, and of those only ones with a
			// QValueDefinitionAttribute and a string value; a non-string field is skipped
			// silently.
			foreach (FieldInfo field in QValueNames.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				QValueDefinitionAttribute attribute = field.GetCustomAttribute<QValueDefinitionAttribute>();
				if (attribute != null)
				{
					string baseName = field.GetValue(null) as string;
					if (baseName != null)
					{
						// The field's string value must equal the attribute Name. For example, a
						// field holding "Flow" whose attribute Name is "FlowRate" throws instead
						// of creating a property.
						if (baseName != attribute.Name)
							throw new InvalidOperationException(string.Concat("Mismatched field name '", attribute.Name, "' and value '", baseName, "'."));

						QValueValidatorAttribute validatorAttribute = field.GetCustomAttribute<QValueValidatorAttribute>();
						IEnumerable<QValueLimitAttribute> limitAttributes = field.GetCustomAttributes<QValueLimitAttribute>();
						CreateProperty(attribute, validatorAttribute, limitAttributes);
					}
				}
			}
		}

		public void CreatePropertiesFromXML(XmlNode xmlnodQProperties, Type QValueNames)
		{
			// GetFields() without flags returns public fields only, and instance ones are skipped
			// below. So every public static string field is tried, with or without attributes.
			foreach (FieldInfo field in QValueNames.GetFields())
			{
				if (!field.IsStatic)
					continue;

				string baseName = field.GetValue(null) as string;
				if (baseName != null)
				{
					// Looks for a direct child QValue element whose Name attribute equals the
					// field value. A field with no matching element simply gets no property.
					string xmlSelect = "QValue[@Name='" + baseName + "']";
					XmlNode xmlnodQValue = xmlnodQProperties.SelectSingleNode(xmlSelect);

					if (xmlnodQValue != null)
					{
						CreateProperty(xmlnodQValue);
					}
				}
			}
		}

		/// <summary>
		/// Adds a property with the given unit category; this throws if the name is already
		/// present.
		/// </summary>
		public QValue CreateProperty(string sName, QValueType qvt, QUnitCategoryID qucid)
		{
			QValue qVal = null;
			qVal = new QValue(sName, qvt, qucid);

			if (qVal != null)
			{
				_PropertyCollection.Add(qVal.Name, qVal);
			}

			return qVal;
		}

		/// <summary>
		/// Creates a dimensionless property of the given type.
		/// </summary>
		public QValue CreateProperty(string sName, QValueType qvt)
		{
			QValue qVal = new QValue(sName, qvt);
			_PropertyCollection.Add(qVal.Name, qVal);

			return qVal;
		}

		public QValue CreateProperty(string sName, QValueEnumOption[] enumOptionList)
		{
			QValue qVal = null;
			// Wraps the options in a QValueEnumOptionList, so the new value is an enumeration
			// whose options are the ones given.
			QValueEnumOptionList li = new QValueEnumOptionList(enumOptionList);

			qVal = new QValue(sName, li);

			if (qVal != null)
			{
				_PropertyCollection.Add(qVal.Name, qVal);
			}

			return qVal;
		}

		public QValue CreateProperty(XmlNode xmlnodQValue)
		{
			QValue qVal = null;
			qVal = new QValue(xmlnodQValue);

			if (qVal != null)
			{
				_PropertyCollection.Add(qVal.Name, qVal);
			}

			return qVal;
		}

		private QValue CreateProperty(QValueDefinitionAttribute definition, QValueValidatorAttribute validator, IEnumerable<QValueLimitAttribute> limits)
		{
			QValue qVal = new QValue(definition, validator, limits);
			_PropertyCollection.Add(qVal.Name, qVal);
			return qVal;
		}
		/// <summary>
		/// An unknown name is ignored instead of throwing.
		/// </summary>
		public void RemoveProperty(string PropertyName)
		{
			if (_PropertyCollection.ContainsKey(PropertyName))
			{
				_PropertyCollection.Remove(PropertyName);
			}
		}
		/// <summary>
		/// Stores the caller's object itself and replaces any entry with the same name, so later
		/// changes through either reference affect the same object.
		/// </summary>
		public void AddQValueByRef(QValue QValueObject)
		{
			if (_PropertyCollection.ContainsKey(QValueObject.Name))
			{
				_PropertyCollection.Remove(QValueObject.Name);
			}

			_PropertyCollection.Add(QValueObject.Name, QValueObject);
		}
		public int Count
		{
			get
			{
				return _PropertyCollection.Count;
			}
		}
		public bool ItemExists(string sQVN)
		{
			return _PropertyCollection.ContainsKey(sQVN);
		}

		/// <summary>
		/// Used to allow direct access to a property that is contained in the indexed
		/// property array.
		/// </summary>
		/// <param name="sKey">The name of the Property</param>
		/// <returns>The Property that matches the specified name</returns>
		/// <remarks>The name is the same as what is stored in the XML file.
		/// This property is the value of the define.</remarks>
		[DebuggerStepThrough]
		public QValue Items(string sKey)
		{
			// Returns null for an unknown name instead of throwing. The indexer and the dictionary
			// update rely on that null to detect missing properties.
			QValue returnValue = null;
			if (_PropertyCollection.ContainsKey(sKey))
				returnValue = _PropertyCollection[sKey];
			return returnValue;
		}
		public QValue this[string sKey]
		{
			[DebuggerStepThrough]
			get
			{
				return Items(sKey);
			}
		}

		/// <summary>
		/// Unlocks all properties
		/// </summary>
		public void UnlockAll()
		{
			foreach (QValue val in _PropertyCollection.Values)
				val.IsLocked = false;
		}

		public void Validate()
		{
			foreach (QValue val in _PropertyCollection.Values)
				val.Validate();
		}

		public void UpdateProperties(IDictionary PropertyDictionary)
		{
			UpdatePropertiesFromDictionary(PropertyDictionary, this, null);
		}
		public void UpdateProperties(IDictionary PropertyDictionary, IVersionCompatibilityMissingQValue Compatibility)
		{
			UpdatePropertiesFromDictionary(PropertyDictionary, this, Compatibility);
		}

		/// <summary>
		/// Entries whose key is not a string, or whose value is not a QValueProxy, are skipped. A
		/// name missing from the set is requested from Compatibility when one is given and is
		/// skipped otherwise.
		/// </summary>
		public static void UpdatePropertiesFromDictionary(IDictionary PropertyDictionary, QProperties Properties, IVersionCompatibilityMissingQValue Compatibility)
		{
			if ((Properties != null) && (PropertyDictionary != null))
			{
				foreach (DictionaryEntry DictEntry in PropertyDictionary)
				{
					if ((DictEntry.Value != null) && (DictEntry.Key != null))
					{
						QValueProxy qvProxy = (DictEntry.Value as QValueProxy);
						string sQVName = (DictEntry.Key as string);
						if ((qvProxy != null) && (sQVName != null))
						{
							QValue qvNext = Properties[sQVName];
							if ((qvNext == null) && (Compatibility != null))
								qvNext = Compatibility.ProvideMissingQValue(sQVName);

							if (qvNext != null)
							{
								bool bParseValue = true;
								// The value is unlocked before any change. The lock is restored at
								// the end only if parsing went ahead, so a rejected enum option
								// leaves the value unlocked.
								qvNext.IsLocked = false;

								// Change the units of the Property don't if
								// this property can't (or shouldn't) have units.
								if (qvProxy.Unit != 0)
								{
									// Make sure this Unit is valid for this Property.
									bool bUnitIsValid = false;
									// Compares the proxy's integer unit with each allowed unit ID
									// of the value's category. A unit outside that list is ignored
									// and the current unit stays.
									for (int i = 0; i < qvNext.QUnitCategory.AllowedUnits.Length; i++)
									{
										if ((Int32)qvNext.QUnitCategory.AllowedUnits[i].ID == qvProxy.Unit)
											bUnitIsValid = true;
									}

									// If it is, set the unit.
									if (bUnitIsValid)
										qvNext.ChangeUnit((QUnitID)qvProxy.Unit);
								}

								if (qvNext.IsArray)
								{
									if (qvProxy.Value != null)
									{
										// Array text is split on the "!%*" delimiter and converted
										// by element type; for example, "1.5!%*2" on a real array
										// gives {1.5, 2.0}. A null proxy value leaves the array
										// untouched, as does an element type not listed here.
										ArrayList Data = StringToArrayList(qvProxy.Value);
										if (qvNext.IsText)
										{
											string[] Temp = StringToStringArray(Data);
											qvNext.Parse(Temp);
										}
										else if (qvNext.IsReal)
										{
											double[] Temp = StringToDoubleArray(Data);
											qvNext.Parse(Temp);
										}
										else if (qvNext.IsInteger)
										{
											int[] Temp = StringToIntArray(Data);
											qvNext.Parse(Temp);
										}
										else if (qvNext.IsBoolean)
										{
											bool[] Temp = StringToBooleanArray(Data);
											qvNext.Parse(Temp);
										}
									}
								}
                                else
								{
                                    if (qvNext.Name == "NoUnits")
                                    {
                                        Console.WriteLine("");
                                    }
                                    if (qvProxy.IsNull)
										qvNext.ResetToNull();
									else
									{
										// A missing scalar value falls back to a default: empty
										// text, "False" for booleans, or "0" otherwise. That
										// default is written back into the proxy.
										if (qvProxy.Value == null)
										{
											if (qvNext.IsText)
												qvProxy.Value = String.Empty;
											else if (qvNext.IsBoolean)
												qvProxy.Value = false.ToString();
											else
												qvProxy.Value = "0";
										}

										if (qvNext.IsEnum)
										{
											// Enum text is read as an integer option using the
											// invariant culture, and non-numeric text throws from
											// Convert. An option that is not in the list skips the
											// parse and leaves the value unlocked.
											int intOption = System.Convert.ToInt32(qvProxy.Value, CultureInfo.InvariantCulture);
											if (qvNext.EnumOptions.IsValidOption(intOption) == false)
												bParseValue = false;
										}

										if (bParseValue == true)
											qvNext.Parse(qvProxy.Value, true);
									}
								}

								if (bParseValue == true)
									qvNext.IsLocked = qvProxy.Locked;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Splits on the literal "!%*" separator, cutting the consumed part off the front on each
		/// pass. For example, "a!%*b!%*" gives "a", "b" and a final "" because of the trailing
		/// separator. Empty input returns an empty list, and null input throws on Length.
		/// </summary>
		public static ArrayList StringToArrayList(string sString)
		{
			//Convert a String into an ArrayList using a given delimiter
			int iBeg;
			int iEnd;
			string sData = "";
			ArrayList al = new ArrayList();
			if (sString.Length > 0)
			{
				do
				{
					iBeg = 0;
					iEnd = sString.IndexOf("!%*");
					if (iEnd == -1)
						sData = sString;
					else
					{
						sData = sString.Substring(iBeg, iEnd - iBeg);
						sString = sString.Substring(iEnd + "!%*".Length, sString.Length - iEnd - "!%*".Length);
					}
					al.Add(sData);
				}
				while (iEnd != -1);
			}
			return al;
		}

		static private double[] StringToDoubleArray(ArrayList al)
		{
			// Convert an ArrayList of Strings to an array of doubles.
			double[] da = new double[al.Count];
			for (int x = 0; x < al.Count; x++)
			{
				// Uses the invariant culture so "1.5" parses the same on any machine locale. An
				// empty element, such as one produced by a trailing separator, throws
				// FormatException.
				da[x] = System.Convert.ToDouble(al[x], CultureInfo.InvariantCulture);
			}
			return da;
		}

		static private int[] StringToIntArray(ArrayList al)
		{
			// Convert an ArrayList of Strings to an array of ints
			int[] ia = new int[al.Count];
			for (int x = 0; x < al.Count; x++)
			{
				ia[x] = System.Convert.ToInt32(al[x], CultureInfo.InvariantCulture);
			}
			return ia;
		}

		static private string[] StringToStringArray(ArrayList al)
		{
			// Convert an ArrayList of Strings to an array of strings.
			string[] sa = new string[al.Count];
			for (int x = 0; x < al.Count; x++)
			{
				// The elements are already strings, so each one is copied across unchanged.
				sa[x] = System.Convert.ToString(al[x]);
			}
			return sa;
		}

		static private bool[] StringToBooleanArray(ArrayList al)
		{
			// Convert an ArrayList of Strings to an array of bools
			bool[] ba = new bool[al.Count];
			for (int x = 0; x < al.Count; x++)
			{
				// Accepts "True" or "False" in any case; text such as "1" throws FormatException.
				ba[x] = System.Convert.ToBoolean(al[x], CultureInfo.InvariantCulture);
			}
			return ba;
		}

		/// <summary>
		/// Set to true if any QValue is locked.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				// Returns true at the first locked value, so an empty set reports unlocked.
				foreach (QValue val in _PropertyCollection.Values)
					if (val.IsLocked)
						return true;
				return false;
			}
		}
		public bool IsValid
		{
			get
			{
				bool bValid = true;
				// Walks the sorted enumerator and stops at the first invalid value; an empty set
				// counts as valid.
				foreach (QValue qVal in this)
				{
					if (qVal.IsValid == false)
					{
						bValid = false;
						break;
					}
				}
				return bValid;
			}
		}

		public IEnumerator GetEnumerator()
		{
			// Sorts by key on every enumeration, so callers see values ordered by name rather than
			// by insertion order.
			return (from p in _PropertyCollection
					orderby p.Key
					select p.Value).GetEnumerator();
		}
	} // end QProperties Class
} // end RalnoTo.Questor.Core Namespace
