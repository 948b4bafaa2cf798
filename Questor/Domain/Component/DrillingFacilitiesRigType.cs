/*
 * Three fixed-platform rig arrangements with explicit values spaced 100 apart.
 */
namespace RalnoTo.Questor.Domain.Component
{
	internal enum DrillingFacilitiesRigType
	{ 
	    FixedPlatformFull = 100, 
		FixedPlatformTsv = 200, //Tender Support Vessel
        FixedPlatformWorkover = 300
	};

}
