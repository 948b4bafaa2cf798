/*
 * Holds one operating-cost entry as a QProperties set with a text Key, a typed Value and, for
 * yearly entries, an integer Year, all dimensionless. The typed constructors create and parse
 * these properties at once. The (type, isYearly) constructor creates them empty, as OpexStore does
 * when it restores values and then fills them from the stored table. Clone copies the property set
 * and any user comment into a new instance. Whether a Year property exists is what marks a value
 * as yearly, and ToString checks for it.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	public class OpexValue : ICloneable, IUserComment
	{
		public static class PropertyName
		{
			public const string Key = "Key";
			public const string Value = "Value";
			public const string Year = "Year";
		}

		private QProperties _properties = new QProperties();

		public QProperties Properties
		{
			get { return _properties; }
		}

		/// <summary>
		/// Reads the Key property's text; every constructor creates Key, so it is always present.
		/// </summary>
		public string Key
		{
			get { return Properties[PropertyName.Key].ToString(); }
		}
		
		// We don't have an overloaded constructor for the unit category ID, because we know what the value type is,
		// and all value types except for a QDouble, can have no unit ID.

		public OpexValue(QValueType type, bool isYearly)
		{
			// Key and Value are created in every public constructor path; Year is added only when
			// it is asked for.
			CreateKey();
			CreateValue(type);

			if (isYearly)
			{
				CreateYear();
			}
		}

		public OpexValue(QValueType type) : this(type, false)
		{
		}

		/// <summary>
		/// The field initializer's empty QProperties is replaced here by a clone of the source's
		/// properties.
		/// </summary>
		private OpexValue(OpexValue valueToClone)
		{
			// Clone properties
			_properties = (QProperties)valueToClone.Properties.Clone();

			// Clone comment
			IUserComment comments = valueToClone as IUserComment;
			// A comment is cloned only when the source has one; otherwise this copy's comment
			// stays null.
			if (comments.UserComment != null)
			{
                ((IUserComment)this).UserComment = (UserComment)comments.UserComment.Clone();
			}
		}

		public OpexValue(string key, double value)
		{
			CreateKey(key);
			CreateValue(QValueType.Real, value);
		}

		/// <summary>
		/// Chains to the two-argument constructor first, so Key and Value exist before Year is
		/// added.
		/// </summary>
		public OpexValue(string key, double value, int year) : this(key, value)
		{
			CreateYear(year);
		}

		public OpexValue(string key, int value)
		{
			CreateKey(key);
			CreateValue(QValueType.Integer, value);
		}

		public OpexValue(string key, int value, int year) : this(key, value)
		{
			CreateYear(year);
		}

		public OpexValue(string key, bool value)
		{
			CreateKey(key);
			CreateValue(QValueType.Boolean, value);
		}

		public OpexValue(string key, bool value, int year) : this(key, value)
		{
			CreateYear(year);
		}

		public OpexValue(string key, string value)
		{
			CreateKey(key);
			CreateValue(QValueType.Text, value);
		}

		public OpexValue(string key, string value, int year) : this(key, value)
		{
			CreateYear(year);
		}


		private QValue CreateKey()
		{
			return Properties.CreateProperty(PropertyName.Key, QValueType.Text, QUnitCategoryID.Dimensionless);
		}

		private QValue CreateKey(string key)
		{
			QValue qValue = CreateKey();
			qValue.Parse(key);
			return qValue;
		}

		private QValue CreateValue(QValueType type)
		{
			return Properties.CreateProperty(PropertyName.Value, type, QUnitCategoryID.Dimensionless);
		}

		private QValue CreateValue(QValueType type, string value)
		{
			QValue qValue = CreateValue(type);
			qValue.Parse(value, true);
			return qValue;
		}

		private QValue CreateValue(QValueType type, double value)
		{
			QValue qValue = CreateValue(type);
			// Numbers are parsed with the dimensionless unit, matching the category the property
			// was created with.
			qValue.Parse(value, QUnitID.Dimensionless_Dimensionless);
			return qValue;
		}

		private QValue CreateValue(QValueType type, Int32 value)
		{
			QValue qValue = CreateValue(type);
			qValue.Parse(value, QUnitID.Dimensionless_Dimensionless);
			return qValue;
		}

		private QValue CreateValue(QValueType type, Boolean value)
		{
			QValue qValue = CreateValue(type);
			qValue.Parse(value);
			return qValue;
		}

		private QValue CreateYear()
		{
			return Properties.CreateProperty(PropertyName.Year, QValueType.Integer, QUnitCategoryID.Dimensionless);
		}

		/// <summary>
		/// Creates Year the same way as CreateYear() and then parses the given year into it as a
		/// dimensionless integer.
		/// </summary>
		private QValue CreateYear(int year)
		{
			QValue qValue = Properties.CreateProperty(PropertyName.Year, QValueType.Integer, QUnitCategoryID.Dimensionless);
			qValue.Parse(year, QUnitID.Dimensionless_Dimensionless);
			return qValue;
		}

		public OpexValue Clone()
		{
			return new OpexValue(this);
		}

		/// <summary>
		/// Yearly values print as "&lt;value&gt;: Yr &lt;year&gt; (&lt;key&gt;)" and others as
		/// "&lt;value&gt; (&lt;key&gt;)", with value and key taken from their properties' own
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			string value = Properties[PropertyName.Value].ToString();
			string key = Properties[PropertyName.Key].ToString();

			if (Properties.ItemExists(PropertyName.Year))
			{
				int year = Properties[PropertyName.Year].ToInt();
				return string.Format("{0}: Yr {1} ({2})", value, year, key);
			}

			return string.Format("{0} ({1})", value, key);
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IUserComment Members

        /// <summary>
        /// Reachable only through the interface, so code reads or sets it by casting to
        /// IUserComment, as the clone constructor does.
        /// </summary>
        global::RalnoTo.Questor.Core.UserComment IUserComment.UserComment { get; set; }

        #endregion
	}
}
