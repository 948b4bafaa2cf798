/*
 * Writes a timestamped start line when constructed and an end line with the elapsed seconds when
 * Finished or Dispose runs, so a using block brackets the code being timed. Title and message are
 * delegates, called again at each log line, so the end line shows their values at that moment
 * rather than at the start. Elapsed reads the stopwatch live while it runs. Finished stops it
 * first, so later reads give a fixed value.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace RalnoTo.Questor.Core.AppDebug
{
	/// <summary>
	/// Simple timer to debug logging execution of code
	/// Example usage:
	///
	/// using (SimpleTimer timer = new SimpleTimer(() => "test"))
	/// { 
	///		//... code
	///	}
	///
	/// </summary>
	public class SimpleTimer : IDisposable
	{
		private const int _defaultDecimalPlaces = 1;

		private readonly Func<string> _title;
		private readonly Func<string> _message;
		private readonly int _decimalPlaces;
		private readonly Stopwatch _timer = new Stopwatch();

		public SimpleTimer(Func<string> title) : this(title, () => string.Empty)
		{}

		public SimpleTimer(Func<string> title, Func<string> message) : this(title, message, _defaultDecimalPlaces)
		{}

		public SimpleTimer(Func<string> title, int decimalPlaces) : this(title, () => string.Empty, decimalPlaces)
		{}

		/// <summary>
		/// The message delegate is called once here and once more in Finished. An empty or null
		/// result selects the shorter "start" format.
		/// </summary>
		public SimpleTimer(Func<string> title, Func<string> message, int decimalPlaces)
		{
			_title = title;
			_message = message;
			_decimalPlaces = decimalPlaces;

			string extraMessage = _message();
			if(string.IsNullOrEmpty(extraMessage))
			{
				SimpleLog.WriteTimeStamped(string.Format("{0} start", _title()));
			}
			else
			{
				SimpleLog.WriteTimeStamped(string.Format("{0} start: {1}", _title(), extraMessage));
			}
			// The stopwatch starts only after the start line is written, so writing that line is
			// not counted in the elapsed time.
			_timer.Start();
		}

		public double Elapsed
		{
			get { return _timer.Elapsed.TotalSeconds; }
		}

		public void Finished()
		{
			_timer.Stop();
			// Example: 2.36 seconds with decimalPlaces 1 rounds to 2.4 and is printed with "F1" in
			// the invariant culture as "2.4", always with a dot as separator.
			double elapsedSecondsRounded = Math.Round(Elapsed, _decimalPlaces);

			string extraMessage = _message();
			if(string.IsNullOrEmpty(extraMessage))
			{
				SimpleLog.WriteTimeStamped(string.Format("{0} end ({1} sec)", _title(), elapsedSecondsRounded.ToString(string.Format("F{0}", _decimalPlaces), CultureInfo.InvariantCulture)));
			}
			else
			{
				SimpleLog.WriteTimeStamped(string.Format("{0} end: {1} ({2} sec)", _title(), extraMessage, elapsedSecondsRounded.ToString(string.Format("F{0}", _decimalPlaces), CultureInfo.InvariantCulture)));
			}
		}

		//Standard dispose pattern
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Finished runs only when disposing is true. A call with false does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				Finished();
			}
		}
	}
}
