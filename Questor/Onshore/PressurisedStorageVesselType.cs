namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The vessels pressurised products (NGL, LPG) are stored in; stored as an integer in the storage properties,
    /// where ProductStorage reads 1 as a bullet and any other value as a sphere.
    /// </summary>
    public enum PressurisedStorageVesselType
    {
        Bullet = 1,
        Sphere = 2,
        BulletVessel = Bullet,
        Horizontal = Bullet
    }
}
