namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The vessels pressurised products (NGL, LPG) are stored in; stored as an integer in the storage properties.
    /// </summary>
    public enum PressurisedStorageVesselType
    {
        Bullet,
        Sphere,
        BulletVessel = Bullet,
        Horizontal = Bullet
    }
}
