using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// One feature of the product as the licence borrowing dialog lists it: which licence it is,
	/// whether this computer holds it and, when held, how long it lasts.
	/// </summary>
	public class Feature
	{
		public LicenceType Type { get; set; }

		public string Name { get; set; }

		public string Version { get; set; }

		public string DisplayName { get; set; }

		public bool LicenceHeld { get; set; }

		/// <summary>How long the held licence lasts, as the licence engine tells it; null when not held.</summary>
		public string Expiry { get; set; }
	}
}
