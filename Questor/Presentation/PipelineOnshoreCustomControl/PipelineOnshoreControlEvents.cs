using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl
{
    /// <summary>A section or terrain control's length changed (control name, new length, its unit).</summary>
    public delegate void LengthChangedEvent(string LengthControlName, double Length, QUnit LengthUnit);

    /// <summary>A section control's diameter changed (control name, new diameter, its unit).</summary>
    public delegate void DiameterChangedEvent(string DiameterControlName, double Diameter, QUnit DiameterUnit);

    /// <summary>A section control's outlet elevation changed (control name, new elevation, its unit).</summary>
    public delegate void OutletElevationChangedEvent(string outletElevationControlName, double outletElevation, QUnit outletElevationUnit);

    /// <summary>A section was resized (its numeric ID).</summary>
    public delegate void ResizeSectionEvent(int SectionID);

    /// <summary>A section control unlocked one of its values.</summary>
    public delegate void ValueUnlockedEvent();

    /// <summary>A station control's booster or reducer check box changed (the station's name).</summary>
    public delegate void BoosterReducerCheckBoxChangedEvent(string boosterStationID);
}
