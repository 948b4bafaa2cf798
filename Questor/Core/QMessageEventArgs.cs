/*
 * Immutable event data that pairs a message type and text with the local time at which the
 * arguments were created.
 */
using System;

namespace RalnoTo.Questor.Core
{
	public class QMessageEventArgs : EventArgs
	{
		private readonly QMessageType _Type;
		private readonly string _MessageText;
		private readonly DateTime _MessageTime;

		#region Constructors

		public QMessageEventArgs( QMessageType Type, string MessageText )
		{
			_Type = Type;
			_MessageText = MessageText;
			// Stamped at construction, so Time records when the arguments were built, not when a
			// handler reads them.
			_MessageTime = DateTime.Now;
		}

		#endregion Constructors

		#region Properties

		public QMessageType Type
		{
			get { return _Type; }
		}

		public string Text
		{
			get { return _MessageText; }
		}

		public DateTime Time
		{
			get { return _MessageTime; }
		}

		#endregion Properties
	}
}
