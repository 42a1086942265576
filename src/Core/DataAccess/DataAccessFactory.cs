namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Hands out <see cref="DataAccess"/> instances.
    /// </summary>
    public static class DataAccessFactory
    {
        public static DataAccess GetInstance()
        {
            return new DataAccess();
        }
    }
}
