#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.Serialization;
using System.Xml;

using RalnoTo.Questor.SharedResources;

// Inter-namespace Alias
using Monitor = System.Threading.Monitor;

#endregion Using directives
namespace RalnoTo.Questor.Core
{

	/// <summary>
	/// An encapsulation of a Questor Core value.  This can be a primitive data type, a string, ordered array, or a real number in engineering units.
	/// </summary>
	/// <sa cref="QValues"/>
	/// <since>2.0.26</since>
	[DebuggerDisplay("{_sName}: {_oValue} {_qun}")]
	public sealed class QValue : ICloneable, IUserComment, IReadOnlyQValue
	{
		#region Constants
		/// <summary>
		/// The internal value used if the QValue is null.
		/// </summary>
		/// <since>3.2.0.0</since>
		private const string NULL_TEXT = "<null>";
		#endregion // Constants

		#region Variables

		// The native type of this object.
		private QValueType _qvt;

		// The name of the QValue object, used primarily as a search/retrieve key.
		private string _sName;

		// A description of the QValue intended for the user's benefit.
		private string _Description;

		// A string intended for use in user interfaces.
		private string _DisplayName;

		// The current value of this object stored as the specified data type.
		private object _oValue;

		// Information to provide context to a QValue from a specific input context.
		private UserComment _userComment;

		// If _qvt == Enum, these options tell the GUI what to display
		private QValueEnumOptionList _EnumOptionList;

		// An entry in the Units of Measure database.
		private QUnitCategory _quc;

		// An entry in the Units of Measure database.
		private QUnit _qun;

		// A struct to keep track of the status of the QValue.
		private QValueStatus _Status;

		// A validator to use to configure what the limits are on the QValue
		private IQValueValidator _Validator;

		// A flag indicating the state of the locked bit.
		private bool _bLocked;

		#endregion Variables

		#region Constants
		/// <summary>
		/// The output stream delimiter when this class is serialized.
		/// </summary>
		private const string _cDELIM = ";";
		#endregion Constants

		#region Events

		/// <summary>
		/// Event for changing QValueStatus.
		/// </summary>
		/// <since>3.0.66.0</since>
		public event StatusChangedEventHandler StatusChanged;

		/// <summary>
		/// Raises the StatusChanged event.
		/// </summary>
		/// <since>3.0.66.0</since>
		private void RaiseStatusChanged()
		{
			// Reading the delegate once and invoking that copy would avoid a race with
			// unsubscription. As written, the field is read twice.
			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}
		}
		#endregion Events

		#region Logging

		/// <summary>Component logger.</summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(QValue));

		#endregion Logging

		#region Construction

