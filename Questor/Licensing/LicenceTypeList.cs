using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// The licences one request asks for, such as all the licences a component needs.
	/// </summary>
	public class LicenceTypeList : List<LicenceType>
	{
		public LicenceTypeList(IEnumerable<LicenceType> licenceTypes)
			: base(licenceTypes)
		{
		}
	}
}
