namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// A row of the lock table: the object (type and id) and the identifier that holds its lock.
    /// </summary>
    internal class ObjectLock
    {
        public string TypeName { get; set; }

        public int ObjectId { get; set; }

        public string LockIdentifier { get; set; }
    }
}
