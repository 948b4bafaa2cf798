/*
 * Describes a field's value for reflection-based setup: its name, display text, value type, unit
 * category, validation unit and, for enumerations, the selectable options. All constructors end in
 * the five-argument one. The enumeration forms fix the type to Enum with dimensionless units and
 * build one option per public static field of the enum, taking the text from
 * EnumOptionTextAttribute when present and the field name otherwise. The TypeRef property does the
 * same for the named-argument form.
 */
using System;
using System.Linq;
using System.Reflection;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Fields only, and at most one per field, since AllowMultiple is left at its default.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class QValueDefinitionAttribute : Attribute
	{
		public string Name { get; set; }
		public string DisplayName { get; private set; }
		public QValueType Type { get; private set; }
		public QUnitCategoryID UnitCategory { get; private set; }
		/// <summary>
		/// Settable only through a constructor, so the named-argument form always keeps
		/// Dimensionless here.
		/// </summary>
		public QUnitID ValidationUnit { get; }
		public QValueEnumOption[] EnumOptions { get; private set; }

		/// <summary>
		/// Named-argument form, <c>[QValueDefinition(Name = ..., HR = ..., TypeID = ...)]</c>: the
		/// unit category and validation unit start Dimensionless and the type stays unset (which
		/// QValue rejects) until TypeID or TypeRef gives it.
		/// </summary>
		public QValueDefinitionAttribute()
			: this(null, null, default(QValueType), QUnitCategoryID.Dimensionless, QUnitID.Dimensionless_Dimensionless) { }

		/// <summary>
		/// The display text (human readable), same as DisplayName.
		/// </summary>
		public string HR { get { return DisplayName; } set { DisplayName = value; } }

		/// <summary>
		/// The value type, same as Type.
		/// </summary>
		public QValueType TypeID { get { return Type; } set { Type = value; } }

		/// <summary>
		/// The unit category, same as UnitCategory.
		/// </summary>
		public QUnitCategoryID Category { get { return UnitCategory; } set { UnitCategory = value; } }

		/// <summary>
		/// An enumeration: makes the value an Enum whose options are every member of it, as the
		/// enumeration constructor does.
		/// </summary>
		public Type TypeRef
		{
			get { return _typeRef; }
			set
			{
				// Setting TypeRef forces Type to Enum and replaces EnumOptions with one option per
				// enum member.
				if (!value.IsEnum)
					throw new ArgumentException(value.ToString() + " must be an enumeration.", nameof(TypeRef));
				_typeRef = value;
				Type = QValueType.Enum;
				EnumOptions = value.GetFields(BindingFlags.Static | BindingFlags.Public).Select(GetEnumOption).ToArray();
			}
		}
		private Type _typeRef;

		public QValueDefinitionAttribute(string name, string displayName, QValueType type, QUnitCategoryID unitCategory, QUnitID validationUnit)
		{
			Name = name;
			Type = type;
			UnitCategory = unitCategory;
			DisplayName = displayName;
			ValidationUnit = validationUnit;
		}

		public QValueDefinitionAttribute(string name, string displayName, QValueType type, QUnitCategoryID unitCategory)
			: this(name, displayName, type, unitCategory, QUnitID.Dimensionless_Dimensionless) { }
		public QValueDefinitionAttribute(string name, string displayName, QValueType type)
			: this(name, displayName, type, QUnitCategoryID.Dimensionless, QUnitID.Dimensionless_Dimensionless) { }
		public QValueDefinitionAttribute(string name, string displayName, Type enumeration)
			: this(name, displayName, QValueType.Enum, QUnitCategoryID.Dimensionless, QUnitID.Dimensionless_Dimensionless)
		{
			if (enumeration.IsEnum)
			{
				FieldInfo[] fields = enumeration.GetFields(BindingFlags.Static | BindingFlags.Public);
				EnumOptions = new QValueEnumOption[fields.Length];
				int i = 0;
				foreach (FieldInfo fieldInfo in fields)
				{
					EnumOptions[i++] = GetEnumOption(fieldInfo);
				}
			}
			else
				throw new ArgumentException(enumeration.ToString() + " must be an enumeration.", "enumeration");
		}
		/// <summary>
		/// Options follow the order of enumList, not the enum's declaration. For example, enumList
		/// (2, 0) yields the option for value 2 and then value 0. A value missing from the enum
		/// throws InvalidOperationException.
		/// </summary>
		public QValueDefinitionAttribute(string name, string displayName, Type enumeration, params int[] enumList)
			: this(name, displayName, QValueType.Enum, QUnitCategoryID.Dimensionless, QUnitID.Dimensionless_Dimensionless)
		{
			if (enumeration.IsEnum)
			{
				FieldInfo[] fields = enumeration.GetFields(BindingFlags.Static | BindingFlags.Public);
				EnumOptions = new QValueEnumOption[enumList.Length];
				int i = 0;
				foreach (int enumValue in enumList)
				{
					FieldInfo fieldInfo = fields.FirstOrDefault(e => (int)e.GetRawConstantValue() == enumValue);
					if (fieldInfo == null)
					{
						throw new InvalidOperationException(string.Format("{0} {1} not found in {2}", nameof(enumValue), enumValue, enumeration.Name));
					}

					EnumOptions[i++] = GetEnumOption(fieldInfo);
				}
			}
			else
			{
				throw new ArgumentException("Must be an enumeration", nameof(enumeration));
			}
		}

		/// <summary>
		/// The raw constant is cast to int, so the option ID is the member's numeric value.
		/// </summary>
		private QValueEnumOption GetEnumOption(FieldInfo fieldInfo)
		{
			var textAttribute = fieldInfo.GetCustomAttribute<EnumOptionTextAttribute>();

			return new QValueEnumOption((int)fieldInfo.GetRawConstantValue(), textAttribute?.Text ?? fieldInfo.Name);
		}
	}
}
