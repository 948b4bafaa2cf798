/*
 * Checks the process-wide licence engine reached through LicenceEngine.Engine. A request for a
 * component's licences fails, and its start, in-progress and end events fire for the first licence
 * type only. StopEngine drops the current engine so that the next access builds a new one. Both
 * tests call it, so neither leaves an engine, or its handlers, behind for the next.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Licensing;
using Xunit;

namespace Questor.Tests.Licensing
{
	/// <summary>The licence engine of the main program behind the refusing licence library stand-in.</summary>
	public class LicenceEngineTests
	{
		private class LicensedComponent : ILicensedComponent
		{
			/// <summary>
			/// Offshore comes before Subsea, and the request walks them in that order.
			/// </summary>
			public LicenceType[] LicencesRequired => new[] { LicenceType.Offshore, LicenceType.Subsea };
		}

		[Fact]
		public void RefusesAComponentsLicencesAndRaisesTheRequestEvents()
		{
			try
			{
				LicenceEngine engine = LicenceEngine.Engine;
				var raised = new List<string>();
				engine.LicenceRequestStart += (s, e) => raised.Add("start " + e.LicenceType);
				engine.LicenceRequestInProgress += (s, e) => raised.Add("checking " + e.LicenceType);
				engine.LicenceRequestEnd += (s, e) => raised.Add("end " + e.LicenceType);

				// The list is built from the component's required licences, and the result is
				// false as soon as one of them is refused.
				bool granted = engine.RequestLicences(new LicenceTypeList(new LicensedComponent().LicencesRequired), true);

				Assert.False(granted);
				// A refused licence is not recorded as held.
				Assert.False(engine.LicenceAlreadyHeld(LicenceType.Offshore));
				// The first refusal ends the request: the subsea licence is not asked for.
				Assert.Equal(new[] { "start Offshore", "checking Offshore", "end Offshore" }, raised);
			}
			finally
			{
				LicenceEngine.StopEngine();
			}
		}

		[Fact]
		public void StoppingStartsANewEngineOnNextUse()
		{
			LicenceEngine first = LicenceEngine.Engine;
			LicenceEngine.StopEngine();

			// Engine builds a new instance after StopEngine.
			Assert.NotSame(first, LicenceEngine.Engine);
			LicenceEngine.StopEngine();
		}
	}
}
