namespace RalnoTo.Questor.Domain.Component
{
    public enum SchedulingActivityCode
    {
        /// <summary>
        /// Codes are spaced apart and ascend in project order. Treat them as stored identifiers,
        /// not as positions.
        /// </summary>
        Design = 15000,
        Equipment = 20000,
        Materials = 25000,
        PreDrilling = 30000,
        Drilling = 35000,
        Procurement = 38000,
        Prefabrication = 39000,
        Fabrication = 40000,
        Construction = 41000,
        Installation = 45000,
        HookUp = 50000,
        TieIn = 60000,
        InstallCommission = 65000,
        /// <summary>
        /// The highest code of a component activity.
        /// </summary>
        ProjManage = 70000,
        /// <summary>
        /// A project cost item scheduled beside the components; it is no component activity.
        /// </summary>
        ProjectCost = 75000,
        /// <summary>
        /// This and the activities below take codes under project management's, 43000 to 43005, as every
        /// component activity does: the capex schedule follows an activity's links in code order up to it. So
        /// these steps stand out of project order, below Installation and HookUp.
        /// </summary>
        MobilizeToSite = 43000,
        ReadyForOperation,
        Positioning,
        Jacking,
        BoltingAndPermanentWelding,
        /// <summary>
        /// Assembly of the electrical packages (e-packs) of an onshore LNG liquefaction plant.
        /// </summary>
        EPackAssembly,
    }
}
