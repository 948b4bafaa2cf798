/*
 * Checks a numeric value against fixed minimum and maximum limits, all expressed in one unit, and
 * reports the most severe broken limit. Limits come either from AddLimit calls or from a
 * Validation XML node. The XML node is parsed lazily on the first Validate call and then
 * discarded. Validate converts the value into the validator's unit, tests each nested Limit, and
 * writes the chosen limit's level and expanded message into the options object. CreateMessage
 * fills the limit's text template with the rounded value and limit, shown in the value's own unit.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Linq;

namespace RalnoTo.Questor.Core
{
	public sealed class StaticRangeQValueValidator : IQValueValidator
	{
		public enum LimitType
		{
			Minimum,
			Maximum
		}

		public enum ComparisonType
		{
			Inclusive,
			Exclusive
		}

		#region Member Variables

		/// <summary>
		/// Placeholder tokens in limit text. CreateMessage replaces them, and afterwards collapses
		/// any "##" to "#".
		/// </summary>
		private const string _EXPANSION_LIMIT = "#limit#";

		private const string _EXPANSION_QVALUE = "#qvalue#";

		/// <summary>
		/// Rounds both numbers that appear in a message to four significant figures.
		/// </summary>
		private readonly static QPrecision _qprc4SF = new QPrecision(QPrecisionType.SignificantFigures, 4);

		/// <summary>
		/// Kept only until the first Validate parses it. It is then set to null, so parsing happens
		/// at most once.
		/// </summary>
		private XmlNode _xmlnodQValueValidation;

		/// <summary>
		/// Null until AddLimit or XML parsing fills it. The Limits property turns null into an
		/// empty sequence.
		/// </summary>
		private Limit[] _Limits;

		/// <summary>
		/// The unit that every limit value is expressed in. Values are converted into it before
		/// comparison, and limits are converted out of it for messages.
		/// </summary>
		private QUnitID _Unit;

		#endregion

		#region Constructors

		public StaticRangeQValueValidator(QUnitID Unit)
		{
			this._Unit = Unit;
		}

		public StaticRangeQValueValidator(XmlNode xmlnodQValueValidation)
		{
			this._xmlnodQValueValidation = xmlnodQValueValidation;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each call grows the array by one and copies the existing limits, so insertion order is
		/// preserved. Order matters because Validate keeps the earliest limit among those of equal
		/// level.
		/// </summary>
		public void AddLimit(LimitType Type, QValueStatusLevel Level, ComparisonType Compare, double Value, string Text)
		{
			int index = 0;
			if (this._Limits != null)
			{
				index = this._Limits.Length;
			}
			Limit[] limits = new Limit[index + 1];
			if (this._Limits != null)
			{
				this._Limits.CopyTo(limits, 0);
			}
			Limit nlimit = new Limit(Type, Level, Compare, Value, Text);
			limits[index] = nlimit;
			this._Limits = limits;
		}

		internal IEnumerable<Limit> Limits
		{
			get { return (this._Limits ?? Enumerable.Empty<Limit>()); }
		}

		/// <summary>
		/// Gets the unit.
		/// </summary>
		/// <value>The unit.</value>
		internal QUnitID Unit
		{
			get { return this._Unit; }
		}

		/// <summary>
		/// Reads the unit and limits from the Validation node. It throws if Type is not
		/// StaticRange, or if the Limits element has no QUnitID. If there is no Limits element,
		/// nothing is read. Any run that does not throw clears the node at the end, so later calls
		/// return immediately.
		/// </summary>
		private void InitializeFromXml()
		{
			//
			// Check that XML node has been assigned and is a validation node.
			//
			if (this._xmlnodQValueValidation != null)
			{
				if (this._xmlnodQValueValidation.Name == "Validation")
				{
					//
					// Check that this is a StaticRange type.
					//
					if (ReadAttribute(this._xmlnodQValueValidation, "Type") == "StaticRange")
					{
						//
						// Read units.
						//
						XmlNode xmlnodLimits = this._xmlnodQValueValidation.SelectSingleNode("Limits");
						if (xmlnodLimits != null)
						{
							string qunitid = ReadAttribute(xmlnodLimits, "QUnitID");
							if (qunitid != string.Empty)
							{
								// int.Parse throws on a non-numeric QUnitID attribute.
								this._Unit = (QUnitID) int.Parse(qunitid);

								//
								// Read limits.
								//
								XmlNodeList xmlnodRanges =
									this._xmlnodQValueValidation.SelectNodes("Limits/Limit");
								// Assigning a new array here replaces any limits that were added
								// earlier with AddLimit.
								this._Limits = new Limit[xmlnodRanges.Count];
								int j = 0;
								foreach(XmlNode xmlnodRange in xmlnodRanges)
								{
									this._Limits[j++] = new Limit(xmlnodRange);
								}

							}
							else
							{
								throw new ApplicationException("No unit specified for range validation");
							}
						}
					}
					else
					{
						throw new ApplicationException("Not a range type validator");
					}
				}

				//
				// Clear the root node.
				//
				this._xmlnodQValueValidation = null;
			}

		}

		private string ReadAttribute(XmlNode xmlnodContainingAttribute, string AttributeName)
		{
			string AttributeValue = string.Empty;
			XmlNode xmlnodAttribute = xmlnodContainingAttribute.Attributes.GetNamedItem(AttributeName);
			if (xmlnodAttribute != null)
			{
				AttributeValue = xmlnodAttribute.Value;
			}
			return AttributeValue;
		}

		private string ExpandText(Limit LimitToExpand, QValue Value)
		{
			return CreateMessage(LimitToExpand.Text, Value, this._Unit, LimitToExpand.Value);
		}

		/// <summary>
		/// Creates a validation message based on limit and QValue.
		/// </summary>
		/// <param name="msgText">Text of validation message.</param>
		/// <param name="comparisonValue">Value that is compared to validation limit.</param>
		/// <param name="limitUnit">Unit that the validation limit is in.</param>
		/// <param name="limitValue">Value of validation limit in units specified by limitUnit.</param>
		/// <returns>Validation message with limit value inserted.</returns>
		public static string CreateMessage(string msgText, QValue comparisonValue, QUnitID limitUnit, double limitValue)
		{
			// The value's current unit is passed as both the display unit and the value's source
			// unit, so only the limit is actually converted to a different unit.
			QUnitID displayUnit = comparisonValue.UnitID; // Display comparison value in its current units.

			return CreateMessage(msgText, comparisonValue.QUnitCategory.ID,
				displayUnit, displayUnit, comparisonValue.ToDouble(displayUnit),
				limitUnit, limitValue);
		}

		/// <summary>
		/// Converts both the compared value and the limit into displayUnit, rounds each to four
		/// significant figures, and appends a space plus the display unit's abbreviation unless
		/// that abbreviation is empty. For example, with text "#qvalue# is above #limit#", a value
		/// of 12.3456 and a limit of 10 in the same unit with abbreviation "u", the result is
		/// "12.35 u is above 10 u".
		/// </summary>
		public static string CreateMessage(string msgText, QUnitCategoryID unitCategory, QUnitID displayUnit, QUnitID comparisonValueUnit, double comparisonValue, QUnitID limitUnit, double limitValue)
		{
			string message_text = msgText ?? string.Empty;

			string value;
			string limit;

			// Get the abbreviation for the current displayed unit of the QValue.
			QUnitCategory cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory);
			string qunit_abbr = cat.GetQUnit(displayUnit).Abbr;

			if (qunit_abbr == string.Empty)
			{
				value = _qprc4SF.Round(cat.Convert(comparisonValueUnit, displayUnit, comparisonValue)).ToString();
				limit = _qprc4SF.Round(cat.Convert(limitUnit, displayUnit, limitValue)).ToString();
			}
			else
			{
				value = _qprc4SF.Round(cat.Convert(comparisonValueUnit, displayUnit, comparisonValue)).ToString()
					+ " " + qunit_abbr;
				limit = _qprc4SF.Round(cat.Convert(limitUnit, displayUnit, limitValue)).ToString()
					+ " " + qunit_abbr;
			}

			// The value token is replaced first, then the limit token, and "##" is handled last,
			// so "##" written in the template comes out as a single "#".
			return message_text.Replace(_EXPANSION_QVALUE, value).Replace(_EXPANSION_LIMIT, limit).Replace("##", "#");
		}


		public void Validate(QValueValidatorOptions e)
		{
			// A null value leaves the options untouched and does not even trigger XML parsing.
			if (!e.QValueToValidate.IsNull)
			{
				//
				// Initialize from XML
				//
				this.InitializeFromXml();

				// Picks the broken limit with the highest level. For example, take inclusive
				// maximum limits of Warning at 100 and Critical at 110: a value of 105 breaks only
				// the first and reports Warning, while 120 breaks both and reports Critical.
				Limit validation_limit = null;
				double value = e.QValueToValidate.ToDouble(this._Unit);
				foreach(Limit limit in this.Limits)
				{
					if (!(limit.Validate(value)))
					{
						// A later limit replaces the current choice only when its level is
						// strictly higher, so among equal levels the earliest limit wins.
						if (validation_limit != null)
						{
							if (limit.Level > validation_limit.Level)
							{
								validation_limit = limit;
							}
						}
						else
						{
							// A broken limit whose level is Normal or lower is never reported.
							if (limit.Level > QValueStatusLevel.Normal)
							{
								validation_limit = limit;
							}
						}
					}
				}

				//
				// Update the QValueValidationOptions.
				//
				if (validation_limit != null)
				{
					//
					// Update the options.
					//
					e.StatusLevel = validation_limit.Level;
					// Message numbers use the validator's unit for the limit and the value's
					// current unit for display.
					e.StatusText = this.ExpandText(validation_limit, e.QValueToValidate);
				}
			}
		}
		#endregion

		internal class Limit
		{
			#region Member Variables

			private StaticRangeQValueValidator.LimitType _Type;

			private QValueStatusLevel _Level;

			private StaticRangeQValueValidator.ComparisonType _Compare;

			private double _Value;

			private string _Text;

			#endregion

			#region Constructors

			public Limit(StaticRangeQValueValidator.LimitType Type,
				QValueStatusLevel Level, StaticRangeQValueValidator.ComparisonType Compare,
				double Value, string Text)
			{
				this._Type = Type;
				this._Level = Level;
				this._Compare = Compare;
				this._Value = Value;
				this._Text = Text;
			}

			/// <summary>
			/// If the node is not named Limit, every field stays at its default. A missing
			/// attribute reads as an empty string, which fails the Type, Level and Compare switches
			/// and throws.
			/// </summary>
			public Limit(XmlNode xmlnodLimit)
			{
				//
				// Verify that the node is a Limit node.
				//
				if (xmlnodLimit.Name == "Limit")
				{
					//
					// Parse the document for the key attributes.
					//
					string attrVal = ReadAttribute(xmlnodLimit, "Type");
					switch (attrVal)
					{
						case "Minimum":
							this._Type = LimitType.Minimum;
							break;
						case "Maximum":
							this._Type = LimitType.Maximum;
							break;
						default:
							throw new ApplicationException("Invalid limit type.");
					}

					attrVal = ReadAttribute(xmlnodLimit, "Level");
					switch (attrVal)
					{
						case "Information":
							this._Level = QValueStatusLevel.Information;
							break;
						case "Warning":
							this._Level = QValueStatusLevel.Warning;
							break;
						case "Critical":
							this._Level = QValueStatusLevel.Critical;
							break;
						default :
							throw new ApplicationException("Invalid limit level.");
					}

					attrVal = ReadAttribute(xmlnodLimit, "Compare");
					switch (attrVal)
					{
						case "Inclusive":
							this._Compare = ComparisonType.Inclusive;
							break;
						case "Exclusive":
							this._Compare = ComparisonType.Exclusive;
							break;
						default:
							throw new ApplicationException("Invalid limit comparison type.");
					}

					attrVal = ReadAttribute(xmlnodLimit, "Value");
					// Invariant culture makes "1.5" parse the same way under any locale setting.
					this._Value = double.Parse(attrVal, CultureInfo.InvariantCulture);

					//
					// Read the text node.
					//
					XmlNode xmlnodText = xmlnodLimit.SelectSingleNode("Text");
					// The Text element is optional. Without it the limit's text stays null, and
					// CreateMessage then treats it as empty.
					if (xmlnodText != null)
					{
						this._Text = xmlnodText.InnerText;
					}
				}
			}

			#endregion

			#region Methods
		
			private string ReadAttribute(XmlNode xmlnodContainingAttribute, string AttributeName)
			{
				string AttributeValue = string.Empty;
				XmlNode xmlnodAttribute = xmlnodContainingAttribute.Attributes.GetNamedItem(AttributeName);
				if (xmlnodAttribute != null)
				{
					AttributeValue = xmlnodAttribute.Value;
				}
				return AttributeValue;
			}

			/// <summary>
			/// Returns true when the value satisfies the limit. Inclusive accepts equality and
			/// Exclusive does not. For example, an exclusive Minimum of 0 rejects 0 but accepts
			/// 0.001.
			/// </summary>
			public bool Validate(double ValueForValidation)
			{
				bool valid = false;
				switch (this.Type)
				{
					case LimitType.Minimum:
						switch (this.Compare)
						{
							case ComparisonType.Inclusive:
								valid = (ValueForValidation >= this.Value);
								break;
							case ComparisonType.Exclusive:
								valid = (ValueForValidation > this.Value);
								break;
						}
						break;
					case LimitType.Maximum:
						switch (this.Compare)
						{
							case ComparisonType.Inclusive:
								valid = (ValueForValidation <= this.Value);
								break;
							case ComparisonType.Exclusive:
								valid = (ValueForValidation < this.Value);
								break;
						}
						break;
				}
				return valid;
			}

			#endregion
			
			#region Properties
		
			public LimitType Type
			{
				get { return this._Type; }
			}

			public QValueStatusLevel Level
			{
				get { return this._Level; }
			}

			public ComparisonType Compare
			{
				get { return this._Compare; }
			}

			public double Value
			{
				get { return this._Value; }
			}

			public string Text
			{
				get { return this._Text; }
			}
			#endregion
		}
	}
}
