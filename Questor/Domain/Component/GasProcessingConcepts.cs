/*
 * Lists the gas processing concepts, numbered 1 to 7.
 */
namespace RalnoTo.Questor.Domain.Component
{
	public enum GasProcessingConcepts
	{
		Pipeline = 1,
		GasGrid = 2,
		GasReinjection = 3,
		CombinedGasAndCondensate = 4,
		FlareFuel = 5,
		LNG = 6,
		Industrial = 7
	}
}
