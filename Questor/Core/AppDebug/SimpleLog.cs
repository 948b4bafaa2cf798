using System;

namespace RalnoTo.Questor.Core.AppDebug
{
	/// <summary>
	/// Rudimentary logging, no logging architecture or log levels because of limited support options
	/// </summary>
	internal static class SimpleLog
	{
		public static void WriteTimeStamped(string message)
		{
			// Output goes to the console only. In a Windows Forms process it is visible only when
			// a console or debugger listener is attached.
			Console.WriteLine(string.Format("{0} - {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message));
		}
	}
}
