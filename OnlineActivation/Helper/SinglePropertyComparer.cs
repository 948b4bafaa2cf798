/*
 * Equality comparer that treats two objects as equal when one chosen property, read through
 * reflection, has equal values. This lets sets and Distinct remove duplicates by that property
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace OnlineActivation.Helper
{
    public class SinglePropertyComparer<T> : IEqualityComparer<T>
    {
        private readonly MethodInfo _getter;

        public SinglePropertyComparer(string propertyName)
            : this(typeof(T).GetProperty(propertyName))
        {
        }

        public SinglePropertyComparer(PropertyInfo pInfo)
        {
            _getter = pInfo.GetGetMethod();
        }
        
        public bool Equals(T x, T y)
        {
            // The property value's own Equals decides the result. A null value read from x throws,
            // because Equals is called on it.
            return GetPropertyValue(x).Equals(GetPropertyValue(y));
        }

        public int GetHashCode(T obj)
        {
            return GetPropertyValue(obj).GetHashCode();
        }

        private object GetPropertyValue(T instance)
        {
            return _getter.Invoke(instance, null);
        }
    }
}
