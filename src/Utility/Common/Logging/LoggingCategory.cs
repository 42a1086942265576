namespace BrariVan.Utility.Common.Logging
{
    /// <summary>
    /// The category a component writes its log entries under.
    /// </summary>
    public sealed class LoggingCategory
    {
        private readonly string _name;

        public LoggingCategory(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
