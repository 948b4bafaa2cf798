namespace LicenseClient
{
    /// <summary>
    /// The product families whose computer codes the licence library gives.
    /// </summary>
    public enum LicenseProducts
    {
        Quantum = 0
    };
}
