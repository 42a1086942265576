using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The lock table: a lock is granted when there is none or it has the same identifier.
    /// </summary>
    internal static class LockTable
    {
        /// <summary>
        /// Takes the lock; true when the identifier holds it afterwards.
        /// </summary>
        internal static bool Lock(DBSession session, Type type, int id, string lockIdentifier)
        {
            session.Context.Database.ExecuteSqlRaw(
                "INSERT OR IGNORE INTO ObjectLock (TypeName, ObjectId, LockIdentifier) VALUES ({0}, {1}, {2})",
                type.FullName, id, lockIdentifier);
            return Holder(session, type, id) == lockIdentifier;
        }

        /// <summary>
        /// Releases the identifier's lock; false when another identifier holds it.
        /// </summary>
        internal static bool Unlock(DBSession session, Type type, int id, string lockIdentifier)
        {
            session.Context.Database.ExecuteSqlRaw(
                "DELETE FROM ObjectLock WHERE TypeName = {0} AND ObjectId = {1} AND LockIdentifier = {2}",
                type.FullName, id, lockIdentifier);
            return Holder(session, type, id) == null;
        }

        /// <summary>
        /// Removes the lock whoever holds it.
        /// </summary>
        internal static void Remove(DBSession session, Type type, int id)
        {
            session.Context.Database.ExecuteSqlRaw(
                "DELETE FROM ObjectLock WHERE TypeName = {0} AND ObjectId = {1}", type.FullName, id);
        }

        private static string Holder(DBSession session, Type type, int id)
        {
            string typeName = type.FullName;
            return session.Context.Set<ObjectLock>().AsNoTracking()
                .Where(l => l.TypeName == typeName && l.ObjectId == id)
                .Select(l => l.LockIdentifier).FirstOrDefault();
        }
    }
}
