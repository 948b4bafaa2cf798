/*
 * Extension helpers for RestSharp requests that let a query parameter be set repeatedly on the
 * same request. Each overload first removes an existing parameter of that name and adds the new
 * value only when there is one, so a null or empty value just clears it.
 */
using System;
using System.Collections;
using System.Linq;
using RestSharp;

namespace EMSClient.Web_Service
{
    internal static class RestSharpExtensions
    {
        public static int ExtractIntegerValue(this Parameter p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }
            int intVal;
            // Parses the value's string form, so both the string "42" and the int 42 yield 42;
            // anything else throws ArgumentException.
            if (!int.TryParse(p.Value.ToString(), out intVal))
            {
                throw new ArgumentException("Not an integer parameter", "p");
            }
            return intVal;
        }

        public static void AddQueryParameterIdempotent(this IRestRequest request, string parameterName, string value)
        {
            RemoveParameter(request, parameterName);
            if (value != null)
            {
                request.AddParameter(parameterName, value, ParameterType.QueryString);
            }
        }

        public static void AddQueryParameterIdempotent(this IRestRequest request, string parameterName, IEnumerable values)
        {
            RemoveParameter(request, parameterName);
            // concatenate multiple values if necessary
            var value = string.Join(",", values == null ? Enumerable.Empty<string>() : values.OfType<object>().Select(o => o.ToString()));
            if (!string.IsNullOrEmpty(value))
            {
                request.AddParameter(parameterName, value, ParameterType.QueryString);
            }
        }

        public static void AddQueryParameterIdempotent(this IRestRequest request, string parameterName, DateTime? value)
        {
            RemoveParameter(request, parameterName);
            if (value.HasValue)
            {
                // Only the date part is sent; the time of day is dropped.
                request.AddParameter(parameterName, value.Value.ToString("yyyy-MM-dd"), ParameterType.QueryString);
            }
        }

        public static void AddQueryParameterIdempotent<T>(this IRestRequest request, string parameterName, T? value) where T : struct
        {
            RemoveParameter(request, parameterName);
            if (value.HasValue)
            {
                request.AddParameter(parameterName, value.Value.ToString(), ParameterType.QueryString);
            }
        }

        public static void RemoveParameter(IRestRequest request, string parameterName)
        {
            // Matching is exact and case-sensitive, and only the first parameter with that name is
            // removed.
            var param = request.Parameters.FirstOrDefault(p => p.Name.Equals(parameterName));
            if (param != null)
            {
                request.Parameters.Remove(param);
            }
        }
    }
}
