using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Licensing;
using Xunit;

namespace Questor.Tests.Licensing
{
	/// <summary>Borrowing network licences through the licence engine behind the refusing licence library stand-in.</summary>
	public class LicenceBorrowingTests
	{
		[Fact]
		public void BorrowingIsRefusedAndLeavesNoLicenceOrExpiry()
		{
			try
			{
				LicenceEngine engine = LicenceEngine.Engine;

				Assert.False(engine.BorrowLicence(LicenceType.Offshore));
				Assert.False(engine.LicenceAlreadyHeld(LicenceType.Offshore));
				Assert.Null(engine.GetExpiryInfo(LicenceType.Offshore));
			}
			finally
			{
				LicenceEngine.StopEngine();
			}
		}
	}
}
