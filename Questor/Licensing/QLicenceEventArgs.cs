using System;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// Tells which licence a request of the licence engine is about.
	/// </summary>
	public class QLicenceEventArgs : EventArgs
	{
		public QLicenceEventArgs(LicenceType licenceType)
		{
			LicenceType = licenceType;
		}

		public LicenceType LicenceType { get; }
	}
}
