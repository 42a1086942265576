using System.Collections;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes users; locks them in the lock table.
    /// </summary>
    public sealed class UserDAO : BaseDAO<UserDAO, User, UserInfo, UserCollection, UserInfoCollection>
    {
        protected override string NameProperty
        {
            get { return "FullName"; }
        }

        /// <summary>
        /// Locks each user with the session's identifier; the ids that could not be locked come back.
        /// </summary>
        public void BatchLock(DBSession session, IdCollection userIds, out IdCollection failedToLockIds)
        {
            failedToLockIds = new IdCollection();
            foreach (int id in userIds)
            {
                if (!LockTable.Lock(session, typeof(User), id, session.LockIdentifier))
                {
                    failedToLockIds.Add(id);
                }
            }
        }

        /// <summary>
        /// Unlocks each user; an id fails only when another identifier holds its lock.
        /// </summary>
        public void BatchUnlock(DBSession session, IdCollection userIdsLocked, out IdCollection failedToUnlockIds)
        {
            failedToUnlockIds = new IdCollection();
            foreach (int id in userIdsLocked)
            {
                if (!LockTable.Unlock(session, typeof(User), id, session.LockIdentifier))
                {
                    failedToUnlockIds.Add(id);
                }
            }
        }

        public UserCollection FindByDomainUser(DBSession session, string domainuser)
        {
            return MatchName(session, "NTAccount", domainuser);
        }

        public UserCollection FindBySID(DBSession session, string sid)
        {
            return MatchName(session, "Sid", sid);
        }

        public UserCollection Get(DBSession session, IdCollection userIds)
        {
            return ToCollection(Query(session).Where(u => userIds.Contains(u.Id)));
        }

        public UserCollection GetAllByLogin(DBSession session, string login)
        {
            return MatchName(session, "Login", login);
        }

        public IList GetByDepartment(DBSession session, string name)
        {
            return MatchName(session, "Department", name);
        }

        public User GetByDomainUser(DBSession session, string domainUser)
        {
            return First(FindByDomainUser(session, domainUser));
        }

        public User GetByFullName(DBSession session, string fullName)
        {
            return Get(session, fullName);
        }

        public User GetByLogin(DBSession session, string login)
        {
            return First(GetAllByLogin(session, login));
        }

        public User GetBySID(DBSession session, string sid)
        {
            return First(FindBySID(session, sid));
        }

        /// <summary>
        /// The number of users holding a self-service seat.
        /// </summary>
        public int GetLicensedCount(DBSession session)
        {
            return Query(session).Count(u => u.SelfServiceIsLicensed);
        }

        /// <summary>
        /// The user; with obtainLock, also locks it with the session's identifier (see WasLocked).
        /// </summary>
        public User Retrieve(DBSession session, object id, bool obtainLock)
        {
            User user = Retrieve(session, id);
            if (user != null && obtainLock)
            {
                user.WasLocked = LockTable.Lock(session, typeof(User), user.Id, session.LockIdentifier);
            }
            return user;
        }

        /// <summary>
        /// Releases the session's lock on the user; false when another identifier holds it.
        /// </summary>
        public bool Unlock(DBSession session, User o)
        {
            return LockTable.Unlock(session, typeof(User), o.Id, session.LockIdentifier);
        }
    }
}
