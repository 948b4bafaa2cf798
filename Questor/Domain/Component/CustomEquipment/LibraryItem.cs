namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    /// <summary>
    /// One entry of the custom equipment library: the stored item's name and the file that holds
    /// it. Shown in lists by its name.
    /// </summary>
    public struct LibraryItem
    {
        private readonly string _name;
        private readonly string _filePath;

        public LibraryItem(string name, string filePath)
        {
            _name = name;
            _filePath = filePath;
        }

        public string Name
        {
            get { return _name; }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