        /// <summary>
		/// Internal constructor that sets the name, type and units of the QValue
        /// </summary>
		/// <since>2.0.1.0</since>
		internal QValue(string sName, QValueType qvt, QUnitCategoryID qucid)
		{
			if(!IsQValueTypeValid(qvt))
			{
				throw new QValueException("Invalid QValueType (" + qvt.ToString() + ") specified for '" + sName + "'");
			}

			if(qvt == QValueType.Enum)
			{
				throw new ArgumentException("QValue cannot be of enumeration type without an associated enumaration list.", "qvt");
			}

			_qvt = qvt;
			_sName= sName;
			_bLocked = false;

			// Real and array QValues may take any category. Other types must be dimensionless.
			if(IsReal)
			{
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qucid);
				_qun = _quc.DefaultQUnit;
			}
			else if(IsArray)
			{
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qucid);
				_qun = _quc.DefaultQUnit;
			}
			else if(qucid == QUnitCategoryID.Dimensionless)
			{
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qucid);
				_qun = _quc.DefaultQUnit;
			}
			else
			{
				throw new QValueException("Attempt to set units of QValue '" + _sName + "' to " + qucid.ToString() + " when it's type is " + _qvt.ToString() + "\r\n\r\nNon-real types of QValue cannot be anything other than Dimensionless.");
			}
		}

        /// <summary>
        /// Internal constructor that sets the name and type of the QValue
        /// </summary>
		/// <since>2.0.1.0</since>
		internal QValue(string sName, QValueType qvt)
		{
			if(!IsQValueTypeValid(qvt))
			{
				throw new QValueException("Invalid QValueType (" + qvt.ToString() + ") specified for '" + sName + "'");
			}

			if(qvt == QValueType.Enum)
			{
				throw new ArgumentException("QValue cannot be of enumeration type without an associated enumaration list.", "qvt");
			}

			// Copy in all the elements.
			_qvt = qvt;
			_sName= sName;

			// This overload always creates a dimensionless QValue, and its value stays null.
			_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Dimensionless);
			_qun = _quc.DefaultQUnit;
		}

		/// <summary>
        /// Internal constructor that sets the name and enum option list of the QValue
        /// </summary>
		/// <since>2.0.1.0</since>
		internal QValue(string sName, QValueEnumOptionList enumOptionList)
		{
			// Copy in all the elements.
			_qvt = QValueType.Enum;
			_sName = sName;
			_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Dimensionless);
			_qun = _quc.DefaultQUnit;
			_EnumOptionList = enumOptionList;

			// An enum QValue starts at the first option, so the list must not be empty.
			_oValue = _EnumOptionList.GetByIndex(0);
		}

		/// <summary>
		/// Constructor that takes in a QXML node and creates an appropriate QValue.
		/// </summary>
		/// <param name="xmlnodQValue">QXML node to use as source of the QValue.</param>
		/// <since>2.0.1.0</since>
		internal QValue(XmlNode xmlnodQValue)
		{
			_sName = ReadAttribute(xmlnodQValue, "Name");

			string sqvt = ReadAttribute(xmlnodQValue, "Type");
			// Enum.Parse throws on a missing or unknown Type attribute, because ReadAttribute
			// returns an empty string.
			_qvt = (QValueType)Enum.Parse(typeof(QValueType), sqvt);

			string Array = ReadAttribute(xmlnodQValue, "Array");
			if(Array == "True")
			{
				_qvt = _qvt | QValueType.Array;
			}

			if(!IsQValueTypeValid(_qvt))
			{
				throw new QValueException("Invalid QValueType (" + _qvt.ToString() + ") specified for '" + _sName + "'");
			}

			if(IsReal)
			{
				// int.Parse uses the current culture and throws if the attribute is missing.
				int iqucid = int.Parse(ReadAttribute(xmlnodQValue, "QUnitCategory"));
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory((QUnitCategoryID)iqucid);
				_qun = _quc.DefaultQUnit;
			}
			else
			{
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Dimensionless);
				_qun = _quc.DefaultQUnit;
			}

			_Description = ReadAttribute(xmlnodQValue, "Description");
			_DisplayName = ReadAttribute(xmlnodQValue, "DisplayName");

			if(IsEnum)
			{
				XmlNode xmlnodEnumOptionList = xmlnodQValue.SelectSingleNode("EnumOptions");
				if (xmlnodEnumOptionList != null)
				{
					_EnumOptionList = new QValueEnumOptionList(xmlnodEnumOptionList);
					if(_EnumOptionList.Count < 1)
					{
						throw new QValueException("Unable to find enum information for QValue '" + _sName + "'");
					}

					// If no EnumOptions node is present, the enum stays null with no option list.
					_oValue = _EnumOptionList.GetByIndex(0);
				}
			}

			var validationNode = xmlnodQValue.SelectSingleNode("Validation");
			if (validationNode != null)
			{
				// The Validator property is used so that any future setter logic applies. Validate
				// is not run, so Status starts at its default.
				Validator = QValueValidatorFactory.Create(validationNode);
			}
		}

		/// <summary>
		/// Constructor that copies a template QValue into a new instance.
		/// </summary>
		/// <param name="Template">QValue to use as the template.</param>
		/// <since>2.0.1.0</since>
		internal QValue(QValue Template)
		{
			_qvt			= Template._qvt;
			_sName			= Template._sName;
			_Description	= Template._Description;
			_DisplayName	= Template._DisplayName;
			_bLocked		= Template._bLocked;

			_quc = Template._quc;
			_qun = Template._qun;

			if(IsEnum)
			{
				if (Template._EnumOptionList != null)
				{
					// The option list and the selected option are cloned, so editing enum options
					// on the copy does not affect the template.
					_EnumOptionList = (QValueEnumOptionList)Template._EnumOptionList.Clone();
				}
				QValueEnumOption cloneTemplate = Template._oValue as QValueEnumOption;
				if (cloneTemplate != null)
				{
					_oValue = (QValueEnumOption)(cloneTemplate).Clone();
				}
			}
			else
			{
				// Other values share the reference, so array contents are shared between the
				// template and the copy.
				_oValue		= Template._oValue;
			}

			_Status			= Template._Status;
			// The validator is shared, not cloned.
			_Validator		= Template._Validator;
			if (Template._userComment != null)
			{
				_userComment = (UserComment)Template._userComment.Clone();
			}
		}

        /// <summary>
        /// Constructor to initialize via attributes.
        /// </summary>
        /// <param name="definition">The QValue definition attribute.</param>
        /// <param name="validator">Optional additional validator attribute.</param>
        /// <param name="limits">Optional limits used to build a range validator when no validator is given.</param>
        /// <since>3.0.69.0</since>
        internal QValue(QValueDefinitionAttribute definition, QValueValidatorAttribute validator, IEnumerable<QValueLimitAttribute> limits)
        {
            _sName = definition.Name;

            // Validate and set the initial values
            _qvt = definition.Type;
            if (!IsQValueTypeValid(_qvt))
            {
                throw new QValueException("Invalid QValueType (" + _qvt.ToString() + ") specified for '" + _sName + "'");
            }

            if (IsReal)
            {
                _quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(definition.UnitCategory);
                _qun = _quc.DefaultQUnit;
            }
            else
            {
                _quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Dimensionless);
                _qun = _quc.DefaultQUnit;
            }

            _Description = String.Empty;
            _DisplayName = definition.DisplayName;

            if (IsEnum)
            {
                var options = definition.EnumOptions;
                if (options == null || options.Length < 1)
                {
                    throw new QValueException("Unable to find enum information for QValue '" + _sName + "'");
                }

                _EnumOptionList = new QValueEnumOptionList(options);

                // Set a default enum value.
                _oValue = _EnumOptionList.GetByIndex(0);
            }

            if(validator != null)
            {
                Validator = validator.Validator;
            }
            // if there are limits but no validator, set one up
            else if(limits != null && limits.Any())
            {
                // Limits are read in the definition's validation unit, not necessarily the
                // QValue's unit.
                var range = new StaticRangeQValueValidator(definition.ValidationUnit);
                foreach(var l in limits)
                {
                    range.AddLimit(l.LimitType, l.StatusLevel, l.ComparisonType, l.Value, l.Message);
                }
                Validator = range;
            }
        }
        #endregion Construction

        #region Serialize
        /// <summary>
        /// Serialize the object into a binary output stream.
        /// </summary>
        /// <param name="info">Serialization information object to hold object data.</param>
        /// <param name="context">The destination (source) of the serialization.</param>
        /// <param name="index">The count of how many times this accessor function has been called for this serialization session.  This generally indicates its array index</param>
        /// <since>3.0.0.0</since>
        public void GetObjectData(SerializationInfo info, StreamingContext context, int index)
		{
			info.AddValue("name" + index,				_sName);
			info.AddValue("description" + index,		_Description);
			// The field keys carry the index suffix so that several QValues can share one
			// SerializationInfo.
			info.AddValue("value" + index,				_oValue);
			info.AddValue("valuetype" + index,			_qvt);
			info.AddValue("unitcategoryid" + index,		_quc.ID);
			info.AddValue("unitid" + index,				_qun.ID);
			info.AddValue("locked" + index,				_bLocked);
		}
		#endregion // Serialize

		/// <summary>
		/// Sets the value of the QValue to that specified by the string parameter.  The text
		/// string must be convertable via standard Convert statements.
		/// </summary>
		/// <param name="sNewValue">Text value to which the QValue is set.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(string sNewValue)
		{
			InternalParse(sNewValue, CultureInfo.CurrentCulture, false);
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the string parameter.  The text
		/// string must be convertable via standard Convert statements.
		/// </summary>
		/// <param name="sNewValue">Text value to which the QValue is set.</param>
		/// <param name="bCultureInvariant">TRUE to use the invariant culture, regardless of the Culture specified by the client os.  FALSE to use the intrinsic client os culture.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(string sNewValue, bool bCultureInvariant)
		{
			CultureInfo culture;
			if (bCultureInvariant)
			{
				culture = CultureInfo.InvariantCulture;
			}
			else
			{
				culture = CultureInfo.CurrentCulture;
			}
			InternalParse(sNewValue, culture, false);
		}

		/// <summary>
		/// Forces the QValue to the specified text value, even if it is locked.
		/// </summary>
		/// <param name="sNewValue">Text value for the new QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(string sNewValue)
		{
			InternalParse(sNewValue, CultureInfo.CurrentCulture, true);
		}

		/// <summary>
		/// Forces the QValue to the specified text value, even if it is locked.
		/// </summary>
		/// <param name="sNewValue">Text value for the new QValue.</param>
		/// <param name="bCultureInvariant">TRUE to use the invariant culture, regardless of the Culture specified by the client os.  FALSE to use the intrinsic client os culture.</param>
		/// <remarks>
		/// The Parse method always validates the QValue.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(string sNewValue, bool bCultureInvariant)
		{
			CultureInfo culture;
			if (bCultureInvariant)
			{
				culture = CultureInfo.InvariantCulture;
			}
			else
			{
				culture = CultureInfo.CurrentCulture;
			}
			InternalParse(sNewValue, culture, true);
		}

		/// <summary>
		/// Parses the QValue.
		/// </summary>
		/// <param name="sNewValue">Text value of new QValue.</param>
		/// <param name="Culture">Culture used to convert the text.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the lock bit is set.</param>
		/// <remarks>
		/// This function always calls Validate().
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(string sNewValue, CultureInfo Culture, bool IgnoreLock)
		{
			// A locked QValue keeps its value, but its status is still refreshed. Every public
			// Parse overload follows this rule.
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else
			{
				// The switch matches exact type values, so array variants and any combined flags
				// fall to default and throw.
				switch(_qvt)
				{
					  case QValueType.Text:
						  _oValue = sNewValue;
						  break;

					case QValueType.Real:
						_oValue = Convert.ToDouble(sNewValue, Culture);
						break;

					case QValueType.Integer:
						_oValue = Convert.ToInt32(sNewValue, Culture);
						break;

					case QValueType.Boolean:
						_oValue = Convert.ToBoolean(sNewValue, Culture);
						break;

					case QValueType.Enum:
						// An Enum accepts the option's integer in text form, not its display name.
						int tempInt = Convert.ToInt32(sNewValue, Culture);
						// This is the int overload, so the enum index is resolved in one place.
						InternalParse(tempInt, IgnoreLock);
						break;

					default:
						throw new QValueException("QValue.Parse: Cannot convert text '" + sNewValue + "' to QValue '" + _sName + "' type " + _qvt.ToString() + ".");
				}

				// Validate runs after every successful assignment so that Status and StatusChanged
				// follow the new value.
				Validate();
			}
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the boolean parameter.
		/// </summary>
		/// <param name="bNewValue">Boolean value to which the QValue is set.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(bool bNewValue)
		{
			InternalParse(bNewValue, false);
		}

		/// <summary>
		/// Forces the QValue to the specified boolean value, even if it is locked.
		/// </summary>
		/// <param name="bNewValue">Boolean value for the new QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(bool bNewValue)
		{
			InternalParse(bNewValue, true);
		}

		/// <summary>
		/// Parses the QValue.
		/// </summary>
		/// <param name="bNewValue">Boolean value of new QValue.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the lock bit is set.</param>
		/// <remarks>
		/// This function always calls Validate().
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(bool bNewValue, bool IgnoreLock)
		{
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else
			{
				if(IsBoolean)
				{
					_oValue = bNewValue;
				}
				else
				{
					throw new QValueException("QValue.Parse: Cannot convert boolean value '" + bNewValue.ToString() + "' to QValue '" + _sName + "' type " + _qvt.ToString() + ".");
				}
				Validate();
			}
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the double parameter.  The specified
		/// double must be convertable to the type in the QValue: e.g. Real or Integer.
		/// </summary>
		/// <param name="dNewValue">New value to set, in the same unit as is already in the QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(double dNewValue)
		{
			InternalParse(dNewValue, false);
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the double parameter.  The specified
		/// double must be convertable to the type in the QValue: e.g. Real or Integer.
		/// </summary>
		/// <param name="dNewValue">New value to set.</param>
		/// <param name="qUnitID">ID of the unit of measure for the specified dNewValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(double dNewValue, QUnitID qUnitID)
		{
			InternalParse(dNewValue, qUnitID, false);
		}

        /// <summary>
        /// Sets the value of the QValue to that specified by the double parameter.  If the parsed value exceeds the 
        /// critical min or critical max limit, that limit is stored instead. The specified
        /// double must be convertable to the type in the QValue: e.g. Real or Integer.
        /// </summary>
        /// <param name="dNewValue">New value to set.</param>
        /// <param name="qUnitID">ID of the unit of measure for the specified dNewValue.</param>
        /// <remarks>
        /// Nothing is set if the QValue is locked.
        /// </remarks>
        /// <since>2.0.3.0</since>
        public void ParseWithinLimits(double dNewValue, QUnitID qUnitID)
		{
			// Unlike Parse, a locked QValue returns here without validating.
			if(_bLocked)
			{
				return;
			}
			// The value is clamped to the Critical limits in the caller's unit before it is
			// stored.
			double Value = Constrain(dNewValue, qUnitID);

			InternalParse(Value, qUnitID, false);
		}

		/// <summary>
		/// Forces the QValue to the specified value, even if it is locked.
		/// </summary>
		/// <param name="dNewValue">New value to set, in the same unit as is already in the QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(double dNewValue)
		{
			InternalParse(dNewValue, true);
		}

		/// <summary>
		/// Forces the QValue to the specified value, even if it is locked.
		/// </summary>
		/// <param name="dNewValue">New value to set.</param>
		/// <param name="qunid">ID of the unit of measure for the specified dNewValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue. 
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(double dNewValue, QUnitID qunid)
		{
			InternalParse(dNewValue, qunid, true);
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the double parameter.  The specified
		/// double must be convertable to the type in the QValue: e.g. Real or Integer.
		/// </summary>
		/// <param name="dNewValue">New value to set, in the same unit as is already in the QValue.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the Lock bit is set when the QValue is being set.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(double dNewValue, bool IgnoreLock)
		{
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else
			{
				// Note temperatures don't work in this optimization: T(K) = T(C) + 273.15
				if(IsReal)
				{
					// The zero shortcut stores 0.0 directly and skips unit conversion. It is only
					// sound for linear units, where 0 maps to 0 in every unit, and temperature is
					// excluded because offsets apply there. For example, 0 °C is 273.15 K.
					if(System.Convert.ToDouble(dNewValue) == 0.0
						&& (this.QUnitCategory.ID != QUnitCategoryID.Temperature))
					{
						_oValue = 0.0;

						Validate();
					}
					else
					{
						// The incoming double is treated as being in the dimensionless unit and
						// converted into the current unit. Callers must pass a value the category
						// can convert from Dimensionless_Dimensionless.
						InternalParse(dNewValue, QUnitID.Dimensionless_Dimensionless, IgnoreLock);
					}
					return;
				}
				else if(IsText)
				{
					_oValue = dNewValue.ToString();
					Validate();
					return;
				}
				else if(IsInteger)
				{
					if(dNewValue == 0 && (this.QUnitCategory.ID != QUnitCategoryID.Temperature))
					{
						_oValue = 0;
						Validate();
					}
					else
					{
						// Convert.ToInt32 rounds to the nearest integer, with ties going to the
						// even number, so 2.5 becomes 2 and 3.5 becomes 4. Values outside the int
						// range throw OverflowException.
						InternalParse(System.Convert.ToInt32(dNewValue), QUnitID.Dimensionless_Dimensionless, IgnoreLock);
					}
					return;
				}

				throw new QValueException("QValue.Parse: Cannot convert real value '" + dNewValue.ToString() + "' to QValue '" + _sName + "' type " + _qvt.ToString() + ".");
			}
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the double parameter.  The specified
		/// double must be convertable to the type in the QValue: e.g. Real or Integer.
		/// </summary>
		/// <param name="dNewValue">New value to set.</param>
		/// <param name="qunid">ID of the unit of measure for the specified dNewValue.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the Lock bit is set when the QValue is being set.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(double dNewValue, QUnitID qunid, bool IgnoreLock)
		{
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else
			{
				try
				{
					if(IsBoolean)
					{
						// For a Boolean QValue, any non-zero number, including NaN, becomes true.
						// Only an exact 0 becomes false.
						bool bValue = (dNewValue != 0);
						InternalParse(bValue, IgnoreLock);
					}
					else
					{
						double dConverted;
						// The unit is converted from qunid into the QValue's current unit. For
						// example, 1 km passed into a value held in m stores 1000.
						dConverted = _quc.Convert(qunid, this.QUnit.ID, dNewValue);
						_oValue = dConverted;
						Validate();
					}
				}
				catch (Exception ex)
				{
					// Any failure here is wrapped, including exceptions thrown by Validate and by
					// the StatusChanged handlers it raises.
					throw new QValueException("QValue.Parse: failed to parse real value '" + dNewValue.ToString() + "' from unit '" + qunid.ToString() + "' to '" + this.QUnit.ID.ToString() + "'  in QValue '" + _sName + "' type " + _qvt.ToString() + ".", ex);
				}
			}
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the integer parameter.  The specified
		/// integer must be convertable to the type in the QValue.
		/// </summary>
		/// <param name="nNewValue">New value to set, in the same unit as is already in the QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(int nNewValue)
		{
			InternalParse(nNewValue, false);
		}

		/// <summary>
		/// Sets the value of the QValue to that specified by the integer parameter.  The specified
		/// integer must be convertable to the type in the QValue.
		/// </summary>
		/// <param name="nNewValue">New value to set in new unit of measure.</param>
		/// <param name="qunid">ID of the unit of measure for the specified nNewValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Parse(int nNewValue, QUnitID qunid)
		{
			InternalParse(nNewValue, qunid, false);
		}

		/// <summary>
		/// Forces the QValue to the specified integer value, even if it is locked.
		/// </summary>
		/// <param name="nNewValue">Integer value to set, in the same unit as is already in the QValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(int nNewValue)
		{
			InternalParse(nNewValue, true);
		}

		/// <summary>
		/// Forces the QValue to the specified integer value, even if it is locked.
		/// </summary>
		/// <param name="nNewValue">New integer value to set in new unit of measure.</param>
		/// <param name="qunid">ID of the unit of measure for the specified nNewValue.</param>
		/// <remarks>
		/// The Parse method always validates the QValue, even if it is locked.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void ForceParse(int nNewValue, QUnitID qunid)
		{
			InternalParse(nNewValue, qunid, true);
		}

		/// <summary>
		/// Parses the QValue.
		/// </summary>
		/// <param name="nNewValue">Integer value of new QValue.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the lock bit is set.</param>
		/// <remarks>
		/// This function always calls Validate().
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(int nNewValue, bool IgnoreLock)
		{
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else if(IsInteger)
			{
				// The same zero shortcut as in the double overload applies here. Temperature
				// categories are excluded because their zero points differ between units.
				if(nNewValue == 0 && (this.QUnitCategory.ID != QUnitCategoryID.Temperature))
				{
					_oValue = 0;
					Validate();
				}
				else
				{
					InternalParse(nNewValue, QUnitID.Dimensionless_Dimensionless, IgnoreLock);
				}
			}
			else if(IsEnum)
			{
				// The integer is used as an indexer into the option list. An index that does not
				// exist is handled, or thrown, by QValueEnumOptionList.
				_oValue = _EnumOptionList[nNewValue];

				Validate();
			}
			else if(IsReal)
			{
				if(nNewValue == 0 && (this.QUnitCategory.ID != QUnitCategoryID.Temperature))
				{
					_oValue = 0.0;
					Validate();
				}
				else
				{
					InternalParse(System.Convert.ToDouble(nNewValue), QUnitID.Dimensionless_Dimensionless, IgnoreLock);
				}
			}
			else if(IsText)
			{
				_oValue = nNewValue.ToString();
				Validate();
			}
			else
			{
				throw new QValueException("QValue.Parse: Cannot convert integer '" + nNewValue.ToString() + "' to QValue '" + _sName + "' type " + _qvt.ToString() + ".");
			}
		}

		/// <summary>
		/// Parses the QValue.
		/// </summary>
		/// <param name="nNewValue">Integer value of new QValue.</param>
		/// <param name="qunid">ID of the unit of measure for the specified nNewValue.</param>
		/// <param name="IgnoreLock">TRUE to ignore that the lock bit is set.</param>
		/// <remarks>
		/// This function always calls Validate().
		/// </remarks>
		/// <since>2.0.1.0</since>
		private void InternalParse(int nNewValue, QUnitID qunid, bool IgnoreLock)
		{
			if(_bLocked && !IgnoreLock)
			{
				Validate();
			}
			else
			{
				double dConverted;
				try
				{
					// Conversion always happens in double, even for Integer QValues. The result is
					// narrowed later with a checked cast.
					dConverted = (double)_quc.Convert(qunid, this.QUnit.ID, nNewValue);
				}
				catch (Exception ex)
				{
					throw new QValueException("QValue.Parse: failed to parse integer value '" + nNewValue.ToString() + "' from unit '" + this.QUnit.ID.ToString() + "' to '" + qunid.ToString() + "'  in QValue '" + _sName + "' type " + _qvt.ToString() + ".", ex);
				}

				if(IsReal)
				{
					// The value has already been converted to this QValue's unit, so the current
					// unit is passed as the source to make the next conversion an identity.
					InternalParse(dConverted, this.QUnit.ID, IgnoreLock);
				}
				else if(IsInteger)
				{
					try
					{
						// The checked cast throws OverflowException when the converted value is
						// outside the int range, for example 3,000,000,000 after scaling. This is
						// reported as "too big".
						_oValue = checked((int)dConverted);
						Validate();
					}
					catch(OverflowException ex)
					{
						throw new QValueException("QValue.Parse: failed to parse integer value. Integer " + nNewValue.ToString() + " in '" + Name + "'  from unit '" + this.QUnit.ID.ToString() + "' to '" + qunid.ToString() + "'  too big.", ex);
					}
					catch (Exception ex)
					{
						throw new QValueException("QValue.Parse: failed to parse integer value '" + nNewValue.ToString() + "' from unit '" + this.QUnit.ID.ToString() + "' to '" + qunid.ToString() + "'  in QValue '" + _sName + "' type " + _qvt.ToString() + ".", ex);
					}
				}
				else if(IsEnum)
				{
					// Enum values ignore the unit conversion. The raw nNewValue selects the
					// option.
					_oValue = _EnumOptionList[nNewValue];
					Validate();
				}
			}
		}

		/// <summary>
		/// Sets the value of the QValue to the given String array.
		/// </summary>
		/// <param name="a_sNewArray">The new String array that will be parsed into the QValue.</param>
		/// <since>2.0.1.0</since>
		public void Parse(string[] a_sNewArray)
		{
			// Array Parse methods silently ignore a mismatched element type and leave the value
			// and status untouched.
			if(_bLocked)
			{
				Validate();
			}
			else
			{
				if(IsArray && IsText)
				{
					// The caller's array reference is stored as is, so later changes the caller
					// makes to it show up in this QValue without revalidation.
					_oValue = a_sNewArray;
					Validate();
				}

			}
		}

		/// <summary>
		/// Sets the value of the QValue to the given Double array.
		/// </summary>
		/// <param name="a_dNewArray">The new Double array that will be parsed into the QValue.</param>
		/// <since>2.0.1.0</since>
		public void Parse(double[] a_dNewArray)
		{
			if(_bLocked)
			{
				Validate();
			}
			else
			{
				if(IsArray && IsReal)
				{
					_oValue = a_dNewArray;
					Validate();
				}

			}

		}

		/// <summary>
		/// Sets the value of the QValue to the given Double array.
		/// </summary>
		/// <param name="a_dNewArray">The new Double array that will be parsed into the QValue.</param>
		/// <param name="qUnitID">ID of the unit of measure for the specified array.</param>
		/// <since>2.0.1.0</since>
		public void Parse(double[] a_dNewArray, QUnitID qUnitID)
		{
			if(_bLocked)
			{
				Validate();
			}
			else
			{
				try
				{
					if(IsArray && IsReal)
					{
						// An empty input array leaves the previous value in place while still
						// validating.
						if (a_dNewArray.Length > 0)
						{
							_oValue = new double[a_dNewArray.Length];
							for (int i = 0; i < a_dNewArray.Length; i++)
							{
								((double[])_oValue)[i] = _quc.Convert(qUnitID, this.QUnit.ID, a_dNewArray[i]);
							}
						}
						Validate();
					}
				}
				catch (Exception ex)
				{
					throw new QValueException("QValue.Parse: failed to parse real array value '" + a_dNewArray.ToString() + "' from unit '" + this.QUnit.ID.ToString() + "' to '" + qUnitID.ToString() + "'  in QValue '" + _sName + "' type " + _qvt.ToString() + ".", ex);
				}
			}

		}

		/// <summary>
		/// Sets the value of the QValue to the given Int array.
		/// </summary>
		/// <param name="a_nNewArray">The new Int array that will be parsed into the QValue.</param>
		/// <since>2.0.1.0</since>
		public void Parse(int[] a_nNewArray)
		{
			if(_bLocked)
			{
				Validate();
			}
			else
			{
				if(IsArray && IsInteger)
				{
					_oValue = a_nNewArray;
					Validate();
				}

			}

		}

		/// <summary>
		/// Sets the value of the QValue to the given Bool array.
		/// </summary>
		/// <param name="a_bNewArray">The new Bool array that will be parsed into the QValue.</param>
		/// <since>2.0.1.0</since>
		public void Parse(bool[] a_bNewArray)
		{
			if(_bLocked)
			{
				Validate();
			}
			else
			{
				if(IsArray && IsBoolean)
				{
					_oValue = a_bNewArray;
					Validate();
				}

			}

		}

		/// <summary>
		/// Retrieves the QValue in string form.
		/// </summary>
		/// <returns>QValue in string form.</returns>
		/// <remarks>
		/// This function automatically converts the string to the user's current culture.  To
		/// maintain a culture invariant state, use ToString(true) to get the string in culture
		/// invariant form.
		/// </remarks>
		/// <since>2.0.1.0</since>
        public override string ToString()
		{
            if(IsNull)
            {
                return NULL_TEXT;
            }
			if (IsArray)
			{
				return ArrayToString(this.ToArray());
			}

			// A non-array value uses the runtime ToString, so Real values format in the current
			// culture.
			return _oValue.ToString();
		}

		/// <summary>
		/// Retrieves the QValue in string form.
		/// </summary>
		/// <param name="bCultureInvariant">TRUE to use the invariant culture, regardless of the Culture specified by the client os.  FALSE to use the intrinsic client os culture.</param>
		/// <returns>QValue in string form.</returns>
		/// <since>2.0.1.0</since>
		public string ToString(bool bCultureInvariant)
		{
			if (bCultureInvariant)
			{
				if (IsNull)
				{
					return NULL_TEXT;
				}
				// The switch matches exact types, so arrays take the default branch and print the
				// array type name rather than its elements.
				switch (_qvt)
				{
					case QValueType.Real :
						return DoubleToString(Convert.ToDouble(_oValue));
					case QValueType.Boolean :
						return BoolToString((bool)_oValue);
					case QValueType.Enum :
						// An Enum serializes as its option ID, so invariant text round-trips
						// through InternalParse's Enum branch.
						return IntToString(GetValueAsEnum().ID);
					case QValueType.Integer :
						return IntToString(ToInt());
					default:
						return _oValue.ToString();
				}
			}
			return ToString();
		}

		/// <summary>
		/// Retrieves the QValue in string form, precised to the level indicated.
		/// </summary>
		/// <param name="qprc">Precision to which the output value is rounded.</param>
		/// <returns>QValue in string form.</returns>
		/// <since>3.0.35.0</since>
		public string ToString(QPrecision qprc)
		{
			// The rounded double is formatted in the current culture. This overload throws for
			// non-numeric QValues.
			return ToDouble(qprc).ToString();
		}

		/// <summary>
		/// Retrieves the QValue in double-precision floating-point, converted to the dimensionless unit.
		/// </summary>
		/// <returns>Double precision real number representing the QValue.</returns>
		/// <since>2.0.1.0</since>
		public double ToDouble()
		{
			// This converts from the current unit into Dimensionless_Dimensionless, so the current
			// unit must be convertible to it.
			return ToDouble(QUnitID.Dimensionless_Dimensionless);
		}

		/// <summary>
		/// Retrieves the QValue rounded, per the specified precision.
		/// </summary>
		/// <param name="qprc">Specifies the number of significant figures to round to.</param>
		/// <returns>Double precision real number representing the rounded QValue.</returns>
		/// <since>2.0.1.0</since>
		public double ToDouble(QPrecision qprc)
		{
			double dRet;
			if (IsReal || IsInteger)
			{
				try 
				{
					// No unit conversion happens here. The value is rounded in the unit it is
					// currently held in.
					dRet = (qprc.Round(Convert.ToDouble(_oValue)));
				}
				catch (QPrecisionException ex)
				{
					throw new QValueException("Failed to round QValue '" + _sName + "'.", ex);
				}
			}
			else
			{
				throw new QValueException("Non-numeric QValue '" + _sName + "' cannot be rounded.");
			}
			return dRet;
		}

		/// <summary>
		/// Retrieves the QValue rounded, per the specified precision, into the requested unit ID.
		/// </summary>
		/// <param name="qprc">Specifies the number of significant figures to round to.</param>
		/// <param name="qunidDst">Package QUnit unit ID in which to return the value.</param>
		/// <returns>Double precision real number representing the rounded QValue.</returns>
		/// <since>2.0.1.0</since>
		public double ToDouble(QPrecision qprc, QUnitID qunidDst)
		{
			double dRet;
			if (IsReal || IsInteger)
			{
				try 
				{
					dRet = (qprc.Round(_quc.Convert(_qun.ID, qunidDst, Convert.ToDouble(_oValue))));
				}
				catch (QPrecisionException ex)
				{
					throw new QValueException("Failed to round QValue '" + _sName + "'.", ex);
				}
			}
			else
			{
				throw new QValueException("Non-numeric QValue '" + _sName + "' cannot be rounded.");
			}
			return dRet;
		}

		/// <summary>
		/// Retrieves the QValue in double-precision floating point into the requested unit.
		/// </summary>
		/// <param name="qunDst">Unit in which to get the QValue.</param>
		/// <returns>Double precision real number in destination units.</returns>
		/// <remarks>
		/// The returned value is unrounded.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public double ToDouble(QUnit qunDst)
		{
			if (IsReal || IsInteger)
			{
				return _qun.Convert(qunDst, Convert.ToDouble(_oValue));
			}
			else
			{
				throw new QValueException("QValue cannot undergo unit conversion. '" + _sName + "' is not a real number.");
			}
		}

		/// <summary>
		/// Retrieves the QValue in double-precision floating point into the requested unit ID.
		/// </summary>
		/// <param name="qunidDst">Unit in which to get the QValue.</param>
		/// <returns>Double precision real number in destination units.</returns>
		/// <remarks>
		/// The returned value is unrounded.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public double ToDouble(QUnitID qunidDst)
		{
			if (IsReal || IsInteger)
			{
				return _quc.Convert(_qun.ID, qunidDst, Convert.ToDouble(_oValue));
			}
			else
			{
				throw new QValueException("QValue cannot undergo unit conversion. '" + _sName + "' is not a real number.");
			}
		}

        /// <summary>
        ///  Retrieves the QValue in double-precision floating point into the requested unit ID.
        /// </summary>
        /// <param name="unit">The unit to convert the value to.</param>
        /// <returns>The double value converted to the unit ID. If the value is greater/less than the critical limits
        /// the limit will be returned</returns>
		/// <since>2.0.3.0</since>
		public double ToDoubleWithinLimits(QUnitID unit)
		{
            double result = ToDouble(unit);

            // Critical limits are applied in the requested unit, after conversion, so the returned
            // number and the limits share the same unit.
            return Constrain(result, unit);
		}

		/// <summary>
		/// Retrieves the QValue as a Boolean.
		/// </summary>
		/// <returns>Retrieves the QValue as a Boolean.</returns>
		/// <since>2.0.1.0</since>
		public bool ToBoolean()
		{
			if (IsBoolean)
			{
				return Convert.ToBoolean(_oValue);
			}
			else
			{
				throw new QValueException("QValue cannot undergo unit conversion. '" + _sName + "' is not a boolean.");
			}
		}

		/// <summary>
		/// Retrieves the QValue as an Integer.
		/// </summary>
		/// <returns>Retrieves the QValue as an Integer.  A real value is cast to an Integer.</returns>
		/// <remarks>
		/// This function does not convert between measurement units.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public int ToInt()
		{
			// A null QValue reads as 0 rather than throwing.
			if (IsNull)
			{
				return 0;
			}
			else if (IsInteger || IsReal)
			{
				// Convert.ToInt32 on a Real rounds with ties going to the even number, so 2.5
				// becomes 2. No unit conversion happens.
				return Convert.ToInt32(_oValue);
			}
			else if(IsEnum)
			{
				return GetValueAsEnum().ID;
			}
			else
			{
				throw new QValueException("QValue '" + _sName + "' cannot be converted to an integer number. '");
			}
		}

        /// <summary>
        /// Retrieves the QValue as an Integer constrained within various validation rules
        /// </summary>
        /// <returns>Retrieves the QValue as an Integer.  A real value is cast to an Integer.</returns>
        /// <remarks>
        /// This function is only a Dimensionless Value.
        /// </remarks>
		/// <since>2.0.3.0</since>
		public int ToIntWithinLimits()
		{
            int valueToConstrain_unit = ToInt();
            // The clamp runs in Dimensionless_Dimensionless, so the validator's limits must be
            // convertible to that unit. Clamped doubles are truncated back to int.
            int value = (int)Constrain(valueToConstrain_unit, QUnitID.Dimensionless_Dimensionless);

            return value;
        }

		/// <summary>
		/// Retrieves the QValue as an Array.
		/// </summary>
		/// <returns>Retrieves the QValue as an array.</returns>
		/// <since>2.0.1.0</since>
		public Array ToArray()
		{
			if (IsArray)
			{
				return (Array)_oValue;
			}
			else
			{
				throw new QValueException("QValue cannot return array. '" + _sName + "' is not an array.");
			}
		}


		/// <summary>
		/// Retrieves the QValue as an Array in the requested unit.
		/// </summary>
		/// <param name="unitID">The engineering units of measurement desired.</param>
		/// <returns>Retrieves the QValue as an array.</returns>
		/// <since>2.0.1.0</since>
		public Array ToArray(QUnitID unitID)
		{
			if (IsArray && IsReal)
			{
				int Length = ((double[])(_oValue)).Length;
				// An empty array is returned as the stored instance itself rather than as a copy.
				if (Length > 0)
				{
					double[] RetVal = new double[Length];
					for (int i = 0; i < Length; i++)
					{
						RetVal[i] = _quc.Convert(_qun.ID, unitID, Convert.ToDouble(((double[])(_oValue))[i]));
					}
					return RetVal;
				}
				else if (IsArray)
				{
					return (Array)_oValue;
				}
				else
				{
					throw new QValueException("Cannot use ToArray() on a non Array QValue. '" + _sName + "' is not an array.");
				}
			}
			else
			{
				throw new QValueException("QValue cannot return array. '" + _sName + "'");
			}
		}

		/// <summary>
		/// Retrieves the QValue as an Array.
		/// </summary>
		/// <param name="qprc">Number of significant figures to round the (package) QValue to.</param>
		/// <param name="unitID">The engineering units of measurement desired.</param>
		/// <returns>Retrieves the QValue as an array.</returns>
		/// <since>2.0.1.0</since>
		public Array ToArray(QPrecision qprc, QUnitID unitID)
		{
			if (IsArray && IsReal)
			{
				int Length = ((double[])(_oValue)).Length;
				if (Length > 0)
				{
					double[] RetVal = new double[Length];
					for (int i = 0; i < Length; i++)
					{
						RetVal[i] = qprc.Round(_quc.Convert(_qun.ID, unitID, Convert.ToDouble(((double[])(_oValue))[i])));
					}
					return RetVal;
				}
				else if (IsArray)
				{
					return (Array)_oValue;
				}
				else
				{
					throw new QValueException("Cannot use ToArray() on a non Array QValue. '" + _sName + "' is not an array.");
				}
			}
			else
			{
				throw new QValueException("Non-real QValue array '" + _sName + "' cannot be rounded.");
			}
		}

		/// <summary>
		/// Change the unit of measure in which the QValue is expressed.
		/// </summary>
		/// <param name="qunidNew">The new unit ID.</param>
		/// <exception cref="QValueException">Thrown if the value cannot be converted.</exception>
		/// <since>2.0.1.0</since>
		public void ChangeUnit(QUnitID qunidNew)
		{
			ConvertToUnit(qunidNew);
		}

		/// <summary>
		/// Change the unit of measure in which the QValue is expressed.
		/// </summary>
		/// <param name="qunNew">New unit object.</param>
		/// <exception cref="QValueException">Thrown if the value cannot be converted.</exception>
		/// <since>2.0.1.0</since>
		public void ChangeUnit(QUnit qunNew)
		{
			ConvertToUnit(qunNew.ID);
		}

		/// <summary>
		/// Change the unit category in which the QValue is expressed.  This function resets the unit to the category's default unit.
		/// </summary>
		/// <param name="quncidNew">The new unit category id.</param>
		/// <exception cref="QValueException">Thrown if the category cannot be changed.</exception>
		/// <since>2.0.1.0</since>
		public void ChangeUnitCategory(QUnitCategoryID quncidNew)
		{
			ConvertToUnitCategory(quncidNew);
		}

		/// <summary>
		/// Change the unit category in which the QValue is expressed.  This function resets the unit to the category's default unit.
		/// </summary>
		/// <param name="quncNew">New unit category object.</param>
		/// <exception cref="QValueException">Thrown if the category cannot be changed.</exception>
		/// <since>2.0.1.0</since>
		public void ChangeUnitCategory(QUnitCategory quncNew)
		{
			ConvertToUnitCategory(quncNew.ID);
		}

		/// <summary>
		/// Copies the value from the input QValue into the current one.
		/// </summary>
		/// <param name="qvalSrc">Input source QValue.</param>
		/// <remarks>
		/// A null source resets this QValue to null.  Otherwise nothing is assigned if the QValue is locked,
		/// and the value is only copied if both QValues are of the same type.  Real values are converted
		/// into this QValue's unit.  Finally, Validate() is called to update the recipient QValue's
		/// status.
		/// </remarks>
		/// <since>2.0.1.0</since>
		public void Assign(QValue qvalSrc)
		{
			if (qvalSrc == null)
			{
				throw new ArgumentNullException("qvalSrc", "QValue being assigned cannot be null.");
			}

			// A null source nulls this QValue even when it is locked, because ResetToNull also
			// clears the lock.
			if (qvalSrc.IsNull)
			{
				ResetToNull();
				return;
			}
			else if (IsLocked)
			{
				return;
			}
			else if (IsArray)
			{
				throw new System.ArgumentOutOfRangeException(Name.ToString(), "Assign cannot handle arrays.");
			}
			else if (qvalSrc.IsArray)
			{
				throw new System.ArgumentOutOfRangeException(qvalSrc.Name.ToString(), "Assign cannot handle arrays.");
			}
			else if(qvalSrc.Type == Type)
			{
				// The source QValue is not an array and is of the same type.
				if(qvalSrc.IsReal)
				{
					// The source is converted into this QValue's unit, so the stored number stays
					// in _qun.
					_oValue = qvalSrc.ToDouble(_qun);
				}
				else if(qvalSrc.IsInteger)
				{
					_oValue = qvalSrc.ToInt();
				}
				else if(qvalSrc.IsText)
				{
					_oValue = qvalSrc.ToString();
				}
				else if(qvalSrc.IsBoolean)
				{
					_oValue = qvalSrc.ToBoolean();
				}
				else if (qvalSrc.IsEnum)
				{
					// The source's option ID is used as an index into this QValue's own option
					// list, so both lists must agree on numbering.
					_oValue = _EnumOptionList[qvalSrc.ToInt()];
				}
			}

			Validate();
		}

		/// <summary>
		/// Checks to see if the current QValue has met all the validation requirements
		/// of its validator, and updates its status.
		/// </summary>
		/// <since>2.0.1.0</since>
		public void Validate()
		{
			// QValueStatus is a struct, so this is a working copy. The change is written back, and
			// the event raised, only when the copy differs.
			QValueStatus Status = _Status;

            if(IsNull)
            {
				Status.Level = QValueStatusLevel.Normal;
				Status.Text = null;
            }
			else if(_Validator != null)
			{
				// The validator reports its results through the options object rather than as a
				// return value.
				QValueValidatorOptions options = new QValueValidatorOptions(this);
				_Validator.Validate(options);
				Status.Level = options.StatusLevel;
				Status.Text = options.StatusText;
			}
			else
			{
				Status.Level = QValueStatusLevel.Normal;
				Status.Text = null;
			}

			// StatusChanged fires only on an actual change of level or text. Revalidating an
			// unchanged value is silent.
			if (Status != _Status)
			{
				_Status = Status;
				RaiseStatusChanged();
			}
		}

		/// <summary>
		/// Rounds the QValue.
		/// </summary>
		/// <param name="qprc">Precision to which the QValue is rounded.</param>
		/// <since>2.0.1.0</since>
		public void Round(QPrecision qprc)
		{
			if(IsReal)
			{
				// The direct cast requires _oValue to be a boxed double. A null Real throws here.
				// No Validate follows, so Status can go stale after rounding.
				_oValue = qprc.Round((double)_oValue);
			}
			else
			{
				throw new QValueException("QValue.Round: Invalid type '" + _qvt.ToString() + "' to perform rounding on (" + _sName + ").");
			}
		}

		/// <summary>
		/// Resets the QValue to null and unlocks it.
		/// </summary>
		/// <since>2.0.1.0</since>
        public void ResetToNull()
		{
			// Clearing the value also clears the lock, so a reset QValue can be set again with a
			// plain Parse.
			_oValue = null;
			_bLocked = false;

			Validate();
		}

		/// <summary>
		/// Returns a string representation of the QValue for use in diagnostic output.
		/// The display is concise, and provides the Name and the unit, if any.
		/// </summary>
		public string GetDiagnosticText()
		{
			return Name + "=" + GetDiagnosticValue();
		}

        /// <summary>
        /// Returns a string representation of the value QValue.
        /// The display is concise, and provides the Value and the unit, if any.
        /// </summary>
        public string GetDiagnosticValue()
		{
			string s = "";

			if(IsNull)
			{
				s += NULL_TEXT;
			}
			else
			{
				if(IsEnum)
				{
					// Enums show both the invariant ID and the display text, for example "[2]
					// Option".
					s += string.Format("[{0}] {1}", this.ToString(true), this.ToString());
				}
				else if(IsArray)
				{
					s += ArrayToString(this.ToArray());
				}
				else
				{
					s += this.ToString(true);
				}


				if(this.QUnit.ID != QUnitID.Dimensionless_Dimensionless)
				{
					s += " " + this.QUnit.Abbr;
				}
				if (IsLocked)
				{
					s += " (locked)";
				}
			}
			return s;
		}

        #region Private Members
        #region Helper Methods
        /// <summary>
        /// Private helper method that converts the QValue to the targeted units.
        /// </summary>
        private void ConvertToUnit(QUnitID qunidDst)
		{
			// A dimensionless QValue has no alternative units, so conversion is refused up front.
			if (_quc.ID == QUnitCategoryID.Dimensionless)
			{
				throw new QValueException("QValue '" + _sName + "' cannot be converted because it is dimensionless.");
			}
			try
			{
				if (IsArray)
				{
					// Array elements are converted in place, so any caller still holding the array
					// sees the new unit's numbers.
					double[] NewValue = _oValue as double[];
					if (NewValue != null)
					{
						for (int i = 0; i < NewValue.Length; i++)
						{
							NewValue[i] = (double)_quc.Convert(_qun.ID, qunidDst, Convert.ToDouble(NewValue[i]));
						}
					}
				}
				else if (_oValue != null)
				{
					_oValue = _quc.Convert(_qun.ID, qunidDst, Convert.ToDouble(_oValue));
				}

				// The unit is switched only after the value converts successfully, so a failed
				// conversion leaves both the value and the unit unchanged.
				_qun = _quc.GetQUnit(qunidDst);

				Validate();
			}
			catch(UnitsOfMeasureException ex)
			{
				throw new QValueException("Error converting QValue '" + _sName + "'.", ex);
			}
		}


		/// <summary>
		/// Private helper method that changes the QValue to the targeted unit category.
		/// </summary>
		private void ConvertToUnitCategory(QUnitCategoryID quncidDst)
		{
			if (_quc.ID == QUnitCategoryID.Dimensionless)
			{
				throw new QValueException("QValue '" + _sName + "' cannot be converted because it is dimensionless.");
			}
			try
			{
				// The category changes without converting the value. The stored number is
				// reinterpreted in the new default unit.
				_quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(quncidDst);
				_qun = _quc.DefaultQUnit;
			}
			catch(UnitsOfMeasureException ex)
			{
				throw new QValueException("Error converting QValue '" + _sName + "'.", ex);
			}
		}

		/// <summary>
		/// Private helper method that checks if the QValueType is one that Questor accepts
		/// </summary>
		/// <param name="qvt"> The QValueType to check if it is okay.</param>
		/// <returns>Boolean that indicates that the QValueType is acceptible or not.</returns>
		private bool IsQValueTypeValid (QValueType qvt)
		{
			bool QValueIsValid = true;
			// Array on its own is only a modifier. It must be combined with an element type.
			if(qvt == QValueType.Array)
			{
				QValueIsValid = false;
			}
			return QValueIsValid;
		}

		/// <summary>
		/// Private helper method that converts a QuestorArray into and returns a friendly
		/// human readable string.
		/// </summary>
		/// <param name="arr">The Questor Array in need of a converting.</param>
		/// <returns>A human readable string of the array.</returns>
		private static string ArrayToString(Array arr)
		{
			object[] v = new object[]{};
			long i;
			object[] a;

			a = new object[arr.Length];
			// The array is copied into object[] so that each element can be type-tested after
			// boxing.
			Array.Copy(arr, a, arr.Length);

			StringBuilder sb = new StringBuilder();
			for (i=0; i<a.Length; i++)
			{
				if(a[i] is double)
				{
					// Doubles and bools print invariant, while other elements use their own
					// ToString.
					sb.Append(((double)a[i]).ToString(CultureInfo.InvariantCulture));
				}
				else if (a[i] is bool)
				{
					sb.Append(((bool)a[i]).ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					sb.Append(a[i]);
				}

				if (i != (a.Length-1))
				{
					sb.Append("; ");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Private helper method that converts a floating point value to a string value in the culture invariant form.
		/// </summary>
		/// <param name="Value">The double to convert to a string value in culture invariant form.</param>
		/// <returns>The string </returns>
		private static string DoubleToString(double Value)
		{
			return PersistanceUtilities.DoubleToString(Value);
		}

		/// <summary>
		/// Private helper method that converts a boolean value to a string value in the culture invariant
		/// see DoubleToString().
		/// </summary>
		/// <param name="Value"> The boolean to convert to a string value in TRUE culture invariant form </param>
		/// <returns>The string</returns>
		private static string BoolToString (bool Value)
		{
			return PersistanceUtilities.BoolToString(Value);
		}

		/// <summary>
		/// Private helper method that converts a integer value to a string value in the culture invariant
		/// see DoubleToString().
		/// </summary>
		/// <param name="Value"> The integer to convert to a string value in TRUE culture invariant form </param>
		/// <returns>The string</returns>
		private static string IntToString (int Value)
		{
			return PersistanceUtilities.IntToString(Value);
		}

		/// <summary>
		/// Utility for reading an attribute from an Xml node.
		/// </summary>
		/// <param name="xmlnodContainingAttribute">Xml node with attributes.</param>
		/// <param name="AttributeName">Name of the attribute to read.</param>
		/// <returns>The value of the attribute, or an empty string if it is missing.</returns>
		private string ReadAttribute(XmlNode xmlnodContainingAttribute, string AttributeName)
		{
			string AttributeValue = String.Empty;

			// Attributes is null for node types other than elements, so xmlnodContainingAttribute
			// must be an element.
			XmlNode AttributeNode = xmlnodContainingAttribute.Attributes.GetNamedItem(AttributeName);

			if(AttributeNode != null)
			{
				AttributeValue = AttributeNode.Value;
			}

			return AttributeValue;
		}

		/// <summary>
		/// Returns the value of the QValue as a QuestorEnum
		/// </summary>
        /// <returns>The QValueEnumOption value.</returns>
        private QValueEnumOption GetValueAsEnum()
		{
			if(_oValue is QValueEnumOption)
			{
				return (QValueEnumOption)_oValue;
			}
			else
			{
				throw new QValueException("QValue '" + _sName + "' is not set to an enumerated option");
			}
		}

        /// <summary>
        /// Private method that constrains the value to the critical limits of the QValue's validator.
        /// </summary>
        /// <param name="valueToConstrain_unit">the value to constrain in the new units</param>
        /// <param name="unit">the unit to constrain the value to.</param>
		/// <since>2.0.3.0</since>
        private double Constrain(double valueToConstrain_unit, QUnitID unit)
		{
			double result = valueToConstrain_unit;

            var validator = Validator as StaticRangeQValueValidator;
            if (validator != null)
            {
				//only look at the critical limits
				foreach (var l in validator.Limits)
                {
                    // Only Critical limits with Inclusive comparison are used for clamping, as the
                    // limit itself passes them. All other limits are left to Validate.
                    if (l.Level == QValueStatusLevel.Critical && l.Compare == StaticRangeQValueValidator.ComparisonType.Inclusive)
                    {
						//get the limit min/max in the QValue's units
						double value;
						switch (l.Type)
						{
							case StaticRangeQValueValidator.LimitType.Minimum:
								// Limits are stored in the validator's unit and converted into the
								// target unit before clamping. For example, a 0 °C minimum becomes
								// 273.15 when constraining in K.
								value = CoreUnitDatabase.Convert(UnitCategoryID, validator.Unit, unit, l.Value);
								// A minimum raises the result and a maximum lowers it. If the
								// limits overlap, whichever is processed last wins.
								result = Math.Max(result, value);
								break;
							case StaticRangeQValueValidator.LimitType.Maximum:
								value = CoreUnitDatabase.Convert(UnitCategoryID, validator.Unit, unit, l.Value);
								result = Math.Min(result, value);
								break;
						}
                    }
                }
            }

			return result;
		}

		#endregion // Helper Methods

		#region IUserComment Members
		UserComment IUserComment.UserComment
		{
			get
			{
				return _userComment;
			}
			set
			{
				_userComment = value;
			}
		}
		#endregion

		#endregion // Private Members
		#region Properties
		/// <summary>
		/// Retrieves the lock state of the QValue (is it locked?).
		/// </summary>
		/// <seealso cref="IsLocked"/>
		/// <since>2.0.1.0</since>
		public bool IsLocked
		{
			get { return _bLocked; }
			// Setting the lock does not revalidate.
			set { _bLocked = value; }
		}

		/// <summary>
		/// Retrieves the type of the QValue.  Type is Text, Real, Integer, or Enumerated,
		/// and Array variants, as applicable.
		/// </summary>
		/// <since>2.0.1.0</since>
		public QValueType Type
		{
			get
			{
				return _qvt;
			}

			set
			{
				// Changing the type does not convert _oValue, so the type and the stored object
				// can disagree afterwards.
				_qvt = value;
			}
		}

		/// <summary>
        /// Retrieves or sets the name of the QValue, used as a search/retrieve key.
		/// </summary>
		/// <since>2.0.1.0</since>
		public string Name
		{
			get
			{
				return _sName;
			}

			set
			{
				_sName = value;
			}
		}

		/// <summary>
		/// Retrieves or sets the description of the QValue.
		/// </summary>
		/// <since>2.0.1.0</since>
		public string Description
		{
			get
			{
				return _Description;
			}

			set
			{
				_Description = value;
			}
		}

		/// <summary>
		/// Retrieves or sets the Display Name of the QValue.  
		/// </summary>
		/// <since>2.0.1.0</since>
		public string DisplayName
		{
			get
			{
				return _DisplayName;
			}

			set
			{
				_DisplayName = value;
			}
		}

		/// <summary>
		/// Retrieves the enumeration options of the QValue, or null if the QValue is not an enumeration.
		/// </summary>
		public QValueEnumOptionList EnumOptions
		{
			get
			{
				if (IsEnum)
				{
					if (_EnumOptionList == null)
					{
						// An empty list is created lazily so that callers of an enum QValue never
						// receive null.
						_EnumOptionList = new QValueEnumOptionList(new QValueEnumOption[0]);
					}
					return _EnumOptionList;
				}
				return null;
			}
		}

		/// <summary>
		/// Retrieves the QUnit of the QValue.  Retrieves the QUnit object.
		/// </summary>
		/// <since>2.0.1.0</since>
		public QUnit QUnit
		{
			get
			{
				return _qun;
			}
		}

		/// <summary>
		/// Retrieves the id of the QUnitCategory to which the QValue's unit belongs.
		/// </summary>
		/// <since>2.0.1.0</since>
		public QUnitCategoryID UnitCategoryID
		{
			get
			{
				return _quc.ID;
			}

			set
			{
				QUnitCategoryID qucid = value;

				// Only real and array QValues may take a category other than Dimensionless.
				// Changing it resets the unit without converting the value.
				if(IsReal || IsArray || qucid == QUnitCategoryID.Dimensionless)
				{
                    _quc = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qucid);
					_qun = _quc.DefaultQUnit;
				}
				else
				{
					throw new QValueException("Attempt to set units of QValue '" + _sName + "' to " + qucid + " when it's type is " + _qvt + "\r\n\r\nNon-real types of QValue cannot be anything other than Dimensionless.");
				}
			}
		}

        /// <summary>
        /// Retrieves the id of the QUnit to which the QValue's unit belongs.
        /// </summary>
		/// <since>2.0.1.0</since>
		public QUnitID UnitID
		{
			get
			{
				return QUnit.ID;
			}

			set
			{
				QUnitID qunid = value;

				// ChangeUnit converts the number, and the original object is then put back. The
				// net effect is relabeling the unit without rescaling, for scalar values. Arrays
				// share the same reference, so their elements stay converted.
				object o = _oValue;
				if(IsReal || IsArray)
				{
					// Dimensionless_Dimensionless is treated as "no change" for real types.
					if(qunid != QUnitID.Dimensionless_Dimensionless)
					{
						ChangeUnit(qunid);
					}
				}
				else if(qunid != QUnitID.Dimensionless_Dimensionless)
				{
					throw new QValueException("Attempt to set units of QValue '" + _sName + "' to " + qunid + " when it's type is " + _qvt + "\r\n\r\nNon-real types of QValue cannot be anything other than Dimensionless.");
				}

				_oValue = o;
			}
		}

		/// <summary>
		/// Retrieves the UnitCategory object that holds the QUnit object for this QValue.
		/// </summary>
		/// <since>2.0.1.0</since>
		public QUnitCategory QUnitCategory
		{
			get
			{
				return _quc;
			}
		}

		/// <summary>
		/// Retrieves the status of the QValue.
		/// </summary>
		/// <since>2.0.1.0</since>
		public QValueStatus Status
		{
			get
			{
				return _Status;
			}
		}

		/// <summary>
		/// Reads or sets the validator for the QValue
		/// </summary>
		/// <since>3.0.7.0</since>
		public IQValueValidator Validator
		{
			get
			{
				return _Validator;
			}
			set
			{
				_Validator = value;
			}
		}

		/// <summary>
		/// Returns whether the value of the QValue is valid.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsValid
		{
			get
			{
				// Only the Critical level makes a QValue invalid. Warnings still count as valid.
				return !(_Status.Level == QValueStatusLevel.Critical);
			}
		}

		/// <summary>
		/// Checks to see if a QValue is a boolean.
		/// </summary>
		/// <since>2.1.0.0</since>
		public bool IsBoolean
		{
			get
			{
				// The type is a flags enum. Each Is* property tests its bit, so array variants
				// still report their element type.
				return (_qvt & QValueType.Boolean) == QValueType.Boolean;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is either Real or Integer (a number).
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsCardinal
		{
			get
			{
				return (_qvt & QValueType.Cardinal) == QValueType.Cardinal;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is text.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsText
		{
			get
			{
				return (_qvt & QValueType.Text) == QValueType.Text;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is real.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsReal
		{
			get
			{
				return (_qvt & QValueType.Real) == QValueType.Real;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is an integer.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsInteger
		{
			get
			{
				return (_qvt & QValueType.Integer) == QValueType.Integer;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is an enumeration type.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsEnum
		{
			get
			{
				return (_qvt & QValueType.Enum) == QValueType.Enum;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is an array.
		/// </summary>
		/// <since>2.0.1.0</since>
		public bool IsArray
		{
			get
			{
				return (_qvt & QValueType.Array) == QValueType.Array;
			}
		}

		/// <summary>
		/// Checks to see if a QValue is null.
		/// </summary>
		/// <since>3.2.0.0</since>
		public bool IsNull
		{
			get
			{
				return this._oValue == null;
			}
		}
		#endregion // Properties

		#region Operators
		/// <summary>
		/// Adds two real number or integer QValues.  The result is stored in the first operand.
		/// </summary>
		/// <param name="Operand1">First operand.</param>
		/// <param name="Operand2">Second operand.</param>
		/// <since>2.0.1.0</since>
		public static QValue operator +(QValue Operand1, QValue Operand2)
		{
			try
			{
				// A locked first operand is returned unchanged, without any error or validation.
				if (!(Operand1.IsLocked))
				{
					if(Operand1.IsReal && Operand2.IsReal)
					{
						if(Operand1.QUnitCategory.ID == Operand2.QUnitCategory.ID)
						{
							// Convert into the desired unit
							QUnit qun = Operand1.QUnit;
							double x = Operand1.ToDouble(qun);
							double y = Operand2.ToDouble(qun);

							// Pass the unit so that Parse() converts correctly.
							double z = x + y;
							Operand1.Parse(z, qun.ID);
						}
						else
						{
							throw new QValueException("To perform an addition both QValues must be of the same unit category.");
						}
					}
					else if(Operand1.IsInteger && Operand2.IsInteger)
					{
						int x = Operand1.ToInt();
						int y = Operand2.ToInt();

						// Integer arithmetic is unchecked, so overflow wraps around silently.
						int z = x + y;
						Operand1.Parse(z);
					}
					else
					{
						throw new QValueException("To perform an addition both QValues must be of the same numeric type.");
					}
				}
			}
			catch(Exception ex)
			{
				throw new QValueException("Error when adding QValue " + Operand1.Name + " to QValue " + Operand2.Name + ".", ex);
			}

			// The operators mutate and return Operand1 rather than creating a new QValue, so a = a
			// + b also changes any other reference to the first operand.
			return Operand1;
		}

		/// <summary>
		/// Subtracts two real number or integer QValues.  The result is stored in the first operand.
		/// </summary>
		/// <param name="Operand1">First operand.</param>
		/// <param name="Operand2">Second operand.</param>
		/// <since>2.0.1.0</since>
		public static QValue operator -(QValue Operand1, QValue Operand2)
		{
			try
			{
				if (!(Operand1.IsLocked))
				{
					if(Operand1.IsReal && Operand2.IsReal)
					{
						if(Operand1.QUnitCategory.ID == Operand2.QUnitCategory.ID)
						{
							// Convert into the desired unit
							QUnit qun = Operand1.QUnit;
							double x = Operand1.ToDouble(qun);
							double y = Operand2.ToDouble(qun);

							// Pass the unit so that Parse() converts correctly.
							double z = x - y;
							Operand1.Parse(z, qun.ID);
						}
						else
						{
							throw new QValueException("To perform a subtraction both QValues must be of the same unit category.");
						}
					}
					else if(Operand1.IsInteger && Operand2.IsInteger)
					{
						int x = Operand1.ToInt();
						int y = Operand2.ToInt();

						int z = x - y;
						Operand1.Parse(z);
					}
					else
					{
						throw new QValueException("To perform a subtraction both QValues must be of the same numeric type.");
					}
				}
			}
			catch(Exception ex)
			{
				throw new QValueException("Error when subtracting QValue " + Operand2.Name + " from QValue " + Operand1.Name + ".", ex);
			}

			return Operand1;
		}

		/// <summary>
		/// Multiplys two real number or integer QValues.  The result is stored in the first operand.
		/// </summary>
		/// <param name="Operand1">First operand.</param>
		/// <param name="Operand2">Second operand.</param>
		/// <since>2.0.1.0</since>
		public static QValue operator *(QValue Operand1, QValue Operand2)
		{
			try
			{
				if (!(Operand1.IsLocked))
				{
					if(Operand1.IsReal && Operand2.IsReal)
					{
						if(Operand1.QUnitCategory.ID == Operand2.QUnitCategory.ID)
						{
							// Convert into the desired unit
							QUnit qun = Operand1.QUnit;
							double x = Operand1.ToDouble(qun);
							double y = Operand2.ToDouble(qun);

							// Pass the unit so that Parse() converts correctly.
							double z = x * y;
							Operand1.Parse(z, qun.ID);
						}
						else
						{
							throw new QValueException("To perform a multiplication both QValues must be of the same unit category.");
						}
					}
					else if(Operand1.IsInteger && Operand2.IsInteger)
					{
						int x = Operand1.ToInt();
						int y = Operand2.ToInt();

						int z = x * y;
						Operand1.Parse(z);
					}
					else
					{
						throw new QValueException("To perform a multiplication both QValues must be of the same numeric type.");
					}
				}
			}
			catch(Exception ex)
			{
				throw new QValueException("Error when multiplying QValue " + Operand1.Name + " with QValue " + Operand2.Name + ".", ex);
			}

			return Operand1;
		}

		/// <summary>
		/// Divides two real number or integer QValues.  The result is stored in the first operand.
		/// </summary>
		/// <param name="Operand1">First operand.</param>
		/// <param name="Operand2">Second operand.</param>
		/// <since>2.0.1.0</since>
		public static QValue operator /(QValue Operand1, QValue Operand2)
		{
			try
			{
				if (!(Operand1.IsLocked))
				{
					if(Operand1.IsReal && Operand2.IsReal)
					{
						if(Operand1.QUnitCategory.ID == Operand2.QUnitCategory.ID)
						{
							// Convert into the desired unit
							QUnit qun = Operand1.QUnit;
							double x = Operand1.ToDouble(qun);
							double y = Operand2.ToDouble(qun);

							// Pass the unit so that Parse() converts correctly.
							double z = x / y;
							Operand1.Parse(z, qun.ID);
						}
						else
						{
							throw new QValueException("To perform a division both QValues must be of the same unit category.");
						}
					}
					else if(Operand1.IsInteger && Operand2.IsInteger)
					{
						int x = Operand1.ToInt();
						int y = Operand2.ToInt();

						// Integer division truncates toward zero, so 7 divided by 2 gives 3.
						int z = x / y;
						Operand1.Parse(z);
					}
					else
					{
						throw new QValueException("To perform a division both QValues must be of the same numeric type.");
					}
				}
			}
			catch(Exception ex)
			{
				throw new QValueException("Error when dividing QValue " + Operand1.Name + " by QValue " + Operand2.Name + ".", ex);
			}

			return Operand1;
		}
		#endregion // Operators

		/// <summary>
		/// Tests if the QValues are equal.
		/// </summary>
		/// <param name="obj">The object being tested for equality.</param>
		/// <returns>TRUE if the QValues are of the same type and hold equal values.</returns>
		/// <remarks>Arrays are never equal.</remarks>
		/// <since>3.0.0.0</since>
		public override bool Equals(object obj)
		{
			bool isEqual = false;

			QValue qv = obj as QValue;
			if (qv != null)
			{
				if (qv.Type == this._qvt)
				{
					if (this.IsNull && qv.IsNull)
					{
						isEqual = true;
					}
					else if(this.IsNull || qv.IsNull)
					{
						isEqual = false;
					}
					else if (IsArray)
					{
						// Arrays are never equal, even to themselves, because element comparison
						// is not attempted.
						isEqual = false;
					}
					else
					{
						switch(_qvt)
						{
							case QValueType.Text:
								isEqual = qv.ToString() == this.ToString();
								break;
							case QValueType.Real:
								// Real values are compared after converting the other QValue into
								// this one's unit, so 1000 m and 1 km compare equal. The
								// comparison is exact double equality, with no tolerance.
								isEqual = qv.ToDouble(QUnit.ID) == this.ToDouble(QUnit.ID);
								break;
							case QValueType.Integer:
							case QValueType.Cardinal:
							case QValueType.Enum:
								isEqual = qv.ToInt() == this.ToInt();
								break;
							case QValueType.Boolean:
								isEqual = qv.ToBoolean() == this.ToBoolean();
								break;
						}
					}
				}
			}
			else
			{
				//Not a QValue object - not equal
				isEqual = false;
			}
			return isEqual;
		}


        /// <summary>
        /// Determines whether the input QValue is equal to this instance, to the precision specified.
        /// </summary>
        /// <param name="qprc">Precision to which the QValues are compared.</param>
        /// <param name="obj">The QValue being tested for equality.</param>
        /// <since>3.0.50.0 Initial.</since>
        public bool Equals(object obj, QPrecision qprc)
		{
			bool isEqual = false;

			QValue qv = obj as QValue;
			if (qv != null)
			{
				// This overload only ever returns true for two Real QValues. Any other type
				// pairing falls through with isEqual still false.
				if ((this.IsReal) && (qv.IsReal))
				{
					if (IsNull && qv.IsNull)
					{
						isEqual = true;
					}
					else if (IsNull || qv.IsNull)
					{
						isEqual = false;
					}
						// Arrays not supported.
					else if (IsArray)
					{
						isEqual = false;
					}
					else if (qv.QUnitCategory.CoreCategoryID == this.QUnitCategory.CoreCategoryID)
					{
						QUnitID qunid = QUnit.ID;
						// Both sides are converted to this QValue's unit and then rounded before
						// comparing. Values that differ only past the requested precision
						// therefore count as equal.
						isEqual = (qv.ToDouble(qprc, qunid) == this.ToDouble(qprc, qunid));
					}
				}
			}
			else
			{
				//Not a QValue object - not equal
				isEqual = false;
			}

			return isEqual;
		}

		/// <summary>
		/// A custom hash function implementation for QValues.
		/// </summary>
		/// <returns>The hash code.</returns>
		/// <remarks>Overriding Equals() requires a better hashing function.</remarks>
		/// <since>3.0.0.0</since>
		public override int GetHashCode()
		{
			// A null QValue always hashes to 0, which agrees with Equals treating two nulls of the
			// same type as equal.
			int hash = 0;
			if (!IsNull)
			{
				if (IsReal)
				{
					// The hash is taken from the value in the category's default unit. Equal
					// values held in different units then hash the same, which keeps the hash
					// consistent with Equals across units.
					QUnitID qunid = this.QUnitCategory.DefaultQUnit.ID;
					hash = ToDouble(qunid).ToString().GetHashCode();
				}
				else
				{
					// Non-real values hash their current-culture string. An enum hashes its
					// option's ToString and not its ID, which is what Equals compares.
					hash = ToString().GetHashCode();
				}
			}

			return hash;
		}

		/// <summary>
		/// Clones the QValue.
		/// </summary>
		/// <returns>A copy of the QValue.</returns>
		/// <since>3.0.0.0</since>
		public object Clone()
		{
			return new QValue(this);
		}
	}
}
