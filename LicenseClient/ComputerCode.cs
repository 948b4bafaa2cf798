namespace LicenseClient
{
    /// <summary>
    /// The lock code of this computer, as the licence library gives it.
    /// </summary>
    public class ComputerCode
    {
        public ComputerCode(string rawCode)
        {
            RawCode = rawCode;
        }

        public string RawCode { get; }
    };
}
