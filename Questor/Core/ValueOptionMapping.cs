using RalnoTo.Questor.Core.Technical.Calculations;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Core
{
   /// <summary>
   /// Stores a list of values and used them to calculate numeric options for a QUnit.
   /// </summary>
   /// <typeparam name="TKey">Key used to map to a value.</typeparam>
   public abstract class ValueOptionList<TKey>
   {
      /// <summary>
      /// Option values are held in the source unit and converted only for display.
      /// </summary>
      private readonly IReadOnlyDictionary<TKey, double> _optionList;
      private readonly double[] _optionArray;
      private readonly QUnitCategory _category;
      private readonly QUnit _sourceUnit;

      /// <summary>
      /// Initializes the option list setting the category and value dictionary.
      /// </summary>
      /// <param name="categoryID">QUnitCategoryID category to pull the source and display units from.</param>
      /// <param name="sourceUnit">QUnitID to use as the source units when converting.</param>
      /// <param name="optionList">IReadOnlyDictionary object holding key/value pairs the source unit
      /// are are associated with.</param>
      protected ValueOptionList(
         QUnitCategoryID categoryID, QUnitID sourceUnit, IReadOnlyDictionary<TKey, double> optionList)
      {
         _category = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(categoryID);
         _sourceUnit = _category.GetQUnit(sourceUnit);

         _optionList = optionList;
         // A snapshot in the dictionary's value order. SelectClosest searches this array.
         _optionArray = _optionList.Values.ToArray();
      }

      private static void AddToList(ListDictionary list, double value, QUnit sourceUnit, QUnit displayUnit)
      {
         var valueToDisplayUnit = sourceUnit.Convert(displayUnit, value);

         // Key and value are both the converted number. ListDictionary.Add throws if two options
         // become the same number after conversion.
         list.Add(valueToDisplayUnit, valueToDisplayUnit);
      }

      /// <summary>
      /// Gets the value for the given key using the source unit.
      /// </summary>
      /// <param name="key">TKey key to get the value for.</param>
      /// <returns>Double value associated with given key.</returns>
      public double this[TKey key]
      {
         get
         {
            // Throws KeyNotFoundException for a key that is not in the list.
            return _optionList[key];
         }
      }

      /// <summary>
      /// Returns an item from the given mapping that corresponds to the value provided in the source unit.
      /// </summary>
      /// <typeparam name="TData">Type of data being returned.</typeparam>
      /// <param name="value">QValue holding current value for the option.</param>
      /// <param name="mapping">ValueOptionMapping(TKey, TData) holding a dict of options/mapped data.</param>
      /// <returns>Returns an object of type TData associated with the key passed in.</returns>
      public TData SelectData<TData>(QValue value, ValueOptionMapping<TKey, TData> mapping)
      {
         // The value is converted to the source unit first, because the options are stored in that
         // unit.
         var value_sourceunit = value.ToDouble(_sourceUnit);
         return SelectData(value_sourceunit, mapping);
      }

      /// <summary>
      /// Returns an item from the given mapping that corresponds to the value provided in the source unit.
      /// </summary>
      /// <typeparam name="TData">Type of data being returned.</typeparam>
      /// <param name="value_sourceunit">Value associated with a key to check.</param>
      /// <param name="mapping">ValueOptionMapping(TKey, TData) holding a dict of options/mapped data.</param>
      /// <returns>Returns an object of type TData associated with the key passed in.</returns>
      public TData SelectData<TData>(double value_sourceunit, ValueOptionMapping<TKey, TData> mapping)
      {
         foreach (var option in _optionList)
         {
            // The first option within Maths.Equal tolerance wins, in dictionary order. Its key
            // must also be in the mapping, or the mapping's indexer throws.
            if (Maths.Equal(value_sourceunit, option.Value))
            {
               return mapping[option.Key];
            }
         }

         // Reached only when no option matches.
         throw new System.ArgumentOutOfRangeException("value_sourceunit", value_sourceunit, "Value mapping not found");
      }

      /// <summary>
      /// Returns a list of the options in list of the option list in display units.
      /// </summary>
      /// <param name="displayUnit">QUnitID to pull stored display unit options from.</param>
      /// <returns>ListDictionary holding key/value sets of options in the display unit supplied.</returns>
      public ListDictionary GetDisplayList(QUnitID displayUnit)
      {
         var displayUnitQUnit = _category.GetQUnit(displayUnit);

         var returnValue = new ListDictionary();
         // The display list keeps the options' dictionary order.
         foreach (var value in _optionList.Values)
         {
            AddToList(returnValue, value, _sourceUnit, displayUnitQUnit);
         }

         return returnValue;
      }

      /// <summary>
      /// Selects the closest value in the list of options using the given QValue in the raw unit.
      /// </summary>
      /// <param name="value">TValue holding a value to be used when evaluating options.</param>
      /// <returns>The closest matching option.</returns>
      public double SelectClosest(QValue value)
      {
         var value_sourceunit = value.ToDouble(_sourceUnit);
         return SelectClosest(value_sourceunit);
      }

      /// <summary>
      /// Selects the closest value in the list of options using the given double in the raw unit.
      /// </summary>
      /// <param name="value">TValue holding a value to be used when evaluating options.</param>
      /// <returns>The closest matching option.</returns>
      public double SelectClosest(double value)
      {
         return Lookup.SelectClosest(value, _optionArray);
      }

      /// <summary>
      /// Selects the next largest value in the option list greater than the input value in the given Mapping.
      /// When two values are found to be equal the smaller option gets returned.  ie.  2 & 2.067 return 2
      /// </summary>
      /// <param name="mappedValue_unit">Value used to find the next largest option.</param>
      /// <param name="mapping_unit">Mapping in source units.</param>
      /// <returns>The closest while not being less than the input in the given Mapping in raw units.</returns>
      public double SelectNextLargestOption(double mappedValue_unit, ValueOptionMapping<TKey, double> mapping_unit)
      {
         // NextLargest takes a key from the mapping's parallel arrays, and that key must also
         // exist in this list, or the indexer throws.
         var key = Lookup.NextLargest(mapping_unit.ValuesArray, mapping_unit.KeysArray, mappedValue_unit);

         return _optionList[key];
      }
   }

   /// <summary>
   /// Holds a dictionary or returning meta-data or mappings associated with keys.
   /// </summary>
   /// <typeparam name="TKey">Type used for keys in the mapping.</typeparam>
   /// <typeparam name="TData">Type of data being returned when specifying a key.</typeparam>
   public abstract class ValueOptionMapping<TKey, TData>
   {
      private readonly IReadOnlyDictionary<TKey, TData> _mapping;
      private readonly TKey[] _keysArray;
      private readonly TData[] _valuesArray;

      /// <summary>
      /// Initializes the object setting the mapping dictionary.
      /// </summary>
      /// <param name="mapping">IReadOnlyDictionary storing the key/data pairs.</param>
      protected ValueOptionMapping(IReadOnlyDictionary<TKey, TData> mapping)
      {
         _mapping = mapping;
         // Both arrays come from the same dictionary and rely on Keys and Values enumerating in
         // the same order, so index i pairs a key with its data.
         _keysArray = _mapping.Keys.ToArray();
         _valuesArray = _mapping.Values.ToArray();
      }

      /// <summary>
      /// Gets a key value pair based on the given key.
      /// </summary>
      /// <param name="key">Valid key that the mapping owner sets up.</param>
      /// <returns>Data object of type TData that gets associated with the key.</returns>
      public TData this[TKey key]
      {
         get  
         {
            return _mapping[key];
         }
      }

      public IEnumerable<TKey> Keys
      {
         get
         {
            return _mapping.Keys;
         }
      }

      /// <summary>
      /// The internal array itself is returned, so changing it changes later NextLargest lookups.
      /// </summary>
      public TKey[] KeysArray
      {
         get
         {
            return _keysArray;
         }
      }

      public IEnumerable<TData> Values
      {
         get
         {
            return _mapping.Values;
         }
      }

      public TData[] ValuesArray
      {
         get
         {
            return _valuesArray;
         }
      }

   }
}
