/*
 * Extension methods that run a delegate with the current thread's culture switched to the given
 * one. The finally block restores the previous culture even when the delegate throws.
 */
using System;
using System.Globalization;
using System.Threading;

namespace RalnoTo.Questor.Core.Application
{
	public static class Culture
	{
		public static void PerformAction(this CultureInfo culture, Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			Thread thread = Thread.CurrentThread;
			CultureInfo previousCulture = thread.CurrentCulture;
			// Only CurrentCulture changes; CurrentUICulture is left as it was.
			thread.CurrentCulture = culture;
			try
			{
				action();
			}
			finally
			{
				thread.CurrentCulture = previousCulture;
			}
		}

		public static T PerformFunction<T>(this CultureInfo culture, Func<T> function)
		{
			if (function == null)
			{
				throw new ArgumentNullException("function");
			}

			Thread thread = Thread.CurrentThread;
			CultureInfo previousCulture = thread.CurrentCulture;
			thread.CurrentCulture = culture;
			try
			{
				return function();
			}
			finally
			{
				thread.CurrentCulture = previousCulture;
			}
		}
	}
}
